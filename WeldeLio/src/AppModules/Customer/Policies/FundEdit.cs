using System;
using System.Windows.Forms;
using Possible.UI.Forms;

namespace WeldeLio.AppModules.Customer.Policies
{
    /// <summary>
    /// Edits a fund (its name, in the list of funds) or the share of a fund in a policy, in per
    /// cent. A share must be above 0 and at most what the policy's other funds leave free.
    /// </summary>
    public partial class FundEdit : Possible.UI.Forms.Form
    {
        private WeldeLio.Data.Funds fund;
        private WeldeLio.Data.PolicyFunds policyFund;
        private string policyNumber;
        private bool onPolicy;
        private float maxPercent;

        /// <summary>
        /// onPolicy false: a new fund (fundId -1). onPolicy true: adds fund fundId to the policy
        /// with a share of at most maxPercent.
        /// </summary>
        public FundEdit(bool onPolicy, int fundId, string policyNumber, float maxPercent)
            : this(WeldeLio.Data.Funds.Find(fundId), policyNumber, onPolicy)
        {
            this.maxPercent = maxPercent;
            tbPercent.Text = maxPercent.ToString("F2");
        }

        /// <summary>
        /// onPolicy false: renames the fund.
        /// </summary>
        public FundEdit(WeldeLio.Data.Funds fund, string policyNumber, bool onPolicy)
        {
            InitializeComponent();
            this.fund = fund;
            this.policyNumber = policyNumber;
            this.onPolicy = onPolicy;
            if (fund != null)
            {
                tbName.Text = fund.Name;
            }
            tbName.ReadOnly = onPolicy;
            label2.Visible = onPolicy;
            tbPercent.Visible = onPolicy;
            this.Text = onPolicy ? "Udział funduszu w polisie" : "Fundusz";
        }

        /// <summary>
        /// Changes the share of a fund already on the policy.
        /// </summary>
        public FundEdit(WeldeLio.Data.PolicyFunds policyFund, string policyNumber, float maxPercent)
            : this(WeldeLio.Data.Funds.Find(policyFund.FundId), policyNumber, true)
        {
            this.policyFund = policyFund;
            this.maxPercent = maxPercent;
            tbPercent.Text = policyFund.Percent.ToString("F2");
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            if (onPolicy)
            {
                float percent = tbPercent.Value;
                if (percent <= 0 || percent > maxPercent)
                {
                    MessageBox.Show(String.Format("Udział funduszu musi być większy od 0 i nie większy niż {0:F2} %.", maxPercent),
                        "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (policyFund == null)
                {
                    policyFund = new WeldeLio.Data.PolicyFunds();
                    policyFund.PolicyNumber = policyNumber;
                    policyFund.FundId = fund.Id;
                }
                policyFund.Percent = percent;
                policyFund.Save();
            }
            else
            {
                if (tbName.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Podaj nazwę funduszu.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (fund == null)
                {
                    fund = new WeldeLio.Data.Funds();
                }
                fund.Name = tbName.Text.Trim();
                fund.Save();
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
