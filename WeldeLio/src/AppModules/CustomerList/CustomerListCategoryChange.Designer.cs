namespace WeldeLio.AppModules.CustomerList
{
    public partial class CustomerListCategoryChange : Possible.UI.Forms.Form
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
            this.lbInfo = new Possible.UI.Forms.Label();
            this.cbCategories = new Possible.UI.Forms.ComboBox();
            this.btChange = new Possible.UI.Forms.Button();
            this.btCancel = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Location = new System.Drawing.Point(12, 9);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(260, 30);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "Wybierz nową kategorię:";
            // 
            // cbCategories
            // 
            this.cbCategories.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategories.FormattingEnabled = true;
            this.cbCategories.Location = new System.Drawing.Point(15, 42);
            this.cbCategories.Name = "cbCategories";
            this.cbCategories.Size = new System.Drawing.Size(257, 21);
            this.cbCategories.TabIndex = 1;
            // 
            // btChange
            // 
            this.btChange.Location = new System.Drawing.Point(116, 78);
            this.btChange.Name = "btChange";
            this.btChange.Size = new System.Drawing.Size(75, 23);
            this.btChange.Skin = null;
            this.btChange.Special = null;
            this.btChange.TabIndex = 2;
            this.btChange.Text = "Zmień";
            this.btChange.UseSkinning = false;
            this.btChange.UseVisualStyleBackColor = true;
            this.btChange.Click += new System.EventHandler(this.btChange_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(197, 78);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.Skin = null;
            this.btCancel.Special = null;
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Anuluj";
            this.btCancel.UseSkinning = false;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // CustomerListCategoryChange
            // 
            this.AcceptButton = this.btChange;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(284, 113);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.cbCategories);
            this.Controls.Add(this.btChange);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerListCategoryChange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zmiana kategorii";
            this.ResumeLayout(false);

        }

        #endregion

        private Possible.UI.Forms.Label lbInfo;
        private Possible.UI.Forms.ComboBox cbCategories;
        private Possible.UI.Forms.Button btChange;
        private Possible.UI.Forms.Button btCancel;
    }
}
