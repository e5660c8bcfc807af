/*
 * Hosts a customer import button that opens an ImportWizard set to ImportType.Customer as a modal
 * dialog, blocking until it closes.
 */
using System;
using System.Windows.Forms;

namespace WeldeLio.AppModules.Settings.CsvImport
{
    public partial class InteligentImport : UserControl
    {
        public InteligentImport()
        {
            InitializeComponent();
        }

        private void btCustomersImport_Click(object sender, EventArgs e)
        {
            ImportWizard iw = new ImportWizard(ImportType.Customer);
            iw.ShowDialog();
        }
    }

}
