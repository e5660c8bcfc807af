namespace WeldeLio
{
    partial class NewAddress
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewAddress));
            this.btAddressType = new Possible.UI.Forms.Button();
            this.cbAddressType = new Possible.UI.Forms.ComboBox();
            this.rodzajAdresu = new Possible.UI.Forms.Label();
            this.cbState = new Possible.UI.Forms.ComboBox();
            this.label6 = new Possible.UI.Forms.Label();
            this.label15 = new Possible.UI.Forms.Label();
            this.label5 = new Possible.UI.Forms.Label();
            this.label4 = new Possible.UI.Forms.Label();
            this.tbCity = new Possible.UI.Forms.TextBox();
            this.tbStreet = new Possible.UI.Forms.TextBox();
            this.tbPostalCode = new System.Windows.Forms.MaskedTextBox();
            this.btAddressDefault = new Possible.UI.Forms.Button();
            this.btAddressSave = new Possible.UI.Forms.Button();
            this.btAddressDelete = new Possible.UI.Forms.Button();
            this.btAddressLeave = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // btAddressType
            // 
            this.btAddressType.Image = ((System.Drawing.Image)(resources.GetObject("btAddressType.Image")));
            this.btAddressType.Location = new System.Drawing.Point(252, 116);
            this.btAddressType.Name = "btAddressType";
            this.btAddressType.Size = new System.Drawing.Size(28, 27);
            this.btAddressType.Skin = null;
            this.btAddressType.Special = null;
            this.btAddressType.TabIndex = 6;
            this.btAddressType.UseSkinning = false;
            this.btAddressType.UseVisualStyleBackColor = true;
            this.btAddressType.Click += new System.EventHandler(this.btAddressType_Click);
            // 
            // cbAddressType
            // 
            this.cbAddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAddressType.FormattingEnabled = true;
            this.cbAddressType.Location = new System.Drawing.Point(91, 120);
            this.cbAddressType.Name = "cbAddressType";
            this.cbAddressType.Size = new System.Drawing.Size(137, 21);
            this.cbAddressType.TabIndex = 5;
            // 
            // rodzajAdresu
            // 
            this.rodzajAdresu.AutoSize = true;
            this.rodzajAdresu.Location = new System.Drawing.Point(11, 126);
            this.rodzajAdresu.Name = "rodzajAdresu";
            this.rodzajAdresu.Size = new System.Drawing.Size(78, 13);
            this.rodzajAdresu.TabIndex = 50;
            this.rodzajAdresu.Text = "Rodzaj adresu:";
            this.rodzajAdresu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.FormattingEnabled = true;
            this.cbState.Location = new System.Drawing.Point(91, 93);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(189, 21);
            this.cbState.Sorted = true;
            this.cbState.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.TabIndex = 49;
            this.label6.Text = "Miejscowość:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 96);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 13);
            this.label15.TabIndex = 52;
            this.label15.Text = "Województwo:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 13);
            this.label5.TabIndex = 48;
            this.label5.Text = "Kod pocztowy:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 45;
            this.label4.Text = "Ulica:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCity
            // 
            this.tbCity.Location = new System.Drawing.Point(91, 67);
            this.tbCity.MaxLength = 60;
            this.tbCity.Name = "tbCity";
            this.tbCity.Size = new System.Drawing.Size(189, 20);
            this.tbCity.TabIndex = 3;
            // 
            // tbStreet
            // 
            this.tbStreet.Location = new System.Drawing.Point(91, 15);
            this.tbStreet.MaxLength = 80;
            this.tbStreet.Name = "tbStreet";
            this.tbStreet.Size = new System.Drawing.Size(189, 20);
            this.tbStreet.TabIndex = 1;
            // 
            // tbPostalCode
            // 
            this.tbPostalCode.Location = new System.Drawing.Point(91, 41);
            this.tbPostalCode.Mask = "00-000";
            this.tbPostalCode.Name = "tbPostalCode";
            this.tbPostalCode.Size = new System.Drawing.Size(100, 20);
            this.tbPostalCode.TabIndex = 2;
            this.tbPostalCode.TextChanged += new System.EventHandler(this.tbPostalCode_TextChanged);
            // 
            // btAddressDefault
            // 
            this.btAddressDefault.Enabled = false;
            this.btAddressDefault.Image = ((System.Drawing.Image)(resources.GetObject("btAddressDefault.Image")));
            this.btAddressDefault.Location = new System.Drawing.Point(158, 156);
            this.btAddressDefault.Name = "btAddressDefault";
            this.btAddressDefault.Size = new System.Drawing.Size(60, 43);
            this.btAddressDefault.Skin = null;
            this.btAddressDefault.Special = null;
            this.btAddressDefault.TabIndex = 9;
            this.btAddressDefault.Text = "Domyślny";
            this.btAddressDefault.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btAddressDefault.UseSkinning = false;
            this.btAddressDefault.UseVisualStyleBackColor = true;
            this.btAddressDefault.Click += new System.EventHandler(this.btAddressDefault_Click);
            // 
            // btAddressSave
            // 
            this.btAddressSave.Image = ((System.Drawing.Image)(resources.GetObject("btAddressSave.Image")));
            this.btAddressSave.Location = new System.Drawing.Point(12, 156);
            this.btAddressSave.Name = "btAddressSave";
            this.btAddressSave.Size = new System.Drawing.Size(64, 43);
            this.btAddressSave.Skin = null;
            this.btAddressSave.Special = null;
            this.btAddressSave.TabIndex = 7;
            this.btAddressSave.Text = "Zapisz";
            this.btAddressSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btAddressSave.UseSkinning = false;
            this.btAddressSave.UseVisualStyleBackColor = true;
            this.btAddressSave.Click += new System.EventHandler(this.btAddressSave_Click);
            // 
            // btAddressDelete
            // 
            this.btAddressDelete.Image = ((System.Drawing.Image)(resources.GetObject("btAddressDelete.Image")));
            this.btAddressDelete.Location = new System.Drawing.Point(87, 156);
            this.btAddressDelete.Name = "btAddressDelete";
            this.btAddressDelete.Size = new System.Drawing.Size(60, 43);
            this.btAddressDelete.Skin = null;
            this.btAddressDelete.Special = null;
            this.btAddressDelete.TabIndex = 8;
            this.btAddressDelete.Text = "Usuń";
            this.btAddressDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btAddressDelete.UseSkinning = false;
            this.btAddressDelete.UseVisualStyleBackColor = true;
            this.btAddressDelete.Click += new System.EventHandler(this.btAddressDelete_Click);
            // 
            // btAddressLeave
            // 
            this.btAddressLeave.Image = ((System.Drawing.Image)(resources.GetObject("btAddressLeave.Image")));
            this.btAddressLeave.Location = new System.Drawing.Point(229, 156);
            this.btAddressLeave.Name = "btAddressLeave";
            this.btAddressLeave.Size = new System.Drawing.Size(60, 43);
            this.btAddressLeave.Skin = null;
            this.btAddressLeave.Special = null;
            this.btAddressLeave.TabIndex = 10;
            this.btAddressLeave.Text = "Wyjdź";
            this.btAddressLeave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btAddressLeave.UseSkinning = false;
            this.btAddressLeave.UseVisualStyleBackColor = true;
            this.btAddressLeave.Click += new System.EventHandler(this.btAddressLeave_Click);
            // 
            // NewAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 211);
            this.Controls.Add(this.btAddressSave);
            this.Controls.Add(this.btAddressType);
            this.Controls.Add(this.cbAddressType);
            this.Controls.Add(this.rodzajAdresu);
            this.Controls.Add(this.cbState);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbCity);
            this.Controls.Add(this.tbStreet);
            this.Controls.Add(this.tbPostalCode);
            this.Controls.Add(this.btAddressDelete);
            this.Controls.Add(this.btAddressLeave);
            this.Controls.Add(this.btAddressDefault);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "NewAddress";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Dodaj adres";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Possible.UI.Forms.Button btAddressType;
        private Possible.UI.Forms.ComboBox cbAddressType;
        private Possible.UI.Forms.Label rodzajAdresu;
        private Possible.UI.Forms.ComboBox cbState;
        private Possible.UI.Forms.Label label6;
        private Possible.UI.Forms.Label label15;
        private Possible.UI.Forms.Label label5;
        private Possible.UI.Forms.Label label4;
        private Possible.UI.Forms.TextBox tbCity;
        private Possible.UI.Forms.TextBox tbStreet;
        private System.Windows.Forms.MaskedTextBox tbPostalCode;
        private Possible.UI.Forms.Button btAddressDefault;
        private Possible.UI.Forms.Button btAddressSave;
        private Possible.UI.Forms.Button btAddressDelete;
        private Possible.UI.Forms.Button btAddressLeave;
    }
}
