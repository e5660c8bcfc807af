namespace WeldeLio.AppModules.CustomerList
{
    partial class CategoriesFilter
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
            this.ccb = new Possible.UI.Forms.ComboCheckBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.SuspendLayout();
            // 
            // ccb
            // 
            this.ccb.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ccb.DisplayMember = "";
            this.ccb.Location = new System.Drawing.Point(58, 0);
            this.ccb.Margin = new System.Windows.Forms.Padding(0);
            this.ccb.Name = "ccb";
            this.ccb.Size = new System.Drawing.Size(127, 20);
            this.ccb.TabIndex = 2;
            this.ccb.OnChange += new Possible.UI.Forms.ComboCheckBox.OnChangedHandler(this.ccb_OnChange);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Kategorie:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CategoriesFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ccb);
            this.Name = "CategoriesFilter";
            this.Size = new System.Drawing.Size(184, 21);
            this.VisibleChanged += new System.EventHandler(this.CategoriesFilter_VisibleChanged);
            this.Load += new System.EventHandler(this.CategoriesFilter_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Possible.UI.Forms.ComboCheckBox ccb;
        private Possible.UI.Forms.Label label1;
    }
}
