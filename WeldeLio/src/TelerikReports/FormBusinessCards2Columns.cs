using System;

namespace WeldeLio.TelerikReports
{
    /// <summary>
    /// Options of the address labels print: whose labels (the ticked customers or all of the
    /// list) and which address (the main one or the address of a chosen type).
    /// </summary>
    public partial class FormBusinessCards2Columns : Possible.UI.Forms.Form
    {
        public FormBusinessCards2Columns()
        {
            InitializeComponent();
            cbAddressType.DataSource = Data.AddressType.FindAll();
            cbAddressType.DisplayMember = "Name";
        }

        private bool selectedCustomers = true;
        private bool mainAddress = true;
        private int addressType = -1;

        public bool SelectedCustomers
        {
            get { return selectedCustomers; }
        }

        public bool MainAddress
        {
            get { return mainAddress; }
        }

        /// <summary>
        /// Id of the chosen address type (-1 when there is none).
        /// </summary>
        public int AddressType
        {
            get { return addressType; }
        }

        /// <summary>
        /// The choices are kept when the window closes, since the caller reads them after Close.
        /// </summary>
        private void FormBusinessCards2Columns_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            selectedCustomers = rbSelected.Checked;
            mainAddress = rbMainAddress.Checked;
            Data.AddressType type = (Data.AddressType)cbAddressType.SelectedItem;
            addressType = type == null ? -1 : type.Id;
        }

        private void rbAddressType_CheckedChanged(object sender, EventArgs e)
        {
            cbAddressType.Enabled = rbAddressType.Checked;
        }
    }
}
