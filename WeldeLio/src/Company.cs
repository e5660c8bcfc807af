/*
 * Edits a company's name, NIP and REGON, or creates a company, and saves it through the data
 * class. The constructor loads the company or creates a blank one and fills the text boxes. Save
 * writes the trimmed text back and closes with OK.
 */
using System;
using System.Windows.Forms;
using Possible.UI.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Edits or adds the company of a group policy (the data class WeldeLio.Data.Company): its
    /// name, NIP and REGON. A company id of -1 adds a new company.
    /// </summary>
    public partial class Company : Possible.UI.Forms.Form
    {
        private Data.Company company;

        public Company(int companyId)
        {
            InitializeComponent();
            if (companyId != -1)
            {
                company = Data.Company.Find(companyId);
            }
            // An id that finds no company also ends here, so the form then adds a new company
            // instead of failing.
            if (company == null)
            {
                company = new Data.Company();
                this.Text = "Nowa firma";
            }
            else
            {
                tbName.Text = company.Name;
                tbNip.Text = company.NIP;
                tbRegon.Text = company.Regon;
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // Only the name is required; an empty NIP or REGON is saved as an empty string.
            if (tbName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Podaj nazwę firmy.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            company.Name = tbName.Text.Trim();
            company.NIP = tbNip.Text.Trim();
            company.Regon = tbRegon.Text.Trim();
            company.Save();
            // Only a successful save returns OK; Cancel and the window's close button leave the
            // default result, so callers can tell whether anything was stored.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
