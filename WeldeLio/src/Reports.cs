/*
 * Lists the customers handed over through SelectedCustomers each time the control becomes visible,
 * and enables its two print buttons only when that list has entries. Both buttons reload each
 * customer from the database by Id. One button turns the customers into XML and shows it through
 * ReportView with the customer report stylesheet. The other fills two-column address labels from
 * each main address and shows them in a modal Telerik viewer.
 */
using System;
using System.Collections.Generic;
using Possible.UI.Forms;
using WeldeLio.Properties;
using WeldeLio.TelerikReports;

namespace WeldeLio
{
    /// <summary>
    /// 'Wydruki': prints for the customers ticked in the customer list (the main window hands
    /// them over in SelectedCustomers): their full report and their address labels.
    /// </summary>
    public partial class Reports : PossibleUserControl
    {
        public WeldeLioMain MainParent;

        /// <summary>
        /// This is null until the main window assigns it; the screen then shows an empty list and
        /// disabled buttons.
        /// </summary>
        private List<WeldeLio.Data.CustomerList> selectedCustomers;

        public List<WeldeLio.Data.CustomerList> SelectedCustomers
        {
            get { return selectedCustomers; }
            set { selectedCustomers = value; }
        }

        public Reports()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list is read each time the screen is shown, after the main window has filled it.
        /// </summary>
        private void Reports_VisibleChanged(object sender, EventArgs e)
        {
            if (!this.Visible)
                return;
            // The list is cleared first so that showing the screen again doesn't duplicate
            // entries.
            lbCustomers.Items.Clear();
            if (selectedCustomers != null)
            {
                foreach (WeldeLio.Data.CustomerList customer in selectedCustomers)
                    lbCustomers.Items.Add(customer.ListValue);
            }
            bool any = lbCustomers.Items.Count > 0;
            lbInfo.Text = any ? "Wydruki dla klientów zaznaczonych na liście klientów:" : Resources.ReportsSelectedCustomersChoose;
            btCustomerReport.Enabled = any;
            btLabels.Enabled = any;
        }

        private List<Data.Customer> GetCustomers()
        {
            List<Data.Customer> customers = new List<Data.Customer>();
            foreach (WeldeLio.Data.CustomerList item in selectedCustomers)
            {
                // Customers that are no longer found are skipped, so a print may cover fewer
                // customers than the list shows.
                Data.Customer customer = Data.Customer.Find(item.Id);
                if (customer != null)
                    customers.Add(customer);
            }
            return customers;
        }

        private void btCustomerReport_Click(object sender, EventArgs e)
        {
            string xml = new CustomerReport().FindSelectedToXml(GetCustomers().ToArray());
            ReportView rv = new ReportView();
            rv.Display(xml, "CustomersReport.xml", "CustomerReport.xsl");
            rv.Show(this);
        }

        private void btLabels_Click(object sender, EventArgs e)
        {
            // Because the main address is chosen, Refresh never reads the address type argument.
            BusinessCards2Columns labels = new BusinessCards2Columns(GetCustomers(), true, -1);
            TelerikReportShow view = new TelerikReportShow();
            // The report is attached, filled by Refresh and only then re-rendered by the viewer,
            // so the viewer shows the freshly read labels.
            view.Viever.Report = labels;
            labels.Refresh();
            view.Viever.RefreshReport();
            view.ShowDialog();
        }
    }
}
