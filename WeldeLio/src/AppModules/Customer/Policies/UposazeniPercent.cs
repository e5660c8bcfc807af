using System;
using System.ComponentModel;
using System.Windows.Forms;
using WeldeLio.Data;
using Possible.UI.Forms;
using Castle.ActiveRecord;

namespace WeldeLio.AppModules.Customer.Policies
{
    /// <summary>
    /// Editor for percent
    /// </summary>
    public partial class UposazeniPercent : Possible.UI.Forms.Form
    {
        private float toUse;
        int customerId = -1;
        string policyNumber = "";
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="policyNumber"></param>
        public UposazeniPercent(int customerId, string policyNumber)
        {
            this.customerId = customerId;
            this.policyNumber = policyNumber;
            InitializeComponent();
            // toUse is not assigned in this class, so the box starts at 0 formatted with two
            // decimals in the current culture, e.g. "0,00" under Polish settings.
            tbPercent.Text = string.Format("{0:F2}", toUse);
        }
        /// <summary>
        /// Adds possible percent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btAdd_Click(object sender, EventArgs e)
        {
            bool create = false;
            // One record per customer and policy number: an existing one is updated, otherwise a
            // new one is created.
            Uposazeni upo = Uposazeni.FindByCustomerAndPolicyNumber(customerId, policyNumber);
            if (upo == null)
            {
                upo = new Uposazeni();
                create = true;
            }

            upo.PolicyNumber = policyNumber;
            upo.CustomerId = customerId;
            float val = 0;
            // Text that fails to parse is rejected and nothing is saved. Parsing uses the current
            // culture, e.g. "12,5" reads as 12.5 under Polish settings.
            if (!float.TryParse(tbPercent.Text, out val))
            {
                MessageBox.Show("Zły format procentu uposażenia");
                tbPercent.Focus();
                return;
            }
                    
            upo.Percent = val;
            // Negative values are clamped to 0. No upper limit is applied here, so 150 is saved as
            // 150.
            if (upo.Percent < 0)
            {
                upo.Percent = 0;
            }

            if (create)
            {
                upo.Id = -1;
                upo.Create();
            }
            else
            {
                upo.Update();
            }
            this.Close();
        }
        /// <summary>
        /// Load handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UposazeniPercent_Load(object sender, EventArgs e)
        {
            // Focus goes to the percent box so the user can type at once.
            tbPercent.Focus();
        }
    }
}
