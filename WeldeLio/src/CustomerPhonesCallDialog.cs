/*
 * Shows the telephones stored for one customer and dials the selected number through
 * AppUtils.SkypeCall. The constructor binds the list and, when it is empty, disables Call and says
 * so in the status label. A failed call leaves the dialog open, shows the error text and logs it.
 */
using System;
using WeldeLio.Data;

namespace WeldeLio
{
    /// <summary>
    /// 'Zadzwoń': lists the customer's phone numbers and calls the chosen one through Skype.
    /// </summary>
    public partial class CustomerPhonesCallDialog : Possible.UI.Forms.Form
    {
        public CustomerPhonesCallDialog(int customerId)
        {
            InitializeComponent();
            lbPhones.DataSource = Telephone.FindByCustomer(customerId);
            lbPhones.DisplayMember = "ListValue";
            // Call is enabled only when at least one number is listed, so the click handler
            // normally always has rows to pick from.
            btCall.Enabled = lbPhones.Items.Count > 0;
            if (lbPhones.Items.Count == 0)
            {
                lbStatus.Text = "Klient nie ma zapisanych numerów telefonów.";
            }
        }

        private void btCall_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when no row is selected, and the cast lets null through, so the
            // check below is what stops the call.
            Telephone phone = (Telephone)lbPhones.SelectedItem;
            if (phone == null)
                return;
            // Any exception from the call is caught here, so the dialog stays open for another
            // try.
            try
            {
                AppUtils.SkypeCall(phone.Number);
            }
            catch (Exception skypeErr)
            {
                lbStatus.Text = "Wystąpił błąd podczas próby połączenia przez skype: " + skypeErr.Message;
                Logging.Error("Skype error: ", skypeErr);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
