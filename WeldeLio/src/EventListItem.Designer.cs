namespace WeldeLio
{
    partial class EventListItem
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
            this.cbDone = new System.Windows.Forms.CheckBox();
            this.lDate = new System.Windows.Forms.Label();
            this.lType = new System.Windows.Forms.Label();
            this.lTitle = new System.Windows.Forms.Label();
            this.llCustomer = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // cbDone
            // 
            this.cbDone.AutoSize = true;
            this.cbDone.BackColor = System.Drawing.Color.Transparent;
            this.cbDone.Location = new System.Drawing.Point(5, 5);
            this.cbDone.Name = "cbDone";
            this.cbDone.Size = new System.Drawing.Size(77, 17);
            this.cbDone.TabIndex = 0;
            this.cbDone.Text = "Wykonane";
            this.cbDone.UseVisualStyleBackColor = false;
            this.cbDone.CheckedChanged += new System.EventHandler(this.cbDone_CheckedChanged);
            // 
            // lDate
            // 
            this.lDate.AutoEllipsis = true;
            this.lDate.BackColor = System.Drawing.Color.Transparent;
            this.lDate.Location = new System.Drawing.Point(88, 6);
            this.lDate.Name = "lDate";
            this.lDate.Size = new System.Drawing.Size(100, 15);
            this.lDate.TabIndex = 1;
            // 
            // lType
            // 
            this.lType.AutoEllipsis = true;
            this.lType.BackColor = System.Drawing.Color.Transparent;
            this.lType.Location = new System.Drawing.Point(194, 6);
            this.lType.Name = "lType";
            this.lType.Size = new System.Drawing.Size(120, 15);
            this.lType.TabIndex = 2;
            // 
            // lTitle
            // 
            this.lTitle.AutoEllipsis = true;
            this.lTitle.BackColor = System.Drawing.Color.Transparent;
            this.lTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lTitle.Location = new System.Drawing.Point(320, 6);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(180, 15);
            this.lTitle.TabIndex = 3;
            // 
            // llCustomer
            // 
            this.llCustomer.AutoEllipsis = true;
            this.llCustomer.BackColor = System.Drawing.Color.Transparent;
            this.llCustomer.Location = new System.Drawing.Point(506, 6);
            this.llCustomer.Name = "llCustomer";
            this.llCustomer.Size = new System.Drawing.Size(170, 15);
            this.llCustomer.TabIndex = 4;
            this.llCustomer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCustomer_LinkClicked);
            // 
            // EventListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.llCustomer);
            this.Controls.Add(this.lTitle);
            this.Controls.Add(this.lType);
            this.Controls.Add(this.lDate);
            this.Controls.Add(this.cbDone);
            this.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Name = "EventListItem";
            this.Size = new System.Drawing.Size(680, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckBox cbDone;
        private System.Windows.Forms.Label lDate;
        private System.Windows.Forms.Label lType;
        private System.Windows.Forms.Label lTitle;
        private System.Windows.Forms.LinkLabel llCustomer;
    }
}
