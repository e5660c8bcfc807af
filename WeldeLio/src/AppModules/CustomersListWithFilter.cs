using System;
using System.Windows.Forms;

namespace WeldeLio.AppModules
{
    /// <summary>
    /// The customer list beside the calendar: typing narrows it to the customers whose name holds
    /// the text; a double-click plans a meeting with the customer in the calendar around it.
    /// </summary>
    public partial class CustomersListWithFilter : UserControl
    {
        public WeldeLioMain MainParent;

        public CustomersListWithFilter()
        {
            InitializeComponent();
        }

        private void FillList()
        {
            string filter = tbFilter.Text.Trim().ToLower();
            lbCustomers.BeginUpdate();
            lbCustomers.Items.Clear();
            foreach (WeldeLio.Data.Customer c in WeldeLio.Data.Customer.FindAll(true))
            {
                if (filter.Length == 0 || (c.ListValue ?? "").ToLower().Contains(filter))
                {
                    lbCustomers.Items.Add(c);
                }
            }
            lbCustomers.EndUpdate();
        }

        private void CustomersListWithFilter_Load(object sender, EventArgs e)
        {
            FillList();
        }

        private void tbFilter_TextChanged(object sender, EventArgs e)
        {
            FillList();
        }

        /// <summary>
        /// Opens a new event for the chosen customer at the next full hour; the calendar saves it
        /// and shows it as it does any event it opens.
        /// </summary>
        private void lbCustomers_DoubleClick(object sender, EventArgs e)
        {
            WeldeLio.Data.Customer customer = lbCustomers.SelectedItem as WeldeLio.Data.Customer;
            Control parent = Parent;
            while (parent != null && !(parent is WeldeLio.Events))
            {
                parent = parent.Parent;
            }
            if (customer != null && parent != null)
            {
                CalendarEvent ce = new CalendarEvent(MainParent);
                DateTime now = DateTime.Now;
                ce.NewEvent(now.Date.AddHours(now.Hour + 1));
                ((WeldeLio.Events)parent).StartEditAppointment(null, ce, customer.Id, -1);
            }
        }
    }
}
