/*
 * Edits one customer address in one of three modes chosen by the constructor. The ListView
 * constructor fills the fields from the first row and turns the default button into a save button
 * that hands the typed values back through defAdres. The CustomerData constructor creates a new
 * address, and the Address constructor edits an existing one. For those two modes, SaveAddress
 * either creates a record and makes it the customer's main address, or saves the existing one.
 * Completing the postal code fills the city from a PostCity lookup.
 */
using System;
using System.Windows.Forms;
using WeldeLio.Data;
using SMcMaster;

namespace WeldeLio
{
    public partial class NewAddress : Form
    {
        /// <summary>
        /// Can be null; btAddressSave_Click then saves customerData first and reloads the customer
        /// by customerData.UserId.
        /// </summary>
        public Customer customer;
        CustomerData customerData;

        /// <summary>
        /// Jeżeli True Address jest nowy
        /// </summary>
        bool Fresh;
        /// <summary>
        /// Set true only by the ListView constructor; it switches btAddressDefault_Click from
        /// changing the main address to building defAdres.
        /// </summary>
        bool insurance;
        /// <summary>
        /// Replaced only by the edit constructor; in the other modes it stays a blank Address.
        /// </summary>
        Address address = new Address();
        /// <summary>
        /// Returned by defAdres; it stays empty when the ListView had no rows and the default
        /// button was never clicked.
        /// </summary>
        ListViewItem adres = new ListViewItem();

        public NewAddress(ListView lvAddress)
        {
            InitializeComponent();

            TabOrderManager tom = new TabOrderManager(this);

            tom.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);

            LoadStates();

            // Only the first row is read. Subitems 0 to 3 hold street, postal code, city and
            // state, the same order btAddressDefault_Click writes back.
            if (lvAddress.Items.Count != 0)
            {
                tbStreet.Text = lvAddress.Items[0].SubItems[0].Text;
                tbPostalCode.Text = lvAddress.Items[0].SubItems[1].Text;
                // The city is set after the postal code, so the row's city replaces any name that
                // the postal-code TextChanged lookup just wrote.
                tbCity.Text = lvAddress.Items[0].SubItems[2].Text;
                cbState.Text = lvAddress.Items[0].SubItems[3].Text;
                this.adres = lvAddress.Items[0];
            }
            rodzajAdresu.Visible = false;
            btAddressSave.Visible = false;
            cbAddressType.Visible = false;
            // In this mode the default button acts as save; insurance makes its handler build
            // defAdres instead of updating a customer.
            btAddressDefault.Enabled = true;
            btAddressDefault.Text = "Zapisz";
            btAddressDelete.Visible = false;
            btAddressType.Visible = false;
            this.insurance = true;
        }

        public NewAddress(CustomerData cd, Customer user)
        {
            InitializeComponent();
            TabOrderManager tom = new TabOrderManager(this);

            tom.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);

