namespace WeldeLio.TelerikReports
{
    public partial class FormBusinessCards2Columns : Possible.UI.Forms.Form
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
            this.gbWho = new Possible.UI.Forms.GroupBox();
            this.rbSelected = new Possible.UI.Forms.RadioButton();
            this.rbAll = new Possible.UI.Forms.RadioButton();
            this.gbAddress = new Possible.UI.Forms.GroupBox();
            this.rbMainAddress = new Possible.UI.Forms.RadioButton();
            this.rbAddressType = new Possible.UI.Forms.RadioButton();
            this.cbAddressType = new Possible.UI.Forms.ComboBox();
            this.btPrint = new Possible.UI.Forms.Button();
            this.btCancel = new Possible.UI.Forms.Button();
            this.gbWho.SuspendLayout();
            this.gbAddress.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbWho
            // 
            this.gbWho.Controls.Add(this.rbSelected);
            this.gbWho.Controls.Add(this.rbAll);
            this.gbWho.Location = new System.Drawing.Point(12, 12);
            this.gbWho.Name = "gbWho";
            this.gbWho.Size = new System.Drawing.Size(260, 70);
            this.gbWho.TabIndex = 0;
            this.gbWho.TabStop = false;
            this.gbWho.Text = "Klienci";
            // 
            // rbSelected
            // 
            this.rbSelected.AutoSize = true;
            this.rbSelected.Checked = true;
            this.rbSelected.Location = new System.Drawing.Point(16, 20);
            this.rbSelected.Name = "rbSelected";
            this.rbSelected.Size = new System.Drawing.Size(80, 17);
            this.rbSelected.TabIndex = 0;
            this.rbSelected.TabStop = true;
            this.rbSelected.Text = "Zaznaczeni";
            this.rbSelected.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(16, 43);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(120, 17);
            this.rbAll.TabIndex = 1;
            this.rbAll.Text = "Wszyscy z listy";
            this.rbAll.UseVisualStyleBackColor = true;
            // 
            // gbAddress
            // 
            this.gbAddress.Controls.Add(this.rbMainAddress);
            this.gbAddress.Controls.Add(this.rbAddressType);
            this.gbAddress.Controls.Add(this.cbAddressType);
            this.gbAddress.Location = new System.Drawing.Point(12, 88);
            this.gbAddress.Name = "gbAddress";
            this.gbAddress.Size = new System.Drawing.Size(260, 70);
            this.gbAddress.TabIndex = 1;
            this.gbAddress.TabStop = false;
            this.gbAddress.Text = "Adres";
            // 
            // rbMainAddress
            // 
            this.rbMainAddress.AutoSize = true;
            this.rbMainAddress.Checked = true;
            this.rbMainAddress.Location = new System.Drawing.Point(16, 20);
            this.rbMainAddress.Name = "rbMainAddress";
            this.rbMainAddress.Size = new System.Drawing.Size(90, 17);
            this.rbMainAddress.TabIndex = 0;
            this.rbMainAddress.TabStop = true;
            this.rbMainAddress.Text = "Adres główny";
            this.rbMainAddress.UseVisualStyleBackColor = true;
            // 
            // rbAddressType
            // 
            this.rbAddressType.AutoSize = true;
            this.rbAddressType.Location = new System.Drawing.Point(16, 43);
            this.rbAddressType.Name = "rbAddressType";
            this.rbAddressType.Size = new System.Drawing.Size(80, 17);
            this.rbAddressType.TabIndex = 1;
            this.rbAddressType.Text = "Adres typu:";
            this.rbAddressType.UseVisualStyleBackColor = true;
            this.rbAddressType.CheckedChanged += new System.EventHandler(this.rbAddressType_CheckedChanged);
            // 
            // cbAddressType
            // 
            this.cbAddressType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAddressType.Enabled = false;
            this.cbAddressType.FormattingEnabled = true;
            this.cbAddressType.Location = new System.Drawing.Point(110, 41);
            this.cbAddressType.Name = "cbAddressType";
            this.cbAddressType.Size = new System.Drawing.Size(140, 21);
            this.cbAddressType.TabIndex = 2;
            // 
            // btPrint
            // 
            this.btPrint.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btPrint.Location = new System.Drawing.Point(116, 168);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(75, 23);
            this.btPrint.Skin = null;
            this.btPrint.Special = null;
            this.btPrint.TabIndex = 2;
            this.btPrint.Text = "Drukuj";
            this.btPrint.UseSkinning = false;
            this.btPrint.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(197, 168);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.Skin = null;
            this.btCancel.Special = null;
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Anuluj";
            this.btCancel.UseSkinning = false;
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormBusinessCards2Columns
            // 
            this.AcceptButton = this.btPrint;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(284, 203);
            this.Controls.Add(this.gbWho);
            this.Controls.Add(this.gbAddress);
            this.Controls.Add(this.btPrint);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBusinessCards2Columns";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wydruk etykiet pocztowych";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBusinessCards2Columns_FormClosing);
            this.gbWho.ResumeLayout(false);
            this.gbWho.PerformLayout();
            this.gbAddress.ResumeLayout(false);
            this.gbAddress.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Possible.UI.Forms.GroupBox gbWho;
        private Possible.UI.Forms.RadioButton rbSelected;
        private Possible.UI.Forms.RadioButton rbAll;
        private Possible.UI.Forms.GroupBox gbAddress;
        private Possible.UI.Forms.RadioButton rbMainAddress;
        private Possible.UI.Forms.RadioButton rbAddressType;
        private Possible.UI.Forms.ComboBox cbAddressType;
        private Possible.UI.Forms.Button btPrint;
        private Possible.UI.Forms.Button btCancel;
    }
}
