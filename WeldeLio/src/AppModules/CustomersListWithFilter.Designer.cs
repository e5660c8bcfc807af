namespace WeldeLio.AppModules
{
    partial class CustomersListWithFilter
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lFilter = new System.Windows.Forms.Label();
            this.tbFilter = new System.Windows.Forms.TextBox();
            this.lbCustomers = new System.Windows.Forms.ListBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lFilter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbFilter, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbCustomers, 0, 1);
            this.tableLayoutPanel1.SetColumnSpan(this.lbCustomers, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(216, 140);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lFilter
            // 
            this.lFilter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lFilter.AutoSize = true;
            this.lFilter.Location = new System.Drawing.Point(3, 6);
            this.lFilter.Name = "lFilter";
            this.lFilter.Size = new System.Drawing.Size(40, 13);
            this.lFilter.TabIndex = 0;
            this.lFilter.Text = "Szukaj:";
            // 
            // tbFilter
            // 
            this.tbFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFilter.Location = new System.Drawing.Point(49, 3);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(164, 20);
            this.tbFilter.TabIndex = 1;
            this.tbFilter.TextChanged += new System.EventHandler(this.tbFilter_TextChanged);
            // 
            // lbCustomers
            // 
            this.lbCustomers.DisplayMember = "ListValue";
            this.lbCustomers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCustomers.FormattingEnabled = true;
            this.lbCustomers.IntegralHeight = false;
            this.lbCustomers.Location = new System.Drawing.Point(3, 29);
            this.lbCustomers.Name = "lbCustomers";
            this.lbCustomers.Size = new System.Drawing.Size(210, 108);
            this.lbCustomers.TabIndex = 2;
            this.lbCustomers.DoubleClick += new System.EventHandler(this.lbCustomers_DoubleClick);
            // 
            // CustomersListWithFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CustomersListWithFilter";
            this.Size = new System.Drawing.Size(216, 140);
            this.Load += new System.EventHandler(this.CustomersListWithFilter_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lFilter;
        private System.Windows.Forms.TextBox tbFilter;
        private System.Windows.Forms.ListBox lbCustomers;
    }
}
