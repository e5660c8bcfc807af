namespace WeldeLio
{
    partial class EventTypeItem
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
            this.pColor = new System.Windows.Forms.Panel();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lbRemind = new System.Windows.Forms.Label();
            this.nRemindHours = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.nRemindHours)).BeginInit();
            this.SuspendLayout();
            // 
            // pColor
            // 
            this.pColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pColor.Location = new System.Drawing.Point(3, 3);
            this.pColor.Name = "pColor";
            this.pColor.Size = new System.Drawing.Size(20, 20);
            this.pColor.TabIndex = 0;
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(29, 3);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(200, 20);
            this.tbName.TabIndex = 1;
            // 
            // lbRemind
            // 
            this.lbRemind.AutoSize = true;
            this.lbRemind.Location = new System.Drawing.Point(235, 6);
            this.lbRemind.Name = "lbRemind";
            this.lbRemind.Size = new System.Drawing.Size(124, 13);
            this.lbRemind.TabIndex = 2;
            this.lbRemind.Text = "Przypomnij (godz. przed):";
            // 
            // nRemindHours
            // 
            this.nRemindHours.Location = new System.Drawing.Point(365, 3);
            this.nRemindHours.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nRemindHours.Name = "nRemindHours";
            this.nRemindHours.Size = new System.Drawing.Size(60, 20);
            this.nRemindHours.TabIndex = 3;
            // 
            // EventTypeItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.nRemindHours);
            this.Controls.Add(this.lbRemind);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.pColor);
            this.Name = "EventTypeItem";
            this.Size = new System.Drawing.Size(430, 26);
            ((System.ComponentModel.ISupportInitialize)(this.nRemindHours)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pColor;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lbRemind;
        private System.Windows.Forms.NumericUpDown nRemindHours;
    }
}
