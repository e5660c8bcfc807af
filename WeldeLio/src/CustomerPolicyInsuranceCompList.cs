/*
 * Binds every InsuranceComp to a list box, and a selection copies that company's name and
 * description into the edit fields. Index links the list and the buttons: Save edits
 * companies[Index] when a row is selected and otherwise creates a new company. Delete first asks
 * Policy whether the company is in use. Save and Delete both end in LoadData, which reloads the
 * array, rebinds it and resets the form to a blank new entry.
 */
using System;
using System.Windows.Forms;
using WeldeLio.Data;
using Possible.UI.Forms;

namespace WeldeLio
{
    /// <summary>
    /// The list of insurance companies a life policy can be written with (InsuranceComp):
    /// add, rename and delete. A company still named on a policy is not deleted.
    /// </summary>
    public partial class CustomerPolicyInsuranceCompList : Possible.UI.Forms.Form
    {
        // -2 - 'Nowe towarzystwo'
        private int Index = -2;

        /// <summary>
        /// This is the list's DataSource, so a list index is also an index into this array.
        /// </summary>
        private InsuranceComp[] companies;

        public CustomerPolicyInsuranceCompList()
        {
            InitializeComponent();
            LoadData();
        }

        private void LoadData()
        {
            // The array is assigned before binding because the selection handler, fired by the
            // binding, indexes it.
            companies = InsuranceComp.FindAll();
            listCompanies.DataSource = companies;
            listCompanies.DisplayMember = "InsuranceCompName";
            // Binding selects the first row; the form starts on a new entry.
            listCompanies.SelectedIndex = -1;
            tbName.Text = "";
            tbDesc.Text = "";
            Index = -2;
        }

        private void listCompanies_SelectedIndexChanged(object sender, EventArgs e)
        {
            Index = listCompanies.SelectedIndex;
            // Clearing the selection sets Index to -1. Like -2, it counts as a new entry: Save
            // creates a company and Delete does nothing. The fields keep their text.
            if (Index != -1)
            {
                tbName.Text = companies[Index].InsuranceCompName;
                tbDesc.Text = companies[Index].InsuranceCompDesc;
            }
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            listCompanies.SelectedIndex = -1;
            tbName.Text = "";
            tbDesc.Text = "";
            Index = -2;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            if (tbName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Podaj nazwę towarzystwa.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only a selected row (Index 0 or more) is updated in place. The name is trimmed, so "
            // Alfa " is stored as "Alfa", while the description is saved as typed.
            InsuranceComp company = Index > -1 ? companies[Index] : new InsuranceComp();
            company.InsuranceCompName = tbName.Text.Trim();
            company.InsuranceCompDesc = tbDesc.Text;
            company.Save();
            LoadData();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            if (Index < 0)
                return;
            // The usage check runs before the confirmation, so the user is never asked about a
            // company that cannot be deleted.
            if (Policy.IsInsuranceCompIdUsed(companies[Index].Id))
            {
                MessageBox.Show(Properties.Resources.DictionaryCanNotBeDeleted, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(String.Format("Usunąć towarzystwo '{0}'?", companies[Index].InsuranceCompName), "",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                companies[Index].Delete();
                // The reload replaces the array, so no stale index into the old one survives.
                LoadData();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
