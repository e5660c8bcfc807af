/*
 * Edits insurance companies with a list beside a form. The list is bound to the array fetched from
 * storage, and picking a row fills the boxes. Each save or delete is written at once, after which
 * the array is fetched again and the form returns to a blank new entry.
 */
using System;
using System.Windows.Forms;
using WeldeLio.Data;
using Possible.UI.Forms;

namespace WeldeLio
{
    /// <summary>
    /// The list of insurance companies of motor and property policies (InsuranceCompany):
    /// add, rename and delete. InsuranceCompany.Delete itself refuses a company still used.
    /// </summary>
    public partial class InsuranceCompanyForm : Possible.UI.Forms.Form
    {
        // -2 - 'Nowe towarzystwo'
        private int Index = -2;

        /// <summary>
        /// The list's data source, so a list index is also an index into this array.
        /// </summary>
        private InsuranceCompany[] companies;

        public InsuranceCompanyForm()
        {
            InitializeComponent();
            LoadData();
        }

        private void LoadData()
        {
            companies = InsuranceCompany.FindAll();
            listCompanies.DataSource = companies;
            listCompanies.DisplayMember = "InsuranceCompanyName";
            // Binding selects the first row; the form starts on a new entry.
            listCompanies.SelectedIndex = -1;
            tbName.Text = "";
            tbDesc.Text = "";
            // This is set last because clearing the selection above runs the handler, which leaves
            // Index at -1.
            Index = -2;
        }

        private void listCompanies_SelectedIndexChanged(object sender, EventArgs e)
        {
            Index = listCompanies.SelectedIndex;
            // On -1 the boxes keep their previous text, so a save that follows stores it as a new
            // company.
            if (Index != -1)
            {
                tbName.Text = companies[Index].InsuranceCompanyName;
                tbDesc.Text = companies[Index].InsuranceCompanyDesc;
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
            // Both -1 and -2 create a company; an index of 0 or more edits the bound object in
            // place, e.g. Index 2 renames companies[2].
            InsuranceCompany company = Index > -1 ? companies[Index] : new InsuranceCompany();
            company.InsuranceCompanyName = tbName.Text.Trim();
            company.InsuranceCompanyDesc = tbDesc.Text;
            company.Save();
            // Reloads so the list shows the saved name, and resets to a new entry.
            LoadData();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            // Below zero no stored company is selected.
            if (Index < 0)
                return;
            if (MessageBox.Show(String.Format("Usunąć towarzystwo '{0}'?", companies[Index].InsuranceCompanyName), "",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                companies[Index].Delete();
                LoadData();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
