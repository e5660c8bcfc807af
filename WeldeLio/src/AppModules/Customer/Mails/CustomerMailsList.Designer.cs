namespace WeldeLio.AppModules.Customer.Mails
{
    partial class CustomerMailsList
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
            this.mailPanel = new Possible.UI.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // mailPanel
            // 
            this.mailPanel.AutoScroll = true;
            this.mailPanel.AutoSize = true;
            this.mailPanel.ColumnCount = 1;
            this.mailPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mailPanel.Location = new System.Drawing.Point(0, 0);
            this.mailPanel.Name = "mailPanel";
            this.mailPanel.RowCount = 1;
            this.mailPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mailPanel.Size = new System.Drawing.Size(505, 406);
            this.mailPanel.TabIndex = 0;
            // 
            // CustomerMailsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mailPanel);
            this.Name = "CustomerMailsList";
            this.Size = new System.Drawing.Size(505, 406);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Possible.UI.Forms.TableLayoutPanel mailPanel;
    }
}
