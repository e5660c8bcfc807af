using System;

namespace WeldeLio.AppModules.CustomerList
{
    /// <summary>
    /// The window of the customer list print: the list's report (filled by NewCustomerReport on
    /// repViewer) is shown when the window loads.
    /// </summary>
    public partial class CustomerReportShow : Possible.UI.Forms.Form
    {
        public CustomerReportShow()
        {
            InitializeComponent();
        }

        private void CustomerReportShow_Load(object sender, EventArgs e)
        {
            repViewer.RefreshReport();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
