/*
 * Lets the user load a CSV file into a grid of CSVCustomer objects and then write those rows to
 * the database as customers, addresses, phones and policies. The read-file handler parses the file
 * with the LumenWorks CsvReader, using the separator chosen in the combo box, and fills string
 * properties by column position. It then binds the resulting ArrayList to the grid. The import
 * handler copies the grid into a static field and starts a shared static BackgroundWorker, whose
 * DoWork method handles every row and reports progress once per row. When the worker completes, a
 * results dialog lists the rows that failed.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using WeldeLio.AppModules.Settings.CsvImport;
using WeldeLio.Data;
using LumenWorks.Framework.IO.Csv;
using Nullables;

namespace WeldeLio
{
    /// <summary>
    /// User control that reads a CSV file into a grid of CSVCustomer rows and then imports those
    /// rows into the database on a background worker.
    /// </summary>
    public class CsvImport : Possible.UI.Forms.PossibleUserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Grid that shows the parsed customers; importThread later walks its Rows and reads each
        /// row's bound CSVCustomer back through DataBoundItem.
        /// </summary>
        public System.Windows.Forms.DataGridView dgvCustomers;
        private Possible.UI.Forms.Button btReadFile;
        /// <summary>
        /// Its FileName is read only after ShowDialog has returned OK.
        /// </summary>
        public System.Windows.Forms.OpenFileDialog openFileDialog;
        /// <summary>
        /// Each grid column binds by DataPropertyName to the bound item's property of the same
        /// name, so renaming a CSVCustomer property breaks that column's binding.
        /// </summary>
        public System.Windows.Forms.DataGridViewTextBoxColumn FirstName;
        public System.Windows.Forms.DataGridViewTextBoxColumn LastName;
        public System.Windows.Forms.DataGridViewTextBoxColumn Pesel;
        public System.Windows.Forms.DataGridViewTextBoxColumn PolicyNumber;
        public System.Windows.Forms.DataGridViewTextBoxColumn BirthDate;
        public System.Windows.Forms.DataGridViewTextBoxColumn HomePhone;
        public System.Windows.Forms.DataGridViewTextBoxColumn WorkPhone;
        public System.Windows.Forms.DataGridViewTextBoxColumn CellPhone;
        public System.Windows.Forms.DataGridViewTextBoxColumn Fax;
        public System.Windows.Forms.DataGridViewTextBoxColumn Email;
        public System.Windows.Forms.DataGridViewTextBoxColumn Street;
        public System.Windows.Forms.DataGridViewTextBoxColumn PostCode;
        public System.Windows.Forms.DataGridViewTextBoxColumn City;
        public System.Windows.Forms.DataGridViewTextBoxColumn MainContract;
        public System.Windows.Forms.DataGridViewTextBoxColumn PolicyStartDate;
        public System.Windows.Forms.DataGridViewTextBoxColumn Payment;
        public System.Windows.Forms.DataGridViewTextBoxColumn PaymentHeight;
        public System.Windows.Forms.DataGridViewTextBoxColumn CollectionType;
        /// <summary>
        /// Starts the background import of the rows currently in the grid.
        /// </summary>
        private Possible.UI.Forms.Button BImport;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.PictureBox pbIcon;
        private Possible.UI.Forms.Label label2;
        /// <summary>
        /// Shows import progress; BImport_Click sets Maximum to the row count plus one before each
        /// run.
        /// </summary>
        private Possible.UI.Forms.ProgressBar pBar;
        private Possible.UI.Forms.Label lImportInfo;
        /// <summary>
        /// Editable combo box whose text GetSeparator reads at file-load time, so the separator
        /// must be chosen before the file is read.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSeparator;

        /// <summary>
        /// Builds the designer controls; the grid stays empty until a file is loaded.
        /// </summary>
        public CsvImport()
        {
            InitializeComponent();
            // The progress bar and the wait message stay hidden until an import starts.
            pBar.Visible = false;
            lImportInfo.Visible = false;
        }

        public WeldeLioMain MainParent;
        /// <summary>
        /// Holds the CSVCustomer objects of the last file read and is the grid's data source, so
        /// grid edits change these objects directly.
        /// </summary>
        public ArrayList customersList;

        /// <summary>
        /// Disposes the designer components container when disposing, then lets the base control
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer code that lays out the controls and adds 18 text columns to the grid. It also
        /// wires btReadFile to button2_Click, BImport to BImport_Click and Paint to
        /// CsvImport_Paint.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvCustomers = new System.Windows.Forms.DataGridView();
            this.FirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pesel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PolicyNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BirthDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HomePhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WorkPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CellPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Street = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PostCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.City = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MainContract = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PolicyStartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Payment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PaymentHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CollectionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btReadFile = new Possible.UI.Forms.Button();
            this.pbIcon = new Possible.UI.Forms.PictureBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.label2 = new Possible.UI.Forms.Label();
            this.BImport = new Possible.UI.Forms.Button();
            this.pBar = new Possible.UI.Forms.ProgressBar();
            this.lImportInfo = new Possible.UI.Forms.Label();
            this.cbSeparator = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCustomers
            // 
            this.dgvCustomers.ColumnHeadersHeight = 20;
            this.dgvCustomers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCustomers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.FirstName,
                this.LastName,
                this.Pesel,
                this.PolicyNumber,
                this.BirthDate,
                this.HomePhone,
                this.WorkPhone,
                this.CellPhone,
                this.Fax,
                this.Email,
                this.Street,
                this.PostCode,
                this.City,
                this.MainContract,
                this.PolicyStartDate,
                this.Payment,
                this.PaymentHeight,
                this.CollectionType});
            this.dgvCustomers.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvCustomers.Location = new System.Drawing.Point(11, 70);
            this.dgvCustomers.Name = "dgvCustomers";
            this.dgvCustomers.RowHeadersWidth = 10;
            this.dgvCustomers.Size = new System.Drawing.Size(565, 183);
            this.dgvCustomers.TabIndex = 2;
            // 
            // FirstName
            // 
            this.FirstName.DataPropertyName = "FirstName";
            this.FirstName.HeaderText = "Imię";
            this.FirstName.Name = "FirstName";
            this.FirstName.Width = 70;
            // 
            // LastName
            // 
            this.LastName.DataPropertyName = "LastName";
            this.LastName.HeaderText = "Nazwisko";
            this.LastName.Name = "LastName";
            this.LastName.Width = 70;
            // 
            // Pesel
            // 
            this.Pesel.DataPropertyName = "Pesel";
            this.Pesel.HeaderText = "Pesel";
            this.Pesel.Name = "Pesel";
            this.Pesel.Width = 70;
            // 
            // PolicyNumber
            // 
            this.PolicyNumber.DataPropertyName = "PolicyNumber";
            this.PolicyNumber.HeaderText = "Numer polisy";
            this.PolicyNumber.Name = "PolicyNumber";
            this.PolicyNumber.Width = 70;
            // 
            // BirthDate
            // 
            this.BirthDate.DataPropertyName = "BirthDate";
            this.BirthDate.HeaderText = "Data urodzenia";
            this.BirthDate.Name = "BirthDate";
            this.BirthDate.Width = 70;
            // 
            // HomePhone
            // 
            this.HomePhone.DataPropertyName = "HomePhone";
            this.HomePhone.HeaderText = "Telefon domowy";
            this.HomePhone.Name = "HomePhone";
            // 
            // WorkPhone
            // 
            this.WorkPhone.DataPropertyName = "WorkPhone";
            this.WorkPhone.HeaderText = "Telefon praca";
            this.WorkPhone.Name = "WorkPhone";
            // 
            // CellPhone
            // 
            this.CellPhone.DataPropertyName = "CellPhone";
            this.CellPhone.HeaderText = "Telefon komórkowy";
            this.CellPhone.Name = "CellPhone";
            // 
            // Fax
            // 
            this.Fax.DataPropertyName = "Fax";
            this.Fax.HeaderText = "Fax";
            this.Fax.Name = "Fax";
            // 
            // Email
            // 
            this.Email.DataPropertyName = "Email";
            this.Email.HeaderText = "Email";
            this.Email.Name = "Email";
            // 
            // Street
            // 
            this.Street.DataPropertyName = "Street";
            this.Street.HeaderText = "Ulica";
            this.Street.Name = "Street";
            // 
            // PostCode
            // 
            this.PostCode.DataPropertyName = "PostCode";
            this.PostCode.HeaderText = "Kod pocztowy";
            this.PostCode.Name = "PostCode";
            // 
            // City
            // 
            this.City.DataPropertyName = "City";
            this.City.HeaderText = "Miasto";
            this.City.Name = "City";
            // 
            // MainContract
            // 
            this.MainContract.DataPropertyName = "MainContract";
            this.MainContract.HeaderText = "Umowa główna";
            this.MainContract.Name = "MainContract";
            // 
            // PolicyStartDate
            // 
            this.PolicyStartDate.DataPropertyName = "PolicyStartDate";
            this.PolicyStartDate.HeaderText = "Data startu polisy";
            this.PolicyStartDate.Name = "PolicyStartDate";
            // 
            // Payment
            // 
            this.Payment.DataPropertyName = "Payment";
            this.Payment.HeaderText = "Składka";
            this.Payment.Name = "Payment";
            // 
            // PaymentHeight
            // 
            this.PaymentHeight.DataPropertyName = "PaymentHeight";
            this.PaymentHeight.HeaderText = "Wysokość SU";
            this.PaymentHeight.Name = "PaymentHeight";
            // 
            // CollectionType
            // 
            this.CollectionType.DataPropertyName = "CollectionType";
            this.CollectionType.HeaderText = "Częstotliwość";
            this.CollectionType.Name = "CollectionType";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Title = "Wybierz plik do zaimportowania";
            // 
            // btReadFile
            // 
            this.btReadFile.Location = new System.Drawing.Point(228, 38);
            this.btReadFile.Name = "btReadFile";
            this.btReadFile.Size = new System.Drawing.Size(116, 23);
            this.btReadFile.Skin = null;
            this.btReadFile.Special = null;
            this.btReadFile.TabIndex = 4;
            this.btReadFile.Text = "Wczytaj plik";
            this.btReadFile.UseSkinning = false;
            this.btReadFile.UseVisualStyleBackColor = true;
            this.btReadFile.Click += new System.EventHandler(this.button2_Click);
            // 
            // pbIcon
            // 
            this.pbIcon.Image = global::WeldeLio.Properties.Resources.contact_new;
            this.pbIcon.Location = new System.Drawing.Point(29, 3);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(36, 35);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIcon.TabIndex = 1;
            this.pbIcon.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(89, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(251, 34);
            this.label1.TabIndex = 0;
            this.label1.Text = "W tym miejscu możesz dokonać importu danych z pliku Csv do programu AgentUbezpieczeniowy";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(52, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Seperator:";
            // 
            // BImport
            // 
            this.BImport.Location = new System.Drawing.Point(240, 288);
            this.BImport.Name = "BImport";
            this.BImport.Size = new System.Drawing.Size(116, 23);
            this.BImport.Skin = null;
            this.BImport.Special = null;
            this.BImport.TabIndex = 7;
            this.BImport.Text = "Importuj klientów";
            this.BImport.UseSkinning = false;
            this.BImport.UseVisualStyleBackColor = true;
            this.BImport.Click += new System.EventHandler(this.BImport_Click);
            // 
            // pBar
            // 
            this.pBar.Location = new System.Drawing.Point(10, 259);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(567, 23);
            this.pBar.Step = 5;
            this.pBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.pBar.TabIndex = 8;
            // 
            // lImportInfo
            // 
            this.lImportInfo.AutoSize = true;
            this.lImportInfo.BackColor = System.Drawing.Color.White;
            this.lImportInfo.Location = new System.Drawing.Point(145, 268);
            this.lImportInfo.Name = "lImportInfo";
            this.lImportInfo.Size = new System.Drawing.Size(297, 13);
            this.lImportInfo.TabIndex = 9;
            this.lImportInfo.Text = "Trwa import klientów, proszę czekać na zakończenie importu.";
            // 
            // cbSeparator
            // 
            this.cbSeparator.FormattingEnabled = true;
            this.cbSeparator.Items.AddRange(new object[] {
                ";",
                "tabulator",
                ",",
                "spacja"});
            this.cbSeparator.Location = new System.Drawing.Point(114, 40);
            this.cbSeparator.Name = "cbSeparator";
            this.cbSeparator.Size = new System.Drawing.Size(76, 21);
            this.cbSeparator.TabIndex = 10;
            this.cbSeparator.Text = ";";
            // 
            // CsvImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbSeparator);
            this.Controls.Add(this.lImportInfo);
            this.Controls.Add(this.pBar);
            this.Controls.Add(this.BImport);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btReadFile);
            this.Controls.Add(this.dgvCustomers);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.label1);
            this.Name = "CsvImport";
            this.Size = new System.Drawing.Size(616, 318);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.CsvImport_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Wczytywanie pliku

        /// <summary>
        /// Handler of the read-file button; nothing happens when the dialog is cancelled, so the
        /// grid keeps whatever it showed before.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog().Equals(DialogResult.OK))
            {
                // A new list is made before the file is opened, so this field is replaced even
                // when opening then fails.
                customersList = new ArrayList();
                // Kept null until the file opens; the null check below relies on that to skip
                // parsing.
                StreamReader reader = null;
                // Only opening the file is guarded here; errors raised later by the CSV reader are
                // not caught in this handler.
                try
                {
                    // The file is decoded as windows-1250 (Central European code page), which
                    // keeps Polish letters in names and addresses.
                    reader = new StreamReader(openFileDialog.FileName, System.Text.Encoding.GetEncoding("windows-1250"));
                }
                catch (Exception ex)
                {
                    // The failure is logged with the exception and also shown to the user without
                    // it.
                    Logging.Error("Nie można otworzyć pliku " + openFileDialog.FileName + ". Sprawdź, czy plik nie jest otwarty w innym programie np. w Excelu: ", ex);
                    MessageBox.Show("Nie można otworzyć pliku " + openFileDialog.FileName + ". Sprawdź, czy plik nie jest otwarty w innym programie np. w Excelu");
                }

                // When the file could not be opened the reader stays null and nothing is parsed.
                if (reader != null)
                {
                    // The reader is created without headers, so the first line of the file is
                    // imported as a customer like any other.
                    using (CsvReader csv =
                        new CsvReader(reader, false, GetSeparator()))
                    {
                        // A record with fewer fields than the first one yields null for the
                        // missing ones instead of throwing; the loop below stores those as "", so
                        // the phone and policy fields read later are never null.
                        csv.MissingFieldAction = MissingFieldAction.ReplaceByNull;
                        // The field count is taken once and used for every record, so fields
                        // beyond it in later lines are ignored.
                        int fieldCount = csv.FieldCount;
                        csv.GetFieldHeaders();

                        // This instance only supplies the type for the property lookup below; each
                        // record gets its own new object.
                        CSVCustomer customer = new CSVCustomer();

                        // The property array is read once and reused for every record. When the
                        // file has more columns than CSVCustomer has properties, indexing past the
                        // array throws inside the try below and those columns are skipped.
                        PropertyInfo[] controlMembers = customer.GetType().GetProperties();
                        // Each record read produces one CSVCustomer; the loop ends when the reader
                        // returns false at end of file.
                        while (csv.ReadNextRecord())
                        {
                            customer = new CSVCustomer();
                            // Column i is written to the i-th property returned by GetProperties,
                            // so the CSV column order has to follow the property order of
                            // CSVCustomer. Only string properties are filled, and a value that
                            // cannot be set is skipped silently, leaving that property at its
                            // default.
                            for (int i = 0; i < fieldCount; ++i)
                            {
                                try
                                {
                                    // The type name is lower-cased, so a String property matches
                                    // "string". A property of any other type, for example Int32 as
                                    // "int32", hits no case and keeps its default.
                                    switch (controlMembers[i].PropertyType.Name.ToLower())
                                    {
                                        case "string":
                                            controlMembers[i].SetValue(customer,csv[i] == null ? "" : csv[i],null);
                                            break;
                                    }
                                }
                                catch (System.Exception)
                                {
                                }
                            }
                            // The object is added even if none of its properties could be set, so
                            // every record becomes one grid row.
                            customersList.Add(customer);
                        }
                        // Binding replaces any earlier data source, so the grid always shows only
                        // the last file read.
                        dgvCustomers.DataSource = customersList;
                    }
                    //Close the stream.
                    reader.Close();
                }
            }
        }
        /// <summary>
        /// Maps the combo box text to a separator character. "tabulator" gives a tab and "spacja" a
        /// space. Any other text gives its first character, so ";" gives ';' and "|x" gives '|'.
        /// Empty text falls back to ','.
        /// </summary>
        private char GetSeparator()
        {
            switch (cbSeparator.Text)
            {
                case "tabulator": return '\t';
                case "spacja": return ' ';
            }
            return cbSeparator.Text.Length > 0 ? cbSeparator.Text[0] : ',';
        }
        #endregion Wczytywanie pliku

        #region Import

        /// <summary>
        /// Static so the static worker method can reach them; BImport_Click copies the grid into
        /// dgCustomers and clears errorList before each run.
        /// </summary>
        private static List<string> errorList = new List<string>();
        /// <summary>
        /// One worker shared by every instance of the control; its IsBusy flag keeps a second
        /// import from starting while one runs.
        /// </summary>
        private static BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Set by BImport_Click just before the worker starts, because the static DoWork method has
        /// no access to the instance grid.
        /// </summary>
        private static DataGridView dgCustomers;
        private static Possible.UI.Forms.ProgressBar progBar;

        /// <summary>
        /// Turns null or empty text into "brak"; text made only of spaces is kept as it is.
        /// </summary>
        private static string CheckNull(string value)
        {
            if (value == null)
                return "brak";
            else if (value.Length == 0)
                return "brak";
            return value;
        }

        /// <summary>
        /// DoWork handler that imports every grid row in turn. Each row runs inside its own try, so
        /// a failing row is logged and listed but does not stop the rows after it. The counter i is
        /// the 1-based row number and is reported after each row, whether it succeeded or failed.
        /// </summary>
        private static void importThread(object sender, DoWorkEventArgs e)
        {
            // Initialised so that the catch block has an object whose names it can read even
            // before the first row is cast.
            CSVCustomer customer = new CSVCustomer();
            int i = 0;
            foreach (DataGridViewRow row in dgCustomers.Rows)
                {
                    i++;
                    try
                    {
                        // The bound item is the same CSVCustomer object from customersList, so
                        // edits made in the grid before importing are what gets saved.
                        customer = (CSVCustomer)row.DataBoundItem;
                        // Starts as a new customer and is replaced by the first match when the
                        // lookup finds one.
                        Customer cust = new Customer();
                        // An empty PESEL is turned into "" so that it can be passed to the lookup.
                        if (customer.Pesel == null) customer.Pesel = "";
                        // A customer counts as existing when last name, first name and PESEL all
                        // match, and then no customer, address or phones are created. The policy
                        // below is still added to the matched customer.
                        Customer[] found = Customer.FindAllByNameSurnamePesel(customer.LastName, customer.FirstName, customer.Pesel);
                        // The retry uses the "brak" form of empty values, because customers
                        // created here store empty names and PESEL as "brak". For example, a row
                        // with an empty PESEL misses on "" but matches a customer imported earlier
                        // with PESEL "brak".
                        if (found.Length == 0)
                            found = Customer.FindAllByNameSurnamePesel(CheckNull(customer.LastName), CheckNull(customer.FirstName), CheckNull(customer.Pesel));
                        if (found.Length == 0)
                        {

                            // Every new record in this method gets Id -1 before Create, and its Id
                            // is read back after Create to link the next records to it.
                            cust.Id = -1;
                            cust.FirstName = CheckNull(customer.FirstName);
                            cust.LastName = CheckNull(customer.LastName);
                            cust.Pesel = CheckNull(customer.Pesel);
                            try
                            {
                                // A birth date that cannot be parsed is stored as DBNull.
                                cust.BirthDate = NullableDateTime.Parse(customer.BirthDate);
                            }
                            catch
                            {
                                cust.BirthDate = System.DBNull.Value;
                            }
                            // The e-mail is kept only when its trimmed form contains "@" and is
                            // longer than 3 characters: "a@b" is dropped and "a@bc" is kept.
                            if (customer.Email != null && customer.Email.Trim().Contains("@") && customer.Email.Trim().Length > 3) cust.Email = CheckNull(customer.Email.Trim());
                            // Fields that the CSV does not supply are filled with empty or default
                            // values.
                            cust.Occupation = "";
                            cust.Male = false;
                            cust.Nip = "";
                            // Both address links stay -1 until the address below has been created;
                            // they are set afterwards and stored by Save.
                            cust.AddressId = -1;
                            cust.MainAddressId = -1;
                            // New customers go to the first existing category; only when there is
                            // none is a white "Klienci" category created.
                            Categories[] categories = Categories.FindAll();
                            if (categories.Length == 0)
                            {
                                Categories category = new Categories();
                                category.Name = "Klienci";
                                category.Id = -1;
                                category.Visible = 1;
                                category.ColorR = System.Drawing.Color.White.R;
                                category.ColorG = System.Drawing.Color.White.G;
                                category.ColorB = System.Drawing.Color.White.B;
                                category.Create();
                                cust.CategoryId = category.Id;
                            }
                            else
                            {
                                cust.CategoryId = categories[0].Id;
                            }
                            // The customer is created first because the address and phones need
                            // its Id; the address and phone Ids are written back by Save further
                            // down.
                            cust.Create();

                            // The address fields go through CheckNull, so empty values are stored
                            // as "brak".
                            Address address = new Address();
                            address.City = CheckNull(customer.City);
                            address.Street = CheckNull(customer.Street);
                            address.ZipCode = CheckNull(customer.PostCode);
                            AddressType[] addressTypes = AddressType.FindAll();
                            if (addressTypes.Length == 0)
                            {
                                AddressType newAddressType = new AddressType();
                                newAddressType.Name = "Zameldowania";
                                newAddressType.Id = -1;
                                newAddressType.Create();
                                address.AddressTypeId = newAddressType.Id;
                            }
                            else
                            {
                                address.AddressTypeId = addressTypes[0].Id;
                            }
                            // The address type is looked up again and the first one taken,
                            // replacing the value set by the branch above. That branch ensures the
                            // list is no longer empty, so the index is valid.
                            address.AddressTypeId = AddressType.FindAll()[0].Id;
                            // Links the address to the customer, whose Id exists only after
                            // cust.Create above.
                            address.CustomerId = cust.Id;
                            address.Create();

                            cust.AddressId = address.Id;
                            cust.MainAddressId = address.Id;

                            // One Telephone object serves every number: Id is reset to -1 before
                            // each Create. TelephoneId only ever refers to the home phone.
                            Telephone tel = new Telephone();
                            tel.CustomerId = cust.Id;
                            // A number is saved only when its trimmed length is greater than 3.
                            if (customer.HomePhone.Trim().Length > 3)
                            {
                                // The length test uses the trimmed number, but the stored number
                                // is the untrimmed text. So " 1234 " passes and is saved with its
                                // spaces, while "123" is skipped.
                                tel.Number = CheckNull(customer.HomePhone);
                                tel.Type = "Domowy";
                                tel.CustomerId = cust.Id;
                                tel.Id = -1;
                                tel.Create();
                                // Only the home phone is recorded on the customer; the other
                                // numbers are linked only through their CustomerId.
                                cust.TelephoneId = tel.Id;
                            }

                            // The work, cell and fax numbers follow the same length rule, each
                            // with its own type name.
                            if (customer.WorkPhone.Trim().Length > 3)
                            {
                                tel.Number = CheckNull(customer.WorkPhone);
                                tel.Type = "Praca";
                                tel.Id = -1;
                                tel.Create();
                            }

                            if (customer.CellPhone.Trim().Length > 3)
                            {
                                tel.Number = CheckNull(customer.CellPhone);
                                tel.Type = "Komórkowy";
                                tel.Id = -1;
                                tel.Create();
                            }

                            if (customer.Fax.Trim().Length > 3)
                            {
                                tel.Number = CheckNull(customer.Fax);
                                tel.Type = "Fax";
                                tel.Id = -1;
                                tel.Create();
                            }

                            // Stores the address and phone links that were set after the
                            // customer's Create.
                            cust.Save();
                        }
                        else
                        {
                            // When several customers match, the first one returned is used.
                            cust = found[0];
                        }

                        // A policy is created only when the row has a policy number.
                        if (customer.PolicyNumber.Length > 0)
                        {
                            Policy policy = new Policy();
                            // The policy number is stored as it is, without CheckNull.
                            policy.PolicyNumber = customer.PolicyNumber;
                            try
                            {
                                // A start date that cannot be parsed falls back to the current
                                // time.
                                policy.StartDate = DateTime.Parse(customer.PolicyStartDate);
                            }
                            catch
                            {
                                policy.StartDate = DateTime.Now;
                            }

                            // The main contract is looked up by name and created when not found,
                            // so later rows with the same name share it.
                            Data.ContractDictionary cd = Data.ContractDictionary.FindByName(customer.MainContract);
                            if (cd == null)
                            {
                                cd = new Data.ContractDictionary();
                                cd.Name = CheckNull(customer.MainContract);
                                cd.Id = -1;
                                cd.Type = 'G';
                                cd.SecondType = 0;
                                cd.Create();
                            }

                            // Each policy gets its own new contract, linked to the shared
                            // dictionary entry through its Id and named after the policy number.
                            Data.Contract contract = new Data.Contract();
                            contract.ContractDictionaryId = cd.Id;
                            contract.ContractTotal = 0;
                            contract.Payment = 0;
                            contract.PolicyName = customer.PolicyNumber;
                            // The contract always starts now with zero totals, whatever the policy
                            // start date is.
                            contract.StartDate = DateTime.Now;
                            contract.Id = -1;
                            contract.Create();

                            // The policy points to the contract just created and to the customer,
                            // either new or matched; insurer and company stay at -1.
                            policy.MainContractId = contract.Id;
                            policy.InsuredId = -1;
                            policy.CompanyId = -1;
                            policy.CustomerId = cust.Id;
                            policy.Description = "";
                            policy.Create();

                            PolicyYears py = new PolicyYears();
                            // The policy year is always the current year.
                            py.Year = DateTime.Now.Year;
                            // The year record is linked to the policy by its number, not by its
                            // Id.
                            py.PolicyNumber = policy.PolicyNumber;
                            py.Id = -1;
                            // Dots become commas before float.TryParse, which uses the current
                            // culture, so "1234.50" reads as 1234.5 where the comma is the decimal
                            // separator. An empty value becomes "brak", fails to parse and is
                            // stored as 0.
                            customer.PaymentHeight = CheckNull(customer.PaymentHeight.Replace(".", ","));
                            customer.Payment = CheckNull(customer.Payment.Replace(".", ","));
                            float height;
                            // A value that does not parse, for example "12,5,0", leaves the
                            // insurance sum at 0.
                            if (float.TryParse(customer.PaymentHeight, out height))
                            {
                                py.InsuranceHeight = height;
                            }
                            else
                            {
                                py.InsuranceHeight = 0;
                            }

                            float paymentValue;
                            if (float.TryParse(customer.Payment, out paymentValue))
                            {
                                py.Collection = paymentValue;
                            }
                            else
                            {
                                py.Collection = 0;
                            }
                            WeldeLio.Data.CollectionType collType;
                            // Only an exact "M" (monthly) or "K" (quarterly) is recognised; any
                            // other value, including empty or lower case, is treated as yearly.
                            switch (customer.CollectionType)
                            {
                                case "M":
                                    // The collection type is found by name and created when
                                    // missing, so later rows reuse the record.
                                    collType = WeldeLio.Data.CollectionType.FindByType("Miesięcznie");
                                    if (collType == null)
                                    {
                                        collType = new WeldeLio.Data.CollectionType();
                                        collType.Id = -1;
                                        collType.Name = "Miesięcznie";
                                        collType.Create();
                                    }
                                    break;

                                case "K":
                                    collType = WeldeLio.Data.CollectionType.FindByType("Kwartalnie");
                                    if (collType == null)
                                    {
                                        collType = new WeldeLio.Data.CollectionType();
                                        collType.Id = -1;
                                        collType.Name = "Kwartalnie";
                                        collType.Create();
                                    }
                                    break;

                                default:
                                    collType = WeldeLio.Data.CollectionType.FindByType("Rocznie");
                                    if (collType == null)
                                    {
                                        collType = new WeldeLio.Data.CollectionType();
                                        collType.Id = -1;
                                        collType.Name = "Rocznie";
                                        collType.Create();
                                    }
                                    break;
                            }
                            // collType is set on every path of the switch, so it is never null
                            // here.
                            py.CollectionTypeId = collType.Id;
                            // The first pay type is used; only when none exists is "Miesięcznie"
                            // created.
                            PayType[] pt = PayType.FindAll();
                            if (pt.Length == 0)
                            {
                                PayType newPayType = new PayType();
                                newPayType.Name = "Miesięcznie";
                                newPayType.Id = -1;
                                newPayType.Create();
                                py.PayTypeId =  newPayType.Id;        
                            }
                            else
                            {
                                py.PayTypeId = pt[0].Id;
                            }
                            // The policy and drawings values are not in the CSV and start at zero.
                            py.PolicyValue = 0;
                            py.DrawingsValue = 0;
                            py.Create();
                        }

                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and the row is counted as failed; nothing
                        // already created for that row is removed.
                        Logging.Error("Error while importing from CSV", ex);
                        // A failed row is listed by first and last name in the results dialog
                        // shown when the worker completes.
                        errorList.Add(Properties.Resources.SettingsCSVImportData + customer.FirstName + " " + customer.LastName);
                    }
                    // Reported on every row, including failed ones, so the bar advances once per
                    // grid row.
                    bw.ReportProgress(i);
                }
        }

        /// <summary>
        /// Runs on the thread that started the worker. Value is set only while it is below Maximum.
        /// Reported values never exceed the row count, which is one less than Maximum, so setting
        /// Value never goes out of range. PerformStep then adds 1 and stops at Maximum.
        /// </summary>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (pBar.Value < pBar.Maximum)
                pBar.Value = e.ProgressPercentage;
            pBar.PerformStep();
        }

        /// <summary>
        /// Shows the rows collected in errorList. The progress bar and wait message are left
        /// visible when the dialog opens.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {           
            // The dialog receives the static list itself, and the next BImport_Click clears that
            // list.
            CsvImportResults fi = new CsvImportResults(errorList);
            fi.ShowDialog();
        }

        /// <summary>
        /// Handler of the import button; a click while the worker is busy is ignored.
        /// </summary>
        private void BImport_Click(object sender, EventArgs e)
        {
            if (bw.IsBusy) return;
            // Gives the static worker method the grid of this instance.
            dgCustomers = dgvCustomers;
            // Errors from a previous run are dropped before the new run starts.
            errorList.Clear();
            // The import only starts when the grid holds more than one row.
            if (dgvCustomers.Rows.Count>1)
            {
                pBar.Value = 0;
                pBar.Visible = true;
                lImportInfo.Visible = true;
                // The step of 1 matches one report per row.
                pBar.Step = 1;
                // The worker reports the 1-based row number, not a percentage. ProgressChanged
                // sets Value to it and PerformStep adds 1, so with 10 rows Maximum is 11 and after
                // row 10 the bar reaches 11, that is full.
                pBar.Maximum = dgvCustomers.Rows.Count + 1;
                // Must be true before running; otherwise ReportProgress in the worker throws.
                bw.WorkerReportsProgress = true;
                // The worker is static and outlives this control, so handlers are removed before
                // being added again; without this every click would add another subscription and
                // run the import once per subscription.
                bw.ProgressChanged -= new ProgressChangedEventHandler(bw_ProgressChanged);
                bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                bw.DoWork -= new DoWorkEventHandler(importThread);
                bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                bw.DoWork += new DoWorkEventHandler(importThread);
                // Starts importThread on a pool thread; this handler returns at once and the UI
                // stays responsive.
                bw.RunWorkerAsync();      
            }
        }
        #endregion Import

        #region Repaint
        /// <summary>
        /// Each repaint of the control also redraws the progress bar.
        /// </summary>
        private void CsvImport_Paint(object sender, PaintEventArgs e)
        {
            pBar.Refresh();
        }
        #endregion Repaint

    }
}
