/*
 * A WinForms combo box that binds itself to the list from Customer.FindAll(true), shows each
 * item's ListValue, and lets callers select or read a customer by id. LoadCustomers raises
 * BeforeLoadCustomers and AfterLoadCustomers around the binding, and the constructor subscribes
 * empty protected handlers to both.
 */
using System.Windows.Forms;
using WeldeLio.Data;

namespace WeldeLio
{
    public class CustomerListCombobox : ComboBox
    {
        public delegate void LoadCustomersHandler();
        public event LoadCustomersHandler BeforeLoadCustomers;
        public event LoadCustomersHandler AfterLoadCustomers;

        public CustomerListCombobox()
        {
            this.BeforeLoadCustomers += new LoadCustomersHandler(OnBeforeLoadCustomers);
            this.AfterLoadCustomers += new LoadCustomersHandler(OnAfterLoadCustomers);

            try
            {
                // Loading is skipped when DesignMode is true, and any exception from loading is
                // swallowed, so the box can come up empty.
                if (!this.DesignMode)
                    LoadCustomers();
            }
            catch { }
        }

        public void LoadCustomers()
        {
            if (BeforeLoadCustomers != null)
                this.BeforeLoadCustomers();
            this.DataSource = Customer.FindAll(true);
            this.DisplayMember = "ListValue";
            if (AfterLoadCustomers != null)
                this.AfterLoadCustomers();
        }

        public bool SelectByCustomerId(int id)
        {
            // Each item is cast to Customer; the first item whose Id matches is selected and true
            // returned, otherwise the selection is left unchanged and false returned.
            foreach (Customer c in this.Items)
            {
                if (c.Id == id)
                {
                    this.SelectedItem = c;
                    return true;
                }
            }
            return false;
        }

        public Customer GetSelectedCustomer()
        {
            // Null when nothing is selected.
            if (this.SelectedItem != null)
                return (Customer)this.SelectedItem;
            else
                return null;
        }

        protected void OnBeforeLoadCustomers()
        { }

        protected void OnAfterLoadCustomers()
        { }
    }
}
