namespace WeldeLio.AppModules.AuOrder
{
    partial class AuOrder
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lbInfo = new System.Windows.Forms.Label();
            this.lbPrice = new System.Windows.Forms.Label();
            this.bShop = new System.Windows.Forms.Button();
            this.bClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Location = new System.Drawing.Point(12, 9);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(420, 60);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "Program można kupić w sklepie internetowym producenta. Po zakupie otrzymasz klucz licencyjny, który należy wpisać w oknie aktywacji (Ustawienia > Rejestracja).";
            // 
            // lbPrice
            // 
            this.lbPrice.Location = new System.Drawing.Point(12, 75);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new System.Drawing.Size(420, 20);
            this.lbPrice.TabIndex = 1;
            // 
            // bShop
            // 
            this.bShop.Location = new System.Drawing.Point(196, 105);
            this.bShop.Name = "bShop";
            this.bShop.Size = new System.Drawing.Size(155, 23);
            this.bShop.TabIndex = 2;
            this.bShop.Text = "Przejdź do sklepu";
            this.bShop.UseVisualStyleBackColor = true;
            this.bShop.Click += new System.EventHandler(this.bShop_Click);
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(357, 105);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 3;
            this.bClose.Text = "Zamknij";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // AuOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 140);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.bShop);
            this.Controls.Add(this.lbPrice);
            this.Controls.Add(this.lbInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AuOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Zakup programu";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Label lbPrice;
        private System.Windows.Forms.Button bShop;
        private System.Windows.Forms.Button bClose;
    }
}
