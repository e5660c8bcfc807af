namespace WeldeLio
{
    partial class Plugins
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
            this.lbTitle = new Possible.UI.Forms.Label();
            this.pnPlugins = new Possible.UI.Forms.Panel();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbTitle.Location = new System.Drawing.Point(0, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(480, 30);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "Zainstalowane wtyczki";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnPlugins
            // 
            this.pnPlugins.AutoScroll = true;
            this.pnPlugins.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnPlugins.Location = new System.Drawing.Point(0, 30);
            this.pnPlugins.Name = "pnPlugins";
            this.pnPlugins.Size = new System.Drawing.Size(480, 378);
            this.pnPlugins.TabIndex = 1;
            // 
            // Plugins
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnPlugins);
            this.Controls.Add(this.lbTitle);
            this.Name = "Plugins";
            this.Size = new System.Drawing.Size(480, 408);
            this.ResumeLayout(false);
        }

        private Possible.UI.Forms.Label lbTitle;
        private Possible.UI.Forms.Panel pnPlugins;
    }
}
