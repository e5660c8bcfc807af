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

        public bool SelectedCustomers
        {
            get { return rbSelected.Checked; }
        }

        public bool MainAddress
        {
            get { return rbMainAddress.Checked; }
        }

        /// <summary>
        /// Id of the chosen address type (-1 when there is none).
        /// </summary>
        public int AddressType
        {
            get
            {
                Data.AddressType type = (Data.AddressType)cbAddressType.SelectedItem;
                return type == null ? -1 : type.Id;
            }
        }

        private void rbAddressType_CheckedChanged(object sender, EventArgs e)
        {
            cbAddressType.Enabled = rbAddressType.Checked;
        }
    }
}
