namespace WeldeLio
{
    partial class Reports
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
            this.lbTitle = new Possible.UI.Forms.Label();
            this.lbInfo = new Possible.UI.Forms.Label();
            this.lbCustomers = new Possible.UI.Forms.ListBox();
            this.btCustomerReport = new Possible.UI.Forms.Button();
            this.btLabels = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbTitle.Location = new System.Drawing.Point(12, 12);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(80, 20);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "Wydruki";
            // 
            // lbInfo
            // 
            this.lbInfo.Location = new System.Drawing.Point(13, 42);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(400, 20);
            this.lbInfo.TabIndex = 1;
            // 
            // lbCustomers
            // 
            this.lbCustomers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lbCustomers.FormattingEnabled = true;
            this.lbCustomers.Location = new System.Drawing.Point(16, 68);
            this.lbCustomers.Name = "lbCustomers";
            this.lbCustomers.Size = new System.Drawing.Size(250, 316);
            this.lbCustomers.TabIndex = 2;
            // 
            // btCustomerReport
            // 
            this.btCustomerReport.Location = new System.Drawing.Point(282, 68);
            this.btCustomerReport.Name = "btCustomerReport";
            this.btCustomerReport.Size = new System.Drawing.Size(150, 30);
            this.btCustomerReport.Skin = null;
            this.btCustomerReport.Special = null;
            this.btCustomerReport.TabIndex = 3;
            this.btCustomerReport.Text = "Raport o klientach";
            this.btCustomerReport.UseSkinning = false;
            this.btCustomerReport.UseVisualStyleBackColor = true;
            this.btCustomerReport.Click += new System.EventHandler(this.btCustomerReport_Click);
            // 
            // btLabels
            // 
            this.btLabels.Location = new System.Drawing.Point(282, 104);
            this.btLabels.Name = "btLabels";
            this.btLabels.Size = new System.Drawing.Size(150, 30);
            this.btLabels.Skin = null;
            this.btLabels.Special = null;
            this.btLabels.TabIndex = 4;
            this.btLabels.Text = "Etykiety pocztowe";
            this.btLabels.UseSkinning = false;
            this.btLabels.UseVisualStyleBackColor = true;
            this.btLabels.Click += new System.EventHandler(this.btLabels_Click);
            // 
            // Reports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.lbCustomers);
            this.Controls.Add(this.btCustomerReport);
            this.Controls.Add(this.btLabels);
            this.Name = "Reports";
            this.Size = new System.Drawing.Size(820, 400);
            this.VisibleChanged += new System.EventHandler(this.Reports_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Possible.UI.Forms.Label lbTitle;
        private Possible.UI.Forms.Label lbInfo;
        private Possible.UI.Forms.ListBox lbCustomers;
        private Possible.UI.Forms.Button btCustomerReport;
        private Possible.UI.Forms.Button btLabels;
    }
}
