namespace WeldeLio
{
    partial class MailPreview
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
            this.lbRecipients = new Possible.UI.Forms.ListBox();
            this.panelTop = new Possible.UI.Forms.Panel();
            this.tbTopic = new Possible.UI.Forms.TextBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.wbBody = new Possible.UI.Forms.WebBrowser();
            this.panelBottom = new Possible.UI.Forms.Panel();
            this.btClose = new Possible.UI.Forms.Button();
            this.panelTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbRecipients
            // 
            this.lbRecipients.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbRecipients.FormattingEnabled = true;
            this.lbRecipients.Location = new System.Drawing.Point(0, 0);
            this.lbRecipients.Name = "lbRecipients";
            this.lbRecipients.Size = new System.Drawing.Size(200, 433);
            this.lbRecipients.TabIndex = 0;
            this.lbRecipients.SelectedIndexChanged += new System.EventHandler(this.lbRecipients_SelectedIndexChanged);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.tbTopic);
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(200, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(484, 28);
            this.panelTop.TabIndex = 1;
            // 
            // tbTopic
            // 
            this.tbTopic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTopic.Location = new System.Drawing.Point(50, 4);
            this.tbTopic.Name = "tbTopic";
            this.tbTopic.ReadOnly = true;
            this.tbTopic.Size = new System.Drawing.Size(428, 20);
            this.tbTopic.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tytuł: ";
            // 
            // wbBody
            // 
            this.wbBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wbBody.Location = new System.Drawing.Point(200, 28);
            this.wbBody.Name = "wbBody";
            this.wbBody.Size = new System.Drawing.Size(484, 405);
            this.wbBody.TabIndex = 2;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 433);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(684, 33);
            this.panelBottom.TabIndex = 3;
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Location = new System.Drawing.Point(597, 5);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 0;
            this.btClose.Text = "Zamknij";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // MailPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(684, 466);
            this.Controls.Add(this.wbBody);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.lbRecipients);
            this.Controls.Add(this.panelBottom);
            this.Name = "MailPreview";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Podgląd wiadomości";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Possible.UI.Forms.ListBox lbRecipients;
        private Possible.UI.Forms.Panel panelTop;
        private Possible.UI.Forms.TextBox tbTopic;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.WebBrowser wbBody;
        private Possible.UI.Forms.Panel panelBottom;
        private Possible.UI.Forms.Button btClose;
    }
}
