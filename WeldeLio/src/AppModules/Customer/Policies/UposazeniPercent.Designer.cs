namespace WeldeLio.AppModules.Customer.Policies
{
    partial class UposazeniPercent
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UposazeniPercent));
            this.label1 = new Possible.UI.Forms.Label();
            this.tbPercent = new Possible.UI.Forms.TextBox();
            this.label2 = new Possible.UI.Forms.Label();
            this.btAdd = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Procent uposażenia:";
            // 
            // tbPercent
            // 
            this.tbPercent.Location = new System.Drawing.Point(122, 12);
            this.tbPercent.Name = "tbPercent";
            this.tbPercent.Size = new System.Drawing.Size(73, 20);
            this.tbPercent.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(201, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "%";
            // 
            // btAdd
            // 
            this.btAdd.Image = global::WeldeLio.Properties.Resources.list_add;
            this.btAdd.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btAdd.Location = new System.Drawing.Point(238, 3);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(52, 40);
            this.btAdd.Skin = null;
            this.btAdd.Special = null;
            this.btAdd.TabIndex = 3;
            this.btAdd.Text = "Dodaj";
            this.btAdd.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btAdd.UseSkinning = false;
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // UposazeniPercent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 48);
            this.ControlBox = false;
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbPercent);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UposazeniPercent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Procent uposażenia";
            this.Load += new System.EventHandler(this.UposazeniPercent_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.TextBox tbPercent;
        private Possible.UI.Forms.Label label2;
        private Possible.UI.Forms.Button btAdd;
    }
}
