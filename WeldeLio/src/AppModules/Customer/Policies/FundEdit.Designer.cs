namespace WeldeLio.AppModules.Customer.Policies
{
    partial class FundEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Possible.UI.Forms.Label();
            this.tbName = new Possible.UI.Forms.TextBox();
            this.label2 = new Possible.UI.Forms.Label();
            this.tbPercent = new Possible.UI.Forms.MoneyTextBox();
            this.btSave = new Possible.UI.Forms.Button();
            this.btCancel = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nazwa funduszu:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(110, 12);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(200, 20);
            this.tbName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Udział [%]:";
            // 
            // tbPercent
            // 
            this.tbPercent.Location = new System.Drawing.Point(110, 38);
            this.tbPercent.Name = "tbPercent";
            this.tbPercent.Size = new System.Drawing.Size(80, 20);
            this.tbPercent.TabIndex = 3;
            // 
            // btSave
            // 
            this.btSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btSave.Location = new System.Drawing.Point(90, 70);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(107, 31);
            this.btSave.Skin = null;
            this.btSave.Special = null;
            this.btSave.TabIndex = 4;
            this.btSave.Text = "Zapisz";
            this.btSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSave.UseSkinning = false;
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btCancel.Location = new System.Drawing.Point(203, 70);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(107, 31);
            this.btCancel.Skin = null;
            this.btCancel.Special = null;
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Zamknij";
            this.btCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseSkinning = false;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // FundEdit
            // 
            this.AcceptButton = this.btSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(322, 113);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.tbPercent);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FundEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Fundusz";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.TextBox tbName;
        private Possible.UI.Forms.Label label2;
        private Possible.UI.Forms.MoneyTextBox tbPercent;
        private Possible.UI.Forms.Button btSave;
        private Possible.UI.Forms.Button btCancel;
    }
}
