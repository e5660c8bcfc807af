namespace WeldeLio
{
    partial class Company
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
            this.tbNip = new Possible.UI.Forms.TextBox();
            this.label3 = new Possible.UI.Forms.Label();
            this.tbRegon = new Possible.UI.Forms.TextBox();
            this.btSave = new Possible.UI.Forms.Button();
            this.btCancel = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nazwa firmy:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(90, 12);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(220, 20);
            this.tbName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "NIP:";
            // 
            // tbNip
            // 
            this.tbNip.Location = new System.Drawing.Point(90, 38);
            this.tbNip.Name = "tbNip";
            this.tbNip.Size = new System.Drawing.Size(220, 20);
            this.tbNip.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "REGON:";
            // 
            // tbRegon
            // 
            this.tbRegon.Location = new System.Drawing.Point(90, 64);
            this.tbRegon.Name = "tbRegon";
            this.tbRegon.Size = new System.Drawing.Size(220, 20);
            this.tbRegon.TabIndex = 5;
            // 
            // btSave
            // 
            this.btSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btSave.Location = new System.Drawing.Point(90, 96);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(107, 31);
            this.btSave.Skin = null;
            this.btSave.Special = null;
            this.btSave.TabIndex = 6;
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
            this.btCancel.Location = new System.Drawing.Point(203, 96);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(107, 31);
            this.btCancel.Skin = null;
            this.btCancel.Special = null;
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "Zamknij";
            this.btCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseSkinning = false;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // Company
            // 
            this.AcceptButton = this.btSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(322, 139);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.tbRegon);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbNip);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Company";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firma";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.TextBox tbName;
        private Possible.UI.Forms.Label label2;
        private Possible.UI.Forms.TextBox tbNip;
        private Possible.UI.Forms.Label label3;
        private Possible.UI.Forms.TextBox tbRegon;
        private Possible.UI.Forms.Button btSave;
        private Possible.UI.Forms.Button btCancel;
    }
}
