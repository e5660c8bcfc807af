namespace WeldeLio.AppModules.Settings
{
    partial class DiagnosticInformationsSend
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lbInfo = new System.Windows.Forms.Label();
            this.btSend = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Location = new System.Drawing.Point(10, 10);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(440, 60);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "Jeśli program działa nieprawidłowo, możesz wysłać producentowi informacje diagnostyczne: plik dziennika programu, wersję programu i systemu. Nie są wysyłane dane klientów.";
            // 
            // btSend
            // 
            this.btSend.Location = new System.Drawing.Point(10, 80);
            this.btSend.Name = "btSend";
            this.btSend.Size = new System.Drawing.Size(200, 23);
            this.btSend.TabIndex = 1;
            this.btSend.Text = "Wyślij informacje diagnostyczne";
            this.btSend.UseVisualStyleBackColor = true;
            this.btSend.Click += new System.EventHandler(this.btSend_Click);
            // 
            // DiagnosticInformationsSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btSend);
            this.Controls.Add(this.lbInfo);
            this.Name = "DiagnosticInformationsSend";
            this.Size = new System.Drawing.Size(460, 120);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Button btSend;
    }
}
