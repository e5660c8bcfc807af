namespace WeldeLio
{
    partial class WaitDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WaitDialog));
            this.progBar = new Possible.UI.Forms.ProgressBar();
            this.pictureBox1 = new Possible.UI.Forms.PictureBox();
            this.label = new Possible.UI.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // progBar
            // 
            this.progBar.Location = new System.Drawing.Point(37, 41);
            this.progBar.Name = "progBar";
            this.progBar.Size = new System.Drawing.Size(285, 15);
            this.progBar.Step = 5;
            this.progBar.TabIndex = 2;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(285, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 22);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label
            // 
            this.label.Location = new System.Drawing.Point(46, 16);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(233, 18);
            this.label.TabIndex = 0;
            this.label.Text = "Operacja w toku. Proszę czekać.";
            // 
            // WaitDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(355, 68);
            this.ControlBox = false;
            this.Controls.Add(this.progBar);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WaitDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Proszę czekać...";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private Possible.UI.Forms.Label label;
        private Possible.UI.Forms.PictureBox pictureBox1;
        private Possible.UI.Forms.ProgressBar progBar;
    }
}
