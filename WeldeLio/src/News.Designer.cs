namespace WeldeLio
{
    partial class News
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
            this.tableLayoutPanel1 = new Possible.UI.Forms.TableLayoutPanel();
            this.webPage = new Possible.UI.Forms.WebBrowser();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.webPage, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(443, 350);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // webPage
            // 
            this.webPage.AllowWebBrowserDrop = false;
            this.webPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webPage.IsWebBrowserContextMenuEnabled = false;
            this.webPage.Location = new System.Drawing.Point(3, 3);
            this.webPage.MinimumSize = new System.Drawing.Size(20, 20);
            this.webPage.Name = "webPage";
            this.webPage.Size = new System.Drawing.Size(437, 344);
            this.webPage.TabIndex = 1;
            this.webPage.WebBrowserShortcutsEnabled = false;
            this.webPage.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webPage_Navigating);
            // 
            // News
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "News";
            this.Size = new System.Drawing.Size(443, 350);
            this.Load += new System.EventHandler(this.News_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel1;
        private Possible.UI.Forms.WebBrowser webPage;
    }
}
