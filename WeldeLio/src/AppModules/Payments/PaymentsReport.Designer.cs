namespace WeldeLio.AppModules.Payments
{
    public partial class PaymentsReport : Possible.UI.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Possible.UI.Forms.Label();
            this.dtpMonth = new System.Windows.Forms.DateTimePicker();
            this.lvPayments = new Possible.UI.Forms.ListView();
            this.chDate = new System.Windows.Forms.ColumnHeader();
            this.chCustomer = new System.Windows.Forms.ColumnHeader();
            this.chPolicy = new System.Windows.Forms.ColumnHeader();
            this.chKind = new System.Windows.Forms.ColumnHeader();
            this.chAmount = new System.Windows.Forms.ColumnHeader();
            this.chStatus = new System.Windows.Forms.ColumnHeader();
            this.lbSum = new Possible.UI.Forms.Label();
            this.btClose = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Miesiąc:";
            // 
            // dtpMonth
            // 
            this.dtpMonth.CustomFormat = "MMMM yyyy";
            this.dtpMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpMonth.Location = new System.Drawing.Point(64, 11);
            this.dtpMonth.Name = "dtpMonth";
            this.dtpMonth.ShowUpDown = true;
            this.dtpMonth.Size = new System.Drawing.Size(160, 20);
            this.dtpMonth.TabIndex = 1;
            this.dtpMonth.ValueChanged += new System.EventHandler(this.dtpMonth_ValueChanged);
            // 
            // lvPayments
            // 
            this.lvPayments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPayments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chDate,
            this.chCustomer,
            this.chPolicy,
            this.chKind,
            this.chAmount,
            this.chStatus});
            this.lvPayments.FullRowSelect = true;
            this.lvPayments.Location = new System.Drawing.Point(12, 40);
            this.lvPayments.Name = "lvPayments";
            this.lvPayments.Size = new System.Drawing.Size(760, 380);
            this.lvPayments.TabIndex = 2;
            this.lvPayments.UseCompatibleStateImageBehavior = false;
            this.lvPayments.View = System.Windows.Forms.View.Details;
            // 
            // chDate
            // 
            this.chDate.Text = "Termin";
            this.chDate.Width = 80;
            // 
            // chCustomer
            // 
            this.chCustomer.Text = "Klient";
            this.chCustomer.Width = 160;
            // 
            // chPolicy
            // 
            this.chPolicy.Text = "Polisa";
            this.chPolicy.Width = 110;
            // 
            // chKind
            // 
            this.chKind.Text = "Rodzaj";
            this.chKind.Width = 220;
            // 
            // chAmount
            // 
            this.chAmount.Text = "Kwota";
            this.chAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chAmount.Width = 80;
            // 
            // chStatus
            // 
            this.chStatus.Text = "Status";
            this.chStatus.Width = 90;
            // 
            // lbSum
            // 
            this.lbSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbSum.Location = new System.Drawing.Point(12, 432);
            this.lbSum.Name = "lbSum";
            this.lbSum.Size = new System.Drawing.Size(500, 20);
            this.lbSum.TabIndex = 3;
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btClose.Location = new System.Drawing.Point(682, 426);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(90, 30);
            this.btClose.Skin = null;
            this.btClose.Special = null;
            this.btClose.TabIndex = 4;
            this.btClose.Text = "Zamknij";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.UseSkinning = false;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // PaymentsReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpMonth);
            this.Controls.Add(this.lvPayments);
            this.Controls.Add(this.lbSum);
            this.Controls.Add(this.btClose);
            this.Name = "PaymentsReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Płatności";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Possible.UI.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpMonth;
        private Possible.UI.Forms.ListView lvPayments;
        private System.Windows.Forms.ColumnHeader chDate;
        private System.Windows.Forms.ColumnHeader chCustomer;
        private System.Windows.Forms.ColumnHeader chPolicy;
        private System.Windows.Forms.ColumnHeader chKind;
        private System.Windows.Forms.ColumnHeader chAmount;
        private System.Windows.Forms.ColumnHeader chStatus;
        private Possible.UI.Forms.Label lbSum;
        private Possible.UI.Forms.Button btClose;
    }
}
