/*
 * Reads the Outlook default Contacts folder, narrowed to contact items, into a DataTable bound to
 * the grid with every row pre-checked. On the button click it walks the same stored item
 * collection again and, for each contact whose grid row is still checked, creates a customer with
 * its category, addresses and telephones through the data classes. The Outlook objects live in
 * fields between load and click. If loading fails before the items are fetched, oContactItems
 * stays null and the click returns at once. Each contact is imported inside its own try, so one
 * failure is logged and the loop goes on.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WeldeLio.Data;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace WeldeLio.AppModules.Settings.OutlookImport
{
    public partial class OutlookImport : Form
    {
        /// <summary>
        /// These four are set in order in OutlookImport_Load, each from the one before; only
        /// oContactItems is used later, by bImport_Click.
        /// </summary>
        Outlook.Application oApp;
        Outlook.NameSpace oNS;
        Outlook.MAPIFolder oContactsFolder;
        Outlook.Items oContactItems;

        public OutlookImport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Outlook Restrict filter that keeps only items whose MessageClass equals IPM.Contact, so
        /// the foreach loops can cast each item to ContactItem.
        /// </summary>
        private string filter = "[MessageClass] = \"IPM.Contact\"";
        private void OutlookImport_Load(object sender, EventArgs e)
        {
            try 
            {
                oApp = new Outlook.Application();
                oNS = oApp.GetNamespace("MAPI");
                oContactsFolder = oNS.GetDefaultFolder(Outlook.OlDefaultFolders.olFolderContacts);
                oContactItems = oContactsFolder.Items.Restrict(filter);
                // The columns are untyped, so they hold text: the true written to SelectCol is
                // stored as "True", which is why CustomerSelected compares with the string "True".
                // The column names match the DataPropertyName of the designer's grid columns.
                DataTable dt = new DataTable();
                dt.Columns.Add("EntryID");
                dt.Columns.Add("SelectCol");
                dt.Columns.Add("Imie");
                dt.Columns.Add("Nazwisko");
                foreach (Outlook.ContactItem oContactItem in oContactItems)
                {
                    DataRow dr = dt.NewRow();
                    // Every contact starts checked, so pressing the button without changes imports
                    // them all.
                    dr["SelectCol"] = true;
                    dr["EntryID"] = oContactItem.EntryID;
                    dr["Imie"] = oContactItem.FirstName;
                    dr["Nazwisko"] = oContactItem.LastName;
                    dt.Rows.Add(dr);
                }
                dataGridView1.DataSource = dt;
                // Only a warning: nothing here or in the import limits the number of contacts.
                if (!WeldeLioMain.IsAgentLicenceFilled)
                {
                    MessageBox.Show(
                        "Uwaga!  W wersji bezpłatnej " +
                        "nie możesz mieć więcej niż 50 klientów. Jeżeli zaimportujesz " +
                        "więcej niż 50 klientów, program będzie wymagał wpisania klucza licencyjnego");
                }
            }
            catch (Exception ex)
            {
                // Any exception in the try, from connecting, enumerating or binding, ends up here,
                // and the grid may stay empty or unbound.
                MessageBox.Show("Wystąpił błąd podczas próby połączenia z Microsoft Outlook. " + 
                "Sprawdź czy Microsoft Outlook jest prawidłowo zainstalowany, lub skontaktuj się z nami");
                Logging.Error("Outlook connection error", ex);
            }
        }

        /// <summary>
        /// Scans all grid rows for the one whose hidden EntryId cell equals the given EntryID and
        /// returns true only if that row's SelectCol text is "True". It is called once per contact,
        /// so the import does contacts × rows comparisons.
        /// </summary>
        private bool CustomerSelected(string EntryID)
        {
            foreach(DataGridViewRow drow in dataGridView1.Rows)
            {
                if (drow.Cells["EntryId"].Value.Equals(EntryID) && drow.Cells["SelectCol"].Value.Equals("True"))
                    return true;
            }
            return false;
        }

        private void bImport_Click(object sender, EventArgs e)
        {
            // Counts only contacts whose whole try block finished.
            int nrImportedCustomers = 0;
            if (oContactItems == null)
                return;
            // Iterates the Outlook collection again rather than the grid. A contact with no
            // matching row makes CustomerSelected return false, so it is skipped.
            foreach (Outlook.ContactItem oContactItem in oContactItems)
            {
                if(CustomerSelected(oContactItem.EntryID))
                {
                    try 
                    {
                        // The -1 ids are set before Create; after Create the code reads
                        // customer.Id as the key for the addresses and telephones below.
                        Data.Customer customer = new Data.Customer();
                        customer.Id = -1;
                        customer.FirstName = oContactItem.FirstName;
                        customer.LastName = oContactItem.LastName;
                        customer.Email = oContactItem.Email1Address;
                        customer.WWW = oContactItem.WebPage;
                        DateTime dtemp = oContactItem.Birthday;
                        // A birthday dated in the current year or later leaves BirthDate unset; an
                        // earlier year is copied.
                        if (oContactItem.Birthday.Year < DateTime.Now.Year)
                            customer.BirthDate = oContactItem.Birthday;
                        customer.Pesel = "";
                        customer.Occupation = "";
                        customer.Male = true;
                        customer.Nip = "";
                        customer.AddressId = -1;
                        customer.MainAddressId = -1;
                        // Looked up for every contact: in an empty table the first import creates
                        // a white, visible "Klienci" category, and later contacts find it and use
                        // it as element 0.
                        Data.Categories[] categoryArray = Data.Categories.FindAll();
                        if (categoryArray.Length == 0)
                        {
                            Data.Categories category = new Data.Categories();
                            category.Name = "Klienci";
                            category.Id = -1;
                            category.Visible = 1;
                            category.ColorR = Color.White.R;
                            category.ColorG = Color.White.G;
                            category.ColorB = Color.White.B;
                            category.Create();
                            customer.CategoryId = category.Id;
                        }
                        else
                        {
                            customer.CategoryId = categoryArray[0].Id;
                        }
                        customer.Description = oContactItem.Body;
                        customer.Create();
                        // An address is imported only when its full text is longer than 4
                        // characters. CreateAddressType runs on every import and
                        // FindByName(...)[0] takes the first type with that name. Each of the
                        // three blocks overwrites MainAddressId and AddressId and saves, so when
                        // business, home and mailing addresses all exist, the mailing one ends up
                        // as main.
                        if (oContactItem.BusinessAddress != null && oContactItem.BusinessAddress.Length > 4)
                        {
                            AddressType.CreateAddressType("praca");
                            Data.Address address = new Address();
                            address.AddressTypeId = AddressType.FindByName("praca")[0].Id;
                            address.City = oContactItem.BusinessAddressCity;
                            address.Street = oContactItem.BusinessAddressStreet;
                            address.State = oContactItem.BusinessAddressState;
                            address.ZipCode = oContactItem.BusinessAddressPostalCode;
                            address.CustomerId = customer.Id;
                            address.Create();
                            customer.MainAddressId = address.Id;
                            customer.AddressId = address.Id;
                            customer.Save();
                        }
                        if (oContactItem.HomeAddress != null && oContactItem.HomeAddress.Length > 4)
                        {
                            AddressType.CreateAddressType("dom");
                            Data.Address address = new Address();
                            address.AddressTypeId = AddressType.FindByName("dom")[0].Id;
                            address.City = oContactItem.HomeAddressCity;
                            address.Street = oContactItem.HomeAddressStreet;
                            address.State = oContactItem.HomeAddressState;
                            address.ZipCode = oContactItem.HomeAddressPostalCode;
                            address.CustomerId = customer.Id;
                            address.Create();
                            customer.MainAddressId = address.Id;
                            customer.AddressId = address.Id;
                            customer.Save();
                        }
                        if (oContactItem.MailingAddress != null && oContactItem.MailingAddress.Length > 4)
                        {
                            AddressType.CreateAddressType("kontaktowy");
                            Data.Address address = new Address();
                            address.AddressTypeId = AddressType.FindByName("kontaktowy")[0].Id;
                            address.City = oContactItem.MailingAddressCity;
                            address.Street = oContactItem.MailingAddressStreet;
                            address.State = oContactItem.MailingAddressState;
                            address.ZipCode = oContactItem.MailingAddressPostalCode;
                            address.CustomerId = customer.Id;
                            address.Create();
                            customer.MainAddressId = address.Id;
                            customer.AddressId = address.Id;
                            customer.Save();
                        }
                        // Telephones need more than 3 characters. Like the addresses, each block
                        // overwrites TelephoneId and saves, so primary wins over mobile, and
                        // mobile over business.
                        if(oContactItem.BusinessTelephoneNumber != null && oContactItem.BusinessTelephoneNumber.Length>3)
                        {
                            Data.Telephone telephone = new Telephone();
                            telephone.CustomerId = customer.Id;
                            telephone.Number = oContactItem.BusinessTelephoneNumber;
                            telephone.Type = "praca";
                            telephone.Create();
                            customer.TelephoneId = telephone.Id;
                            customer.Save();
                        }
                        if (oContactItem.MobileTelephoneNumber != null && oContactItem.MobileTelephoneNumber.Length > 3)
                        {
                            Data.Telephone telephone = new Telephone();
                            telephone.CustomerId = customer.Id;
                            telephone.Number = oContactItem.MobileTelephoneNumber;
                            telephone.Type = "komórka";
                            telephone.Create();
                            customer.TelephoneId = telephone.Id;
                            customer.Save();
                        }
                        if (oContactItem.PrimaryTelephoneNumber != null && oContactItem.PrimaryTelephoneNumber.Length > 3)
                        {
                            Data.Telephone telephone = new Telephone();
                            telephone.CustomerId = customer.Id;
                            telephone.Number = oContactItem.PrimaryTelephoneNumber;
                            telephone.Type = "główny";
                            telephone.Create();
                            customer.TelephoneId = telephone.Id;
                            customer.Save();
                        }
                        // Reached only after every Create and Save above succeeded.
                        nrImportedCustomers++;
                     }
                    catch(Exception ex) 
                    {
                        // A customer already written by customer.Create() before the exception
                        // remains in the data, but it is not counted.
                        MessageBox.Show(string.Format("Nie udało się zaimportować klienta {0} {1}", oContactItem.FirstName, oContactItem.LastName));
                        Logging.Error("Outlook customer import error", ex);
                    }

                }
            }
            // Reports nrImportedCustomers even when some contacts failed, then closes the form.
            MessageBox.Show(string.Format("Import został zakończony prawidłowo. Zaimportowano {0} kontaktów", nrImportedCustomers));
            this.Close();
        }

    }
}
