using System;
using System.Windows.Forms;
using Possible.UI.Forms;
using WeldeLio.Data;

namespace WeldeLio
{
    /// <summary>
    /// Książka adresowa mailingu: klienci z adresem e-mail; zaznaczeni trafiają na listę adresatów
    /// mailingu jako Do, DW albo UDW.
    /// </summary>
    public partial class AddressBook : Possible.UI.Forms.Form
    {
        public Mailing parentMailing;

        public AddressBook()
        {
            InitializeComponent();
            cbMode.SelectedIndex = 0;
            foreach (Customer c in Customer.FindAllWithEmails())
            {
                ListViewItem item = new ListViewItem(c.ListValue);
                item.SubItems.Add(c.Email);
                lvCustomers.Items.Add(item);
            }
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lvCustomers.CheckedItems)
            {
                string email = item.SubItems[1].Text.Trim();
                // An address already on the list is not added twice.
                if (parentMailing.mlMaling.IsMailExists(email) == false)
                {
                    MailListItem mli = new MailListItem();
                    mli.Text = email;
                    mli.Mode = (MailListItem.ModeType)cbMode.SelectedIndex;
                    parentMailing.AddEmail(mli);
                }
            }
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
