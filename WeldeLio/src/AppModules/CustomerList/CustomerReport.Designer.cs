namespace WeldeLio.AppModules.CustomerList
{
    partial class CustomerReport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerReport));
            this.btCancel = new Possible.UI.Forms.Button();
            this.btApply = new Possible.UI.Forms.Button();
            this.gbFilters = new Possible.UI.Forms.GroupBox();
            this.gbFormat = new Possible.UI.Forms.GroupBox();
            this.rbXLS = new Possible.UI.Forms.RadioButton();
            this.rbPDF = new Possible.UI.Forms.RadioButton();
            this.gbWho = new Possible.UI.Forms.GroupBox();
            this.rbSelected = new Possible.UI.Forms.RadioButton();
            this.rbAll = new Possible.UI.Forms.RadioButton();
            this.gbFormat.SuspendLayout();
            this.gbWho.SuspendLayout();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(257, 352);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.Skin = null;
            this.btCancel.Special = null;
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Anuluj";
            this.btCancel.UseSkinning = false;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btApply
            // 
            this.btApply.Location = new System.Drawing.Point(176, 352);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(75, 23);
            this.btApply.Skin = null;
            this.btApply.Special = null;
            this.btApply.TabIndex = 1;
            this.btApply.Text = "OK";
            this.btApply.UseSkinning = false;
            this.btApply.UseVisualStyleBackColor = true;
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // gbFilters
            // 
            this.gbFilters.Location = new System.Drawing.Point(13, 13);
            this.gbFilters.Name = "gbFilters";
            this.gbFilters.Size = new System.Drawing.Size(319, 257);
            this.gbFilters.TabIndex = 0;
            this.gbFilters.TabStop = false;
            this.gbFilters.Text = "Pola";
            // 
            // gbFormat
            // 
            this.gbFormat.Controls.Add(this.rbXLS);
            this.gbFormat.Controls.Add(this.rbPDF);
            this.gbFormat.Location = new System.Drawing.Point(173, 276);
            this.gbFormat.Name = "gbFormat";
            this.gbFormat.Size = new System.Drawing.Size(159, 53);
            this.gbFormat.TabIndex = 3;
            this.gbFormat.TabStop = false;
            this.gbFormat.Text = "Format";
            // 
            // rbXLS
            // 
            this.rbXLS.AutoSize = true;
            this.rbXLS.Location = new System.Drawing.Point(87, 20);
            this.rbXLS.Name = "rbXLS";
            this.rbXLS.Size = new System.Drawing.Size(51, 17);
            this.rbXLS.TabIndex = 1;
            this.rbXLS.TabStop = true;
            this.rbXLS.Text = "Excel";
            this.rbXLS.UseVisualStyleBackColor = true;
            // 
            // rbPDF
            // 
            this.rbPDF.AutoSize = true;
            this.rbPDF.Checked = true;
            this.rbPDF.Location = new System.Drawing.Point(24, 20);
            this.rbPDF.Name = "rbPDF";
            this.rbPDF.Size = new System.Drawing.Size(46, 17);
            this.rbPDF.TabIndex = 0;
            this.rbPDF.TabStop = true;
            this.rbPDF.Text = "PDF";
            this.rbPDF.UseVisualStyleBackColor = true;
            // 
            // gbWho
            // 
            this.gbWho.Controls.Add(this.rbSelected);
            this.gbWho.Controls.Add(this.rbAll);
            this.gbWho.Location = new System.Drawing.Point(17, 279);
            this.gbWho.Name = "gbWho";
            this.gbWho.Size = new System.Drawing.Size(145, 95);
            this.gbWho.TabIndex = 4;
            this.gbWho.TabStop = false;
            this.gbWho.Text = "Ilość";
            // 
            // rbSelected
            // 
            this.rbSelected.AutoSize = true;
            this.rbSelected.Location = new System.Drawing.Point(16, 56);
            this.rbSelected.Name = "rbSelected";
            this.rbSelected.Size = new System.Drawing.Size(80, 17);
            this.rbSelected.TabIndex = 1;
            this.rbSelected.TabStop = true;
            this.rbSelected.Text = "Zaznaczeni";
            this.rbSelected.UseVisualStyleBackColor = true;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Checked = true;
            this.rbAll.Location = new System.Drawing.Point(16, 33);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(67, 17);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "Wszyscy";
            this.rbAll.UseVisualStyleBackColor = true;
            // 
            // CustomerReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(346, 387);
            this.Controls.Add(this.gbWho);
            this.Controls.Add(this.gbFormat);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btApply);
            this.Controls.Add(this.gbFilters);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CustomerReport";
            this.Text = "Raport klientów";
            this.gbFormat.ResumeLayout(false);
            this.gbFormat.PerformLayout();
            this.gbWho.ResumeLayout(false);
            this.gbWho.PerformLayout();
            this.ResumeLayout(false);
        }

        private Possible.UI.Forms.GroupBox gbFilters;
        private Possible.UI.Forms.Button btApply;
        private Possible.UI.Forms.Button btCancel;
        private Possible.UI.Forms.GroupBox gbWho;
        private Possible.UI.Forms.RadioButton rbSelected;
        private Possible.UI.Forms.RadioButton rbAll;
        public Possible.UI.Forms.GroupBox gbFormat;
        public Possible.UI.Forms.RadioButton rbXLS;
        public Possible.UI.Forms.RadioButton rbPDF;
    }
}
