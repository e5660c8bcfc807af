using System;
using System.Windows.Forms;
using Possible.UI.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Adds a person as a new customer from a policy or event window (the insured, a beneficiary,
    /// the customer of a meeting). The list given is bound again to all customers with the new
    /// one selected; AddedCustomer is the customer saved.
    /// </summary>
    public partial class NewCustomer : Possible.UI.Forms.Form
    {
        private ListControl list;
        private Data.Customer addedCustomer;

        public NewCustomer()
        {
            InitializeComponent();
        }

        /// <param name="list">A combo or list bound to Customer.FindAll(true) with ValueMember "Id".</param>
        public NewCustomer(ListControl list) : this()
        {
            this.list = list;
        }

        public Data.Customer AddedCustomer
        {
            get { return addedCustomer; }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            string firstName = tbFirstName.Text.Trim();
            string lastName = tbLastName.Text.Trim();
            string pesel = tbPesel.Text.Trim();
            if (lastName.Length == 0)
            {
                MessageBox.Show("Podaj nazwisko klienta.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The same warnings as on the customer card: a customer of that name or PESEL exists.
            if (!AppModules.Customer.CustomerDataPerson.CheckExistingUsers(firstName, lastName, pesel))
                return;

            Data.Customer customer = new Data.Customer();
            customer.FirstName = firstName;
            customer.LastName = lastName;
            customer.Pesel = pesel;
            // The card stores its empty boxes as empty text, and counts a null against one as a change.
            customer.Surname = customer.Description = customer.Email = customer.WWW = customer.Nip = customer.Passport = customer.Other = customer.Occupation = "";
            customer.Male = rbMale.Checked;
            // A new customer on the card starts in the first category of the list, as here.
            Data.Categories[] categories = Data.Categories.FindAll();
            customer.CategoryId = categories.Length > 0 ? categories[0].Id : -1;
            customer.Create();
            addedCustomer = customer;

            if (list != null)
            {
                list.DataSource = Data.Customer.FindAll(true);
                list.SelectedValue = customer.Id;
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
