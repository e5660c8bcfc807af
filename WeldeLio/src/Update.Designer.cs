namespace WeldeLio
{
    partial class Update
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
            this.pictureBox1 = new Possible.UI.Forms.PictureBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.lbInfo = new Possible.UI.Forms.Label();
            this.progressStatus = new Possible.UI.Forms.ProgressBar();
            this.btUpdate = new Possible.UI.Forms.Button();
            this.lbStatus = new Possible.UI.Forms.Label();
            this.btClose = new Possible.UI.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WeldeLio.Properties.Resources.internet_web_browser_small;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(150, 150);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(168, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Aktualizacja programu";
            // 
            // lbInfo
            // 
            this.lbInfo.Location = new System.Drawing.Point(168, 35);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(211, 43);
            this.lbInfo.TabIndex = 2;
            this.lbInfo.Text = "System sprawdzi czy dostępne są aktualizacje programu.";
            // 
            // progressStatus
            // 
            this.progressStatus.Location = new System.Drawing.Point(168, 109);
            this.progressStatus.Name = "progressStatus";
            this.progressStatus.Size = new System.Drawing.Size(235, 13);
            this.progressStatus.TabIndex = 3;
            // 
            // btUpdate
            // 
            this.btUpdate.Location = new System.Drawing.Point(168, 160);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(146, 23);
            this.btUpdate.Skin = null;
            this.btUpdate.Special = null;
            this.btUpdate.TabIndex = 4;
            this.btUpdate.Text = "Sprawdź aktualizacje";
            this.btUpdate.UseSkinning = false;
            this.btUpdate.UseVisualStyleBackColor = true;
            this.btUpdate.Click += new System.EventHandler(this.btButton_Click);
            // 
            // lbStatus
            // 
            this.lbStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbStatus.Location = new System.Drawing.Point(168, 123);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(237, 35);
            this.lbStatus.TabIndex = 5;
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Location = new System.Drawing.Point(320, 160);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(83, 23);
            this.btClose.Skin = null;
            this.btClose.Special = null;
            this.btClose.TabIndex = 6;
            this.btClose.Text = "Zamknij";
            this.btClose.UseSkinning = false;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // Update
            // 
            this.AcceptButton = this.btUpdate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(415, 196);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.btUpdate);
            this.Controls.Add(this.progressStatus);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Update";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aktualizacja";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Possible.UI.Forms.PictureBox pictureBox1;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.Label lbInfo;
        private Possible.UI.Forms.ProgressBar progressStatus;
        private Possible.UI.Forms.Button btUpdate;
        private Possible.UI.Forms.Label lbStatus;
        private Possible.UI.Forms.Button btClose;
    }
}
