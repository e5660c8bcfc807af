/*
 * Investment calculator window that, depending on the radio buttons, either computes a periodic
 * contribution with WeldeLio.Finance.PMT or a capital with WeldeLio.Finance.FV.
 * InitializeComponent builds the controls. The constructor fills the frequency list and sets the
 * starting mode through the change handlers. btCount_Click reads every box and turns the chosen
 * frequency, years and extra periods into a period count and a per-period rate. It then writes the
 * formatted result into the money box of the selected mode. The combo item order, the label
 * handler and the period switch all share one frequency index, so their orders must agree.
 */
namespace Possible
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class InvestmentCalc : Form
    {
        private Possible.UI.Forms.Button btClose;
        private Possible.UI.Forms.Button btCount;
        private Possible.UI.Forms.CheckBox cbSecondAccount;
        private Possible.UI.Forms.ComboBox cbFrequency;
        private IContainer components;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.Label label2;
        private Possible.UI.Forms.Label label3;
        private Possible.UI.Forms.Label label4;
        private Possible.UI.Forms.Label label6;
        private Possible.UI.Forms.Label label7;
        private Possible.UI.Forms.Label lbFrequency;
        private Possible.UI.Forms.MoneyTextBox mbCollection;
        private Possible.UI.Forms.MoneyTextBox mbStartMoney;
        private Possible.UI.Forms.MoneyTextBox mbStock;
        private Possible.UI.Forms.Panel panel1;
        private Possible.UI.Forms.RadioButton rbCollection;
        private Possible.UI.Forms.RadioButton rbStock;
        private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel1;
        private Possible.UI.Forms.TextBox tbPeriodMonths;
        private Possible.UI.Forms.TextBox tbPeriodYears;
        private Possible.UI.Forms.TextBox tbYearRefund;

        /// <summary>
        /// Disposes the container's components only on an explicit dispose (disposing true), then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the controls out in a 4-column, 6-row grid. The two fixed columns take 119 + 104 =
        /// 223 of the 430-pixel width, so the percent columns split the remaining 207 into about
        /// 100 and 107 pixels. Layout is suspended while controls are added and resumed at the end,
        /// so it is computed once. The years box is followed by panel1, which holds the
        /// extra-period box, and lbFrequency names that box's unit.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InvestmentCalc));
            this.tableLayoutPanel1 = new Possible.UI.Forms.TableLayoutPanel();
            this.label1 = new Possible.UI.Forms.Label();
            this.label2 = new Possible.UI.Forms.Label();
            this.cbFrequency = new Possible.UI.Forms.ComboBox();
            this.mbStartMoney = new Possible.UI.Forms.MoneyTextBox();
            this.rbCollection = new Possible.UI.Forms.RadioButton();
            this.mbCollection = new Possible.UI.Forms.MoneyTextBox();
            this.rbStock = new Possible.UI.Forms.RadioButton();
            this.mbStock = new Possible.UI.Forms.MoneyTextBox();
            this.label3 = new Possible.UI.Forms.Label();
            this.tbPeriodYears = new Possible.UI.Forms.TextBox();
            this.panel1 = new Possible.UI.Forms.Panel();
            this.label4 = new Possible.UI.Forms.Label();
            this.tbPeriodMonths = new Possible.UI.Forms.TextBox();
            this.lbFrequency = new Possible.UI.Forms.Label();
            this.label6 = new Possible.UI.Forms.Label();
            this.tbYearRefund = new Possible.UI.Forms.TextBox();
            this.label7 = new Possible.UI.Forms.Label();
            this.cbSecondAccount = new Possible.UI.Forms.CheckBox();
            this.btClose = new Possible.UI.Forms.Button();
            this.btCount = new Possible.UI.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 48.35681f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 51.64319f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 119f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 104f));
            this.tableLayoutPanel1.Controls.Add(this.label1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbFrequency, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.mbStartMoney, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.rbCollection, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.mbCollection, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.rbStock, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.mbStock, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbPeriodYears, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbFrequency, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tbYearRefund, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label7, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.cbSecondAccount, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.btClose, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.btCount, 2, 5);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 31f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
            // The last row takes the space left over (as on .NET); under Mono an 8px row hid the buttons.
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new Size(430, 0xe8);
            this.tableLayoutPanel1.TabIndex = 2;
            this.label1.Anchor = AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(230, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x47, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Częstotliwość";
            this.label2.Anchor = AnchorStyles.None;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x159, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x41, 0x1a);
            this.label2.TabIndex = 1;
            this.label2.Text = "Wpłata początkowa";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.cbFrequency.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFrequency.FormattingEnabled = true;
            this.cbFrequency.Location = new Point(0xd1, 0x1d);
            this.cbFrequency.Name = "cbFrequency";
            this.cbFrequency.Size = new Size(0x71, 0x15);
            this.cbFrequency.TabIndex = 2;
            this.cbFrequency.SelectedIndexChanged += new EventHandler(this.cbFrequency_SelectedIndexChanged);
            this.mbStartMoney.Location = new Point(0x148, 0x1d);
            this.mbStartMoney.Name = "mbStartMoney";
            this.mbStartMoney.Size = new Size(90, 0x15);
            this.mbStartMoney.TabIndex = 3;
            this.rbCollection.AutoSize = true;
            this.rbCollection.Checked = true;
            this.rbCollection.Location = new Point(3, 0x1d);
            this.rbCollection.Name = "rbCollection";
            this.rbCollection.Size = new Size(0x42, 0x11);
            this.rbCollection.TabIndex = 5;
            this.rbCollection.TabStop = true;
            this.rbCollection.Text = "Składka";
            this.rbCollection.UseVisualStyleBackColor = true;
            this.rbCollection.CheckedChanged += new EventHandler(this.rbCollection_CheckedChanged);
            this.mbCollection.Anchor = AnchorStyles.Top;
            this.mbCollection.Location = new Point(0x67, 0x1d);
            this.mbCollection.Name = "mbCollection";
            this.mbCollection.Size = new Size(0x63, 0x15);
            this.mbCollection.TabIndex = 4;
            this.rbStock.AutoSize = true;
            this.rbStock.Location = new Point(3, 0x38);
            this.rbStock.Name = "rbStock";
            this.rbStock.Size = new Size(0x3b, 0x11);
            this.rbStock.TabIndex = 6;
            this.rbStock.TabStop = true;
            this.rbStock.Text = "Kapitał";
            this.rbStock.UseVisualStyleBackColor = true;
            this.rbStock.CheckedChanged += new EventHandler(this.rbStock_CheckedChanged);
            this.mbStock.Anchor = AnchorStyles.Top;
            this.mbStock.Location = new Point(0x67, 0x38);
            this.mbStock.Name = "mbStock";
            this.mbStock.Size = new Size(0x63, 0x15);
            this.mbStock.TabIndex = 7;
            this.label3.Anchor = AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.label3.Location = new Point(0x3e, 0x59);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x23, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Okres";
            this.tbPeriodYears.Anchor = AnchorStyles.Left;
            this.tbPeriodYears.Location = new Point(0x67, 0x55);
            this.tbPeriodYears.Name = "tbPeriodYears";
            this.tbPeriodYears.Size = new Size(0x63, 20);
            this.tbPeriodYears.TabIndex = 9;
            this.tbPeriodYears.Text = "0";
            this.tbPeriodYears.TextAlign = HorizontalAlignment.Right;
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.tbPeriodMonths);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0xce, 80);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x77, 0x1f);
            this.panel1.TabIndex = 10;
            this.label4.Anchor = AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.label4.Location = new Point(8, 9);
            this.label4.Margin = new Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x16, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Lat";
            this.tbPeriodMonths.Anchor = AnchorStyles.Right;
            this.tbPeriodMonths.Location = new Point(0x21, 5);
            this.tbPeriodMonths.Name = "tbPeriodMonths";
            this.tbPeriodMonths.Size = new Size(0x53, 20);
            this.tbPeriodMonths.TabIndex = 0;
            this.tbPeriodMonths.Text = "0";
            this.tbPeriodMonths.TextAlign = HorizontalAlignment.Right;
            this.lbFrequency.Anchor = AnchorStyles.Left;
            this.lbFrequency.AutoSize = true;
            this.lbFrequency.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.lbFrequency.Location = new Point(0x145, 0x59);
            this.lbFrequency.Margin = new Padding(0);
            this.lbFrequency.Name = "lbFrequency";
            this.lbFrequency.Padding = new Padding(3, 0, 0, 0);
            this.lbFrequency.Size = new Size(0x33, 13);
            this.lbFrequency.TabIndex = 11;
            this.lbFrequency.Text = "Miesięcy";
            this.label6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.label6.Location = new Point(0x18, 0x6f);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x49, 0x1a);
            this.label6.TabIndex = 12;
            this.label6.Text = "Roczna stopa zwrotu";
            this.label6.TextAlign = ContentAlignment.TopRight;
            this.tbYearRefund.Location = new Point(0x67, 0x72);
            this.tbYearRefund.Name = "tbYearRefund";
            this.tbYearRefund.Size = new Size(0x63, 20);
            this.tbYearRefund.TabIndex = 13;
            this.tbYearRefund.Text = "4";
            this.tbYearRefund.TextAlign = HorizontalAlignment.Right;
            this.label7.Anchor = AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.label7.Location = new Point(0xd1, 0x77);
            this.label7.Name = "label7";
            this.label7.Size = new Size(15, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "%";
            this.cbSecondAccount.AutoSize = true;
            this.cbSecondAccount.Location = new Point(0x67, 0x90);
            this.cbSecondAccount.Name = "cbSecondAccount";
            this.cbSecondAccount.Size = new Size(0x4e, 0x11);
            this.cbSecondAccount.TabIndex = 15;
            this.cbSecondAccount.Text = "Konto dod.";
            this.cbSecondAccount.UseVisualStyleBackColor = true;
            this.btClose.Anchor = AnchorStyles.None;
            this.btClose.Image = KalkulatorInwestycjny.Resource.system_log_out;
            this.btClose.ImageAlign = ContentAlignment.TopCenter;
            this.btClose.Location = new Point(0x158, 0xa5);
            this.btClose.Name = "btClose";
            this.btClose.Size = new Size(0x43, 0x2b);
            this.btClose.Skin = null;
            this.btClose.Special = null;
            this.btClose.TabIndex = 0x11;
            this.btClose.Text = "Zamknij";
            this.btClose.TextAlign = ContentAlignment.BottomCenter;
            this.btClose.UseSkinning = false;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new EventHandler(this.btClose_Click);
            this.btCount.Anchor = AnchorStyles.None;
            this.btCount.Image = KalkulatorInwestycjny.Resource.calc;
            this.btCount.ImageAlign = ContentAlignment.TopCenter;
            this.btCount.Location = new Point(0xd1, 0x91);
            this.btCount.Name = "btCount";
            this.btCount.Size = new Size(0x70, 0x53);
            this.btCount.Skin = null;
            this.btCount.Special = null;
            this.btCount.TabIndex = 0x10;
            this.btCount.Text = "Przelicz";
            this.btCount.UseSkinning = false;
            this.btCount.UseVisualStyleBackColor = true;
            this.btCount.Click += new EventHandler(this.btCount_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(430, 0xe8);
            base.Controls.Add(this.tableLayoutPanel1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "InvestmentCalc";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Kalkulator Inwestycyjny";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Item order here fixes the indexes used by both the switch in btCount_Click and
        /// cbFrequency_SelectedIndexChanged: 0 monthly, 1 quarterly, 2 half-yearly, 3 yearly.
        /// </summary>
        public InvestmentCalc()
        {
            this.InitializeComponent();
            this.cbFrequency.Items.Add("Miesięczna");
            this.cbFrequency.Items.Add("Kwartalna");
            this.cbFrequency.Items.Add("Półroczna");
            this.cbFrequency.Items.Add("Roczna");
            // Selecting an item fires SelectedIndexChanged to set the period label. It also keeps
            // periodsPerYear above zero in btCount_Click.
            this.cbFrequency.SelectedIndex = 0;
            // The designer checks rbCollection; switching here fires both CheckedChanged handlers,
            // so the enabled boxes match the starting mode.
            this.rbStock.Checked = true;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btCount_Click(object sender, EventArgs e)
        {
            int months;
            int years;
            // Zero with one decimal place; each of these four is overwritten by the TryParse calls
            // below.
            decimal stock = new decimal(0, 0, 0, false, 1);
            decimal startMoney = new decimal(0, 0, 0, false, 1);
            decimal collection = new decimal(0, 0, 0, false, 1);
            decimal yearRefund = new decimal(0, 0, 0, false, 1);
            // TryParse writes zero on failure, so an empty or invalid box counts as 0.
            decimal.TryParse(this.mbCollection.Text, out collection);
            decimal.TryParse(this.mbStartMoney.Text, out startMoney);
            decimal.TryParse(this.mbStock.Text, out stock);
            decimal.TryParse(this.tbYearRefund.Text, out yearRefund);
            int.TryParse(this.tbPeriodMonths.Text, out months);
            int.TryParse(this.tbPeriodYears.Text, out years);
            // Maps the selected index to payments per year, e.g. index 1 (quarterly) gives 4; with
            // no selection it stays 0.
            int periodsPerYear = 0;
            switch (this.cbFrequency.SelectedIndex)
            {
                case 0:
                    periodsPerYear = 12;
                    break;

                case 1:
                    periodsPerYear = 4;
                    break;

                case 2:
                    periodsPerYear = 2;
                    break;

                case 3:
                    periodsPerYear = 1;
                    break;
            }
            // The second box counts whole periods of the chosen frequency, as its label shows,
            // e.g. 2 years quarterly plus 3 gives 4*2 + 3 = 11 periods.
            int nper = (periodsPerYear * years) + ((periodsPerYear == 1) ? 0 : months);
            // Converts the yearly percentage into the equivalent compound rate per period, e.g. 4
            // with monthly payments gives 1.04^(1/12) - 1 ≈ 0.003274 per month.
            yearRefund = ((decimal) Math.Pow(1.0 + (((double) yearRefund) / 100.0), 1.0 / periodsPerYear)) - 1M;
            // Contribution mode uses the entered capital and starting deposit; the contribution
            // box is ignored here and overwritten with the result.
            if (this.rbCollection.Checked)
            {
                decimal payment = new decimal(0, 0, 0, false, 1);
                if (!this.cbSecondAccount.Checked)
                {
                    // The deposit goes in negated and the result is negated back, so the
                    // contribution shows as a positive amount.
                    payment = -WeldeLio.Finance.PMT(yearRefund, nper, -startMoney, stock, 1);
                }
                else
                {
                    // With the second account, the starting deposit is scaled by the factor and
                    // the resulting payment divided by it; the target capital is passed unscaled.
                    payment = -WeldeLio.Finance.PMT(yearRefund, nper, -startMoney * new decimal(0x2341, 0, 0, false, 4), stock, 1) / new decimal(0x2341, 0, 0, false, 4);
                }
                this.mbCollection.Text = WeldeLio.Finance.Format(payment);
            }
            else
            {
                decimal futureValue = new decimal(0, 0, 0, false, 1);
                if (!this.cbSecondAccount.Checked)
                {
                    // The contribution and starting deposit are passed with their signs as
                    // entered, unlike the PMT branch, which negates the deposit.
                    futureValue = WeldeLio.Finance.FV(yearRefund, nper, collection, startMoney);
                }
                else
                {
                    // Both the contribution and the starting deposit are scaled by the same
                    // factor, and the result is written without dividing it back.
                    futureValue = WeldeLio.Finance.FV(yearRefund, nper, collection * new decimal(0x2341, 0, 0, false, 4), startMoney * new decimal(0x2341, 0, 0, false, 4));
                }
                // Replaces the capital box text with the formatted result.
                this.mbStock.Text = WeldeLio.Finance.Format(futureValue);
            }
        }

        /// <summary>
        /// Changes only the unit label and visibility. A value left in the hidden box when yearly
        /// is chosen is still parsed but dropped, because btCount_Click adds no extra periods when
        /// periodsPerYear is 1.
        /// </summary>
        private void cbFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cbFrequency.SelectedIndex == 0)
            {
                this.lbFrequency.Text = "Miesięcy";
                this.lbFrequency.Visible = true;
                this.tbPeriodMonths.Visible = true;
            }
            else if (this.cbFrequency.SelectedIndex == 1)
            {
                this.lbFrequency.Text = "Kwartałów";
                this.lbFrequency.Visible = true;
                this.tbPeriodMonths.Visible = true;
            }
            else if (this.cbFrequency.SelectedIndex == 2)
            {
                this.lbFrequency.Text = "Półroczy";
                this.lbFrequency.Visible = true;
                this.tbPeriodMonths.Visible = true;
            }
            else if (this.cbFrequency.SelectedIndex == 3)
            {
                // A yearly frequency has no sub-year period, so the extra-period box is hidden.
                this.lbFrequency.Visible = false;
                this.tbPeriodMonths.Visible = false;
            }
        }

        /// <summary>
        /// Runs whenever rbCollection changes, checked or unchecked, without reading Checked. The
        /// enabled state left behind comes from whichever of the two radio handlers runs last.
        /// </summary>
        private void rbCollection_CheckedChanged(object sender, EventArgs e)
        {
            // In this mode the contribution is the computed output, so its box is read-only and
            // capital is entered.
            this.mbCollection.Enabled = false;
            this.mbStock.Enabled = true;
        }

        /// <summary>
        /// Capital mode: the contribution is entered and the capital box becomes the read-only
        /// output of btCount_Click.
        /// </summary>
        private void rbStock_CheckedChanged(object sender, EventArgs e)
        {
            this.mbCollection.Enabled = true;
            this.mbStock.Enabled = false;
        }
    }
}
