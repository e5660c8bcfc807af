namespace WeldeLio
{
    partial class popup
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
            this.lTitle = new Possible.UI.Forms.Label();
            this.lType = new Possible.UI.Forms.Label();
            this.lCustomer = new Possible.UI.Forms.Label();
            this.lTime = new Possible.UI.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.cbDelay = new System.Windows.Forms.ComboBox();
            this.bDelay = new Possible.UI.Forms.Button();
            this.bDone = new Possible.UI.Forms.Button();
            this.bClose = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // lTitle
            // 
            this.lTitle.AutoEllipsis = true;
            this.lTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lTitle.Location = new System.Drawing.Point(12, 9);
            this.lTitle.Name = "lTitle";
            this.lTitle.Size = new System.Drawing.Size(316, 18);
            this.lTitle.TabIndex = 0;
            // 
            // lType
            // 
            this.lType.AutoEllipsis = true;
            this.lType.Location = new System.Drawing.Point(12, 31);
            this.lType.Name = "lType";
            this.lType.Size = new System.Drawing.Size(150, 15);
            this.lType.TabIndex = 1;
            // 
            // lCustomer
            // 
            this.lCustomer.AutoEllipsis = true;
            this.lCustomer.Location = new System.Drawing.Point(168, 31);
            this.lCustomer.Name = "lCustomer";
            this.lCustomer.Size = new System.Drawing.Size(160, 15);
            this.lCustomer.TabIndex = 2;
            // 
            // lTime
            // 
            this.lTime.AutoEllipsis = true;
            this.lTime.Location = new System.Drawing.Point(12, 50);
            this.lTime.Name = "lTime";
            this.lTime.Size = new System.Drawing.Size(316, 15);
            this.lTime.TabIndex = 3;
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(12, 70);
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ReadOnly = true;
            this.tbDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDescription.Size = new System.Drawing.Size(316, 60);
            this.tbDescription.TabIndex = 4;
            // 
            // cbDelay
            // 
            this.cbDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDelay.FormattingEnabled = true;
            this.cbDelay.Items.AddRange(new object[] {
            "15 minut",
            "30 minut",
            "1 godzinę",
            "2 godziny",
            "4 godziny"});
            this.cbDelay.Location = new System.Drawing.Point(12, 138);
            this.cbDelay.Name = "cbDelay";
            this.cbDelay.Size = new System.Drawing.Size(85, 21);
            this.cbDelay.TabIndex = 5;
            // 
            // bDelay
            // 
            this.bDelay.Location = new System.Drawing.Point(103, 137);
            this.bDelay.Name = "bDelay";
            this.bDelay.Size = new System.Drawing.Size(115, 23);
            this.bDelay.TabIndex = 6;
            this.bDelay.Text = "Przypomnij później";
            this.bDelay.UseVisualStyleBackColor = true;
            this.bDelay.Click += new System.EventHandler(this.bDelay_Click);
            // 
            // bDone
            // 
            this.bDone.Location = new System.Drawing.Point(224, 137);
            this.bDone.Name = "bDone";
            this.bDone.Size = new System.Drawing.Size(104, 23);
            this.bDone.TabIndex = 7;
            this.bDone.Text = "Wykonane";
            this.bDone.UseVisualStyleBackColor = true;
            this.bDone.Click += new System.EventHandler(this.bDone_Click);
            // 
            // bClose
            // 
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bClose.Location = new System.Drawing.Point(253, 166);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 8;
            this.bClose.Text = "Zamknij";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // popup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bClose;
            this.ClientSize = new System.Drawing.Size(340, 198);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.bDone);
            this.Controls.Add(this.bDelay);
            this.Controls.Add(this.cbDelay);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.lTime);
            this.Controls.Add(this.lCustomer);
            this.Controls.Add(this.lType);
            this.Controls.Add(this.lTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "popup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Przypomnienie";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.popup_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Possible.UI.Forms.Label lTitle;
        private Possible.UI.Forms.Label lType;
        private Possible.UI.Forms.Label lCustomer;
        private Possible.UI.Forms.Label lTime;
        private System.Windows.Forms.TextBox tbDescription;
        private System.Windows.Forms.ComboBox cbDelay;
        private Possible.UI.Forms.Button bDelay;
        private Possible.UI.Forms.Button bDone;
        private Possible.UI.Forms.Button bClose;
    }
}
