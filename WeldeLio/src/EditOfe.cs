/*
 * Edits the name of one OFE company record chosen by ofeNumber, where -1 means a new record. The
 * constructor fills the text box from the stored name. Save updates that record or creates a new
 * one. Delete removes it only when no OfeCompany rows point to its id. New switches the form to
 * creation. Outcomes are reported through the CustomerData passed in.
 */
using System;
using System.Windows.Forms;
using WeldeLio.Data;
using Possible.UI.Forms;

namespace WeldeLio
{
    public partial class EditOfe : Possible.UI.Forms.Form
    {

        private int ofeNumber;
        private string ofeName = string.Empty;
        CustomerData customerData;

        public EditOfe(int ofeNumber,CustomerData cData)
        {
            InitializeComponent();
            this.ofeNumber = ofeNumber;
            customerData = cData;
            BindOfeName();
        }

        private void BindOfeName()
        {
            // Any lookup failure is swallowed, leaving ofeName empty and the text box blank.
            try
            {
                OfeCompanyName name = OfeCompanyName.Find(ofeNumber);
                ofeName = name.OfeName;
            }
            catch (Exception)
            { }

            if (ofeName != string.Empty)
            {
                tbOfeName.Text = ofeName;
            }

        }

        private void btPolicySave_Click(object sender, EventArgs e)
        {
            // An empty name does nothing and keeps the form open.
            if (tbOfeName.Text != string.Empty)
            {
                if (ofeNumber != -1)
                {
                    OfeCompanyName name = OfeCompanyName.Find(ofeNumber);
                    name.OfeName = tbOfeName.Text;
                    name.Update(); 
                    customerData.Message("Zapisano zmiany poprawine");
                }
                else
                {
                    new OfeCompanyName { OfeName = tbOfeName.Text }.Create();
                    customerData.Message("Dodano OFE");
                }
                this.Close();
            }
        }

        private void btPolicyDelete_Click(object sender, EventArgs e)
        {
            if (tbOfeName.Text != string.Empty && ofeNumber != -1)
            {
                OfeCompany[] ofes = null;
                // Deletion is refused while any OfeCompany links to this id, which is looked up by
                // its string form. The form closes either way.
                ofes = OfeCompany.FindByOfeNameId(ofeNumber.ToString());
                if (ofes == null || ofes.Length == 0)
                {
                    OfeCompanyName name = OfeCompanyName.Find(ofeNumber);
                    name.Delete();
                    customerData.Message("Usunieto OFE");
                }
                else
                {
                    MessageBox.Show("Nie mozna usunąć OFE");
                }
                this.Close();            
            }
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            tbOfeName.Text = string.Empty;
            // Setting -1 makes the next Save create a new record instead of updating the loaded
            // one.
            ofeNumber = -1;
        }

    }
}