            btAddressDelete.Enabled = false;
            // Fresh makes SaveAddress call Create and then make the new address the customer's
            // main address.
            Fresh = true;
            customerData = cd;
            customer = user;
            BindNew();
        }

        public NewAddress(Address address, CustomerData cd, Customer user)
        {
            InitializeComponent();
            this.address = address;
            customerData = cd;
            customer = user;

            // The default button stays disabled when this address is already the customer's main
            // address.
            if (customer.MainAddressId != address.Id)
                btAddressDefault.Enabled = true;
            Bind();
        }

        public string Title
        {
            set { this.Text = value; }
        }

        void BindNew()
        {
            LoadStates();
            LoadCustomerAddressType();
        }

        void Bind()
        {
            BindNew();

            tbStreet.Text = address.Street;
            tbPostalCode.Text = address.ZipCode;
            // As in the ListView constructor, the city follows the postal code so the stored city
            // wins over the lookup result.
            tbCity.Text = address.City;
            cbState.Text = address.State;

            // -1 means no type; the combo then keeps whatever selection the data binding gave it.
            if (address.AddressTypeId != -1)
            {
                AddressType at = AddressType.Find(address.AddressTypeId);
                if (at != null)
                {
                    // ValueMember is set only here, so SelectedValue can match AddressTypeId
                    // against each item's Id.
                    cbAddressType.ValueMember = "Id";
                    cbAddressType.SelectedValue = address.AddressTypeId;
                }
            }
        }

        void LoadCustomerAddressType()
        {
            // Rebinding reloads the list, so types edited in the dialog from btAddressType_Click
            // appear afterwards.
            cbAddressType.DataSource = AddressType.FindAll();
            cbAddressType.DisplayMember = "Name";
        }

        void LoadStates()
        {
            // Clearing first keeps repeated calls from duplicating entries; cbState is Sorted, so
            // the add order does not decide the display order.
            cbState.Items.Clear();
            cbState.Items.Add("Dolnośląskie");
            cbState.Items.Add("Kujawsko-Pomorskie");
            cbState.Items.Add("Lubuskie");
            cbState.Items.Add("Łódzkie");
            cbState.Items.Add("Lubelskie");
            cbState.Items.Add("Mazowieckie");
            cbState.Items.Add("Małopolskie");
            cbState.Items.Add("Opolskie");
            cbState.Items.Add("Podlaskie");
            cbState.Items.Add("Podkarpackie");
            cbState.Items.Add("Pomorskie");
            cbState.Items.Add("Śląskie");
            cbState.Items.Add("Świetokrzyskie");
            cbState.Items.Add("Warmińsko-Mazurskie");
            cbState.Items.Add("Wielkopolskie");
            cbState.Items.Add("Zachodniopomorskie");
        }

        private void tbPostalCode_TextChanged(object sender, EventArgs e)
        {
            // Looked up only once every digit of the mask 00-000 is entered, e.g. "12-345".
            if (tbPostalCode.MaskCompleted)
                SetCityName(tbPostalCode.Text);
        }

        void SetCityName(string postCode)
        {
            // Only the first match is used; when there is none, the city text is left as it was.
            PostCity[] pc = PostCity.FindByPostNumber(postCode);
            if (pc.Length > 0)
                tbCity.Text = pc[0].CityName;
        }

        private void btAddressType_Click(object sender, EventArgs e)
        {
            new CustomerAddressTypeList().ShowDialog();
            LoadCustomerAddressType();
        }

        void SaveAddress()
        {
            try
            {
                // Nothing is saved unless an address type is selected.
                if (cbAddressType.SelectedItem != null)
                {
                    Address adr = new Address();

                    adr.State = "";
                    adr.Street = "";
                    adr.ZipCode = "";
                    adr.City = "";
                    
                    // The edit path copies the existing Id; if Save throws, Update is tried with
                    // the same values.
                    if (!Fresh)
                    {
                        adr.Id = address.Id;
                        adr.Street = tbStreet.Text;
                        adr.City = tbCity.Text;
                        adr.ZipCode = tbPostalCode.Text;
                        adr.AddressTypeId = ((AddressType)cbAddressType.SelectedItem).Id;
                        adr.State = cbState.Text;
                        adr.CustomerId = customer.Id;

                        try
                        {
                            adr.Save();
                        }
                        catch
                        {
                            adr.Update();
                        }
                    }
                    else
                    {
                        adr.Street = tbStreet.Text;
                        adr.City = tbCity.Text;
                        adr.ZipCode = tbPostalCode.Text;
                        adr.CustomerId = customer.Id;
                        adr.State = cbState.Text;
                        adr.AddressTypeId = ((AddressType)cbAddressType.SelectedItem).Id;
                        adr.Create();
                        // Each newly created address immediately becomes the customer's AddressId
                        // and MainAddressId.
                        this.SetupAsDefault(adr);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; the click handler still closes the form afterwards.
                Logging.Error("Save customer address error", ex);
            }
        }

        private void btAddressSave_Click(object sender, EventArgs e)
        {
            Logging.Debug("[customerdata] Saving address for '" + this.customer + "'");
            
            // With no customer yet, the user must agree to save customer data first; answering No
            // leaves the form open with nothing saved.
            if (this.customer == null)
            {
                if (MessageBox.Show(Properties.Resources.CustomerDataSaveFirstConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    customerData.SaveCustomerData();
                    this.customer = Customer.Find(customerData.UserId);
                    this.SaveAddress();
                    this.Close();
                }
            }
            else
            {
                SaveAddress();
                this.Close();
            }
        }

        public ListViewItem defAdres
        {
            get { return adres; }
        }

        private void btAddressDelete_Click(object sender, EventArgs e)
        {
            // The delete button is disabled for new addresses and hidden in ListView mode, so this
            // acts on an edited address.
            if ((address != null) && (MessageBox.Show("Czy napewno usunąć ten adres?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes))
            {
                address.Delete();
                customerData.Message("Adres został usunięty");
                this.Close();
            }
        }

        void SetupAsDefault(Address addr)
        {
            this.customer.AddressId = addr.Id;
            this.customer.MainAddressId = addr.Id;
            // Both ids are set before a single Update call.
            this.customer.Update();
        }

        private void btAddressDefault_Click(object sender, EventArgs e)
        {
            // Outside ListView mode this makes the edited address the main one and disables the
            // button, matching the constructor rule.
            if (!insurance) {
                this.SetupAsDefault(address);
                this.btAddressDefault.Enabled = false;
            }
            else {
                // The order must match the subitems read by the ListView constructor: street,
                // postal code, city, state.
                string[] addres = { 
                                    tbStreet.Text,
                                    tbPostalCode.Text,
                                    tbCity.Text,
                                    cbState.Text
                                  };
                this.adres = new ListViewItem(addres);
                this.Close();
            }
        }

        private void btAddressLeave_Click(object sender, EventArgs e)
        {
            // Nothing is saved, and defAdres keeps its earlier value.
            this.Close();
        }
    }
}
