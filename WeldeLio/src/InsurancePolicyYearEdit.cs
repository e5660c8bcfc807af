using System;
using System.Windows.Forms;
using Possible.UI.Forms;
using WeldeLio.Properties;

namespace WeldeLio
{
    /// <summary>
    /// One year of a life policy (PolicyYears): premium and how it is collected and paid, sum
    /// insured, policy value and surrender value. A policy has at most one row per year.
    /// </summary>
    public partial class InsurancePolicyYearEdit : Possible.UI.Forms.Form
    {
        private Data.Policy policy;
        private Data.PolicyYears policyYear;

        public InsurancePolicyYearEdit()
        {
            InitializeComponent();
            cbCollectionType.DataSource = Data.CollectionType.FindAll();
            cbCollectionType.DisplayMember = "Name";
            cbCollectionType.ValueMember = "Id";
            cbPayType.DataSource = Data.PayType.FindAll();
            cbPayType.DisplayMember = "Name";
            cbPayType.ValueMember = "Id";
        }

        /// <summary>
        /// Shows the given year of the policy: the stored row, or an empty one to add.
        /// </summary>
        public void SetPolicy(Data.Policy policy, int year)
        {
            this.policy = policy;
            if (policy != null)
                this.Text = "Rok polisy " + policy.PolicyNumber;
            nudYear.Value = year;
            nudYear_ValueChanged(nudYear, EventArgs.Empty);
        }

        /// <summary>
        /// The row of the year in 'Rok' is shown: another year is added beside the one shown
        /// and the amounts typed for it are its own.
        /// </summary>
        private void nudYear_ValueChanged(object sender, EventArgs e)
        {
            policyYear = policy == null ? null : Data.PolicyYears.FindByPolicyNumber(policy.PolicyNumber, (int)nudYear.Value);
            if (policyYear == null)
            {
                tbCollection.Text = tbInsuranceHeight.Text = tbPolicyValue.Text = tbDrawingsValue.Text = "";
                return;
            }
            cbCollectionType.SelectedValue = policyYear.CollectionTypeId;
            cbPayType.SelectedValue = policyYear.PayTypeId;
            tbCollection.Text = policyYear.Collection.ToString("N2");
            tbInsuranceHeight.Text = policyYear.InsuranceHeight.ToString("N2");
            tbPolicyValue.Text = policyYear.PolicyValue.ToString("N2");
            tbDrawingsValue.Text = policyYear.DrawingsValue.ToString("N2");
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // Years are stored under the policy number, so the policy must be saved first.
            if (policy == null)
            {
                MessageBox.Show(Resources.SavePolicyFirst);
                return;
            }
            int year = (int)nudYear.Value;
            if (policyYear == null)
            {
                policyYear = new Data.PolicyYears();
                policyYear.PolicyNumber = policy.PolicyNumber;
            }
            policyYear.Year = year;
            policyYear.CollectionTypeId = cbCollectionType.SelectedItem != null ? ((Data.CollectionType)cbCollectionType.SelectedItem).Id : -1;
            policyYear.PayTypeId = cbPayType.SelectedItem != null ? ((Data.PayType)cbPayType.SelectedItem).Id : -1;
            // An empty or unreadable amount (Value -1) is stored as 0.
            policyYear.Collection = Math.Max(0, tbCollection.Value);
            policyYear.InsuranceHeight = Math.Max(0, tbInsuranceHeight.Value);
            policyYear.PolicyValue = Math.Max(0, tbPolicyValue.Value);
            policyYear.DrawingsValue = Math.Max(0, tbDrawingsValue.Value);
            policyYear.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            if (policyYear != null && MessageBox.Show(String.Format("Usunąć rok {0} z polisy?", policyYear.Year), "",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                policyYear.Delete();
                Close();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
