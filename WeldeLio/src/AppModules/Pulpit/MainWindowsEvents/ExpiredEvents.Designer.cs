namespace WeldeLio.AppModules.Pulpit.MainWindowsEvents
{
    partial class ExpiredEvents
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
            this.tableLayoutPanel1 = new Possible.UI.Forms.TableLayoutPanel();
            this.lHeader = new Possible.UI.Forms.Label();
            this.webPage = new Possible.UI.Forms.WebBrowser();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lHeader, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.webPage, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(370, 130);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lHeader
            // 
            this.lHeader.AutoSize = true;
            this.lHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lHeader.Location = new System.Drawing.Point(3, 3);
            this.lHeader.Margin = new System.Windows.Forms.Padding(3);
            this.lHeader.Name = "lHeader";
            this.lHeader.Size = new System.Drawing.Size(130, 13);
            this.lHeader.TabIndex = 0;
            this.lHeader.Text = "Zdarzenia po terminie";
            // 
            // webPage
            // 
            this.webPage.AllowWebBrowserDrop = false;
            this.webPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webPage.IsWebBrowserContextMenuEnabled = false;
            this.webPage.Location = new System.Drawing.Point(3, 23);
            this.webPage.MinimumSize = new System.Drawing.Size(20, 20);
            this.webPage.Name = "webPage";
            this.webPage.Size = new System.Drawing.Size(364, 104);
            this.webPage.TabIndex = 1;
            this.webPage.WebBrowserShortcutsEnabled = false;
            this.webPage.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webPage_Navigating);
            // 
            // ExpiredEvents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ExpiredEvents";
            this.Size = new System.Drawing.Size(370, 130);
            this.Load += new System.EventHandler(this.ExpiredEvents_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel1;
        private Possible.UI.Forms.Label lHeader;
        private Possible.UI.Forms.WebBrowser webPage;
    }
}
