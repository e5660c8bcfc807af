namespace WeldeLio.TelerikReports
{
    public partial class TelerikReportShow : Possible.UI.Forms.Form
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
            this.Viever = new Telerik.ReportViewer.WinForms.ReportViewer();
            this.btClose = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // Viever
            // 
            this.Viever.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Viever.Location = new System.Drawing.Point(0, 0);
            this.Viever.Name = "Viever";
            this.Viever.Size = new System.Drawing.Size(784, 508);
            this.Viever.TabIndex = 0;
            // 
            // btClose
            // 
            this.btClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btClose.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btClose.Location = new System.Drawing.Point(362, 514);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(60, 43);
            this.btClose.Skin = null;
            this.btClose.Special = null;
            this.btClose.TabIndex = 1;
            this.btClose.Text = "Zamknij";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btClose.UseSkinning = false;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // TelerikReportShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.Viever);
            this.Controls.Add(this.btClose);
            this.Name = "TelerikReportShow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Podgląd wydruku";
            this.ResumeLayout(false);

        }

        #endregion

        public Telerik.ReportViewer.WinForms.ReportViewer Viever;
        private Possible.UI.Forms.Button btClose;
    }
}
