namespace WeldeLio
{
    partial class ContractDictionary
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
            this.groupBox1 = new Possible.UI.Forms.GroupBox();
            this.listContracts = new Possible.UI.Forms.ListBox();
            this.groupBox2 = new Possible.UI.Forms.GroupBox();
            this.btSave = new Possible.UI.Forms.Button();
            this.btDelete = new Possible.UI.Forms.Button();
            this.btNew = new Possible.UI.Forms.Button();
            this.tbContractName = new Possible.UI.Forms.TextBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            //
            // groupBox1
            //
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.listContracts);
            this.groupBox1.Location = new System.Drawing.Point(3, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(165, 213);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dostępne umowy";
            //
            // listContracts
            //
            this.listContracts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.listContracts.FormattingEnabled = true;
            this.listContracts.Location = new System.Drawing.Point(6, 20);
            this.listContracts.Name = "listContracts";
            this.listContracts.Size = new System.Drawing.Size(153, 173);
            this.listContracts.TabIndex = 0;
            this.listContracts.SelectedIndexChanged += new System.EventHandler(this.listContracts_SelectedIndexChanged);
            //
            // groupBox2
            //
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.btSave);
            this.groupBox2.Controls.Add(this.btDelete);
            this.groupBox2.Controls.Add(this.btNew);
            this.groupBox2.Controls.Add(this.tbContractName);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(174, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(222, 213);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Edycja";
            //
            // btSave
            //
            this.btSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btSave.Image = WeldeLio.Properties.Resources.floppy_unmount;
            this.btSave.Location = new System.Drawing.Point(11, 112);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(202, 39);
            this.btSave.Skin = null;
            this.btSave.Special = null;
            this.btSave.TabIndex = 5;
            this.btSave.Text = "Zapisz pozycję";
            this.btSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSave.UseSkinning = false;
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            //
            // btDelete
            //
            this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btDelete.Image = WeldeLio.Properties.Resources.edit_cut;
            this.btDelete.Location = new System.Drawing.Point(10, 157);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(202, 39);
            this.btDelete.Skin = null;
            this.btDelete.Special = null;
            this.btDelete.TabIndex = 4;
            this.btDelete.Text = "Usunięcie pozycji";
            this.btDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseSkinning = false;
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            //
            // btNew
            //
            this.btNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btNew.Image = WeldeLio.Properties.Resources.window_new;
            this.btNew.Location = new System.Drawing.Point(11, 68);
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(202, 39);
            this.btNew.Skin = null;
            this.btNew.Special = null;
            this.btNew.TabIndex = 2;
            this.btNew.Text = "Nowa pozycja";
            this.btNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btNew.UseSkinning = false;
            this.btNew.UseVisualStyleBackColor = true;
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            //
            // tbContractName
            //
            this.tbContractName.Location = new System.Drawing.Point(9, 36);
            this.tbContractName.Name = "tbContractName";
            this.tbContractName.Size = new System.Drawing.Size(203, 20);
            this.tbContractName.TabIndex = 1;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nazwa umowy:";
            //
            // ContractDictionary
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 231);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ContractDictionary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista umów głównych";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Possible.UI.Forms.GroupBox groupBox1;
        private Possible.UI.Forms.GroupBox groupBox2;
        private Possible.UI.Forms.TextBox tbContractName;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.ListBox listContracts;
        private Possible.UI.Forms.Button btDelete;
        private Possible.UI.Forms.Button btNew;
        private Possible.UI.Forms.Button btSave;
    }
}
