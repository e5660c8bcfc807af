namespace WeldeLio
{
    public partial class ReportView : Possible.UI.Forms.Form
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
            this.wbReport = new System.Windows.Forms.WebBrowser();
            this.btClose = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // wbReport
            // 
            this.wbReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wbReport.Location = new System.Drawing.Point(0, 0);
            this.wbReport.Name = "wbReport";
            this.wbReport.Size = new System.Drawing.Size(784, 508);
            this.wbReport.TabIndex = 0;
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
            // ReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.wbReport);
            this.Controls.Add(this.btClose);
            this.Name = "ReportView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Raport";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.WebBrowser wbReport;
        private Possible.UI.Forms.Button btClose;
    }
}
