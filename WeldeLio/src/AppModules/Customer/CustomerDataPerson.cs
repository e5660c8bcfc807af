/*
 * A WinForms panel for entering and editing a person's customer record. The constructor sets the
 * tab order, fills first-name autocomplete from the name-day table and wraps the occupation combo
 * in a keyboard guard. The Load handler fills the category and occupation combos first, then
 * copies the fields of the stored customer into the controls. CheckChanges compares a customer
 * with the controls, and SaveCustomerData writes the controls back into a customer, creating any
 * category or occupation typed by name that is not yet in the lists. While a new customer is typed
 * in, entering a PESEL fills in the birth date, and leaving the last name or PESEL box runs a
 * duplicate check.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using Possible.UI.Forms;

using WeldeLio.Data;
using WeldeLio.Properties;

using Nullables;
using SMcMaster;

namespace WeldeLio.AppModules.Customer
{
    /// <summary>
    /// Panel służący do wprowadzania i edycji danych osoby
    /// </summary>
    public class CustomerDataPerson : CustomerDataMain
    {
        private IContainer components;
        private Possible.UI.Forms.TableLayoutPanel tableClients;
        private Possible.UI.Forms.Label label28;
        private Possible.UI.Forms.Label label37;
        private Possible.UI.Forms.Label label8;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.Label label35;
        private Possible.UI.Forms.TextBox tbDescription;
        private Possible.UI.Forms.Label label3;
        private Possible.UI.Forms.Label label34;
        private Possible.UI.Forms.Panel panel1;
        private Possible.UI.Forms.RadioButton rbSexFemale;
        private Possible.UI.Forms.RadioButton rbSexMale;
        private Possible.UI.Forms.SplitContainer splitContainer3;
        private Possible.UI.Forms.ComboBox cbOccupation;
        private Possible.UI.Forms.Button btOccupation;
        private Possible.UI.Forms.SplitContainer splitContainer6;
        private Possible.UI.Forms.ComboBox cbCategory;
        private Possible.UI.Forms.Button btCategory;
        private Possible.UI.Forms.TextBox tbLastname;
        private System.Windows.Forms.SplitContainer splitContainer21;
        private Possible.UI.Forms.TextBox tbBirthHide;
        private Possible.UI.Forms.DatePicker dtBirthDate;
        private Possible.UI.Forms.Button btEnableBirth;
        private Possible.UI.Forms.TextBox tbEmail;
        private Possible.UI.Forms.Panel panel2;
        private Possible.UI.Forms.Button btEnableNames;
        private Possible.UI.Forms.TextBox tbNamesHide;
        private Possible.UI.Forms.Button btNamesDays;
        private Possible.UI.Forms.DateTimePicker dtNamesday;
        private Possible.UI.Forms.Label label10;
        private Possible.UI.Forms.TextBox tbPassport;
        private Possible.UI.Forms.TextBox tbNIP;
        private Possible.UI.Forms.Label label32;
        private Possible.UI.Forms.Label label2;
        private Possible.UI.Forms.TextBox tbPesel;
        private Possible.UI.Forms.Label label14;
        private Possible.UI.Forms.TextBox tbSurname;
        private Possible.UI.Forms.TextBox tbWWW;
        private Possible.UI.Forms.Label label7;
        private Possible.UI.Forms.LinkLabel llEmail;
        private Possible.UI.Forms.LinkLabel linkWWW;
        private Possible.UI.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox tbOther;
        private Possible.UI.Forms.TextBox tbForename;

        #region Declarations

        /// <summary>
        /// Filled by LoadCategories and bound as cbCategory's DataSource. SaveCustomerData searches
        /// it by name and also indexes it by the combo's SelectedIndex.
        /// </summary>
        private Categories[] categories;
        /// <summary>
        /// Filled by LoadOccupations. SaveCustomerData searches it by name to decide whether the
        /// typed occupation must be saved as a new one.
        /// </summary>
        private Occupation[] occupations;
        /// <summary>
        /// -1 marks a new customer. The Leave handlers use it to decide whether to look for
        /// duplicates.
        /// </summary>
        private int UserId = -1;

        /// <summary>
        /// The customer passed to the constructor. The Load handler reads every displayed field
        /// from it.
        /// </summary>
        private WeldeLio.Data.Customer user;
        /// <summary>
        /// Receives the confirmation message after a save completes without error or cancellation.
        /// </summary>
        private CustomerData cdata;
        /// <summary>
        /// Copied from user.AddressId in the Load handler.
        /// </summary>
        int DefaultAddresId;
        /// <summary>
        /// Kept in a field so the guard object stays referenced for as long as the panel exists.
        /// </summary>
        ComboboxKeyboardGuard cbguard;
        #endregion

        /// <summary>
        /// Only the reference is stored in a field. The ref parameter itself is not reassigned, so
        /// the caller's variable is unchanged.
        /// </summary>
        public CustomerDataPerson(ref WeldeLio.Data.Customer _user, CustomerData _cdata)
        {
            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();
            // Built after InitializeComponent, so all child controls already exist when the tab
            // scheme is applied.
            TabOrderManager tabOrderManager = new SMcMaster.TabOrderManager(this);
            // Tab order is set across rows first, so Tab moves from first name to last name, which
            // is the order the duplicate check expects.
            tabOrderManager.SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
            this.user = _user;
            this.cdata = _cdata;

            // With no customer, the name and PESEL boxes start empty. Load still reads from user.
            if (user != null)
                UserId = user.Id;
            else
            {
                tbLastname.Text = "";
                tbForename.Text = "";
                tbPesel.Text = "";
            }
            //Odczyt list

            this.tbForename.AutoCompleteSource = AutoCompleteSource.CustomSource;
            this.tbSurname.AutoCompleteSource = AutoCompleteSource.CustomSource;

            // A single list of first names feeds both the first name and the second name boxes.
            AutoCompleteStringCollection source = new AutoCompleteStringCollection();
            // Every name-day record is read once here. Each FirstName goes into the shared
            // autocomplete list, in the order FindAll returns it.
            NamesDays[] names = NamesDays.FindAll();

            foreach (NamesDays name in names)
                source.Add(name.FirstName);

            this.tbForename.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.tbForename.AutoCompleteCustomSource = source;

            this.tbSurname.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.tbSurname.AutoCompleteCustomSource = source;

            // Created after InitializeComponent because it needs the cbOccupation instance created
            // there.
            cbguard = new ComboboxKeyboardGuard(cbOccupation, 1, typeof(Occupation), "Name");

            // The panel is not yet shown at this point. The Load handler asks for focus again,
            // both before and after filling the fields.
            tbForename.Focus();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here. The child controls are handled by
            // the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerDataPerson));
            this.tableClients = new Possible.UI.Forms.TableLayoutPanel();
            this.label28 = new Possible.UI.Forms.Label();
            this.label37 = new Possible.UI.Forms.Label();
            this.label8 = new Possible.UI.Forms.Label();
            this.label1 = new Possible.UI.Forms.Label();
            this.label35 = new Possible.UI.Forms.Label();
            this.tbDescription = new Possible.UI.Forms.TextBox();
            this.label3 = new Possible.UI.Forms.Label();
            this.label34 = new Possible.UI.Forms.Label();
            this.panel1 = new Possible.UI.Forms.Panel();
            this.rbSexFemale = new Possible.UI.Forms.RadioButton();
            this.rbSexMale = new Possible.UI.Forms.RadioButton();
            this.splitContainer3 = new Possible.UI.Forms.SplitContainer();
            this.cbOccupation = new Possible.UI.Forms.ComboBox();
            this.btOccupation = new Possible.UI.Forms.Button();
            this.splitContainer6 = new Possible.UI.Forms.SplitContainer();
            this.cbCategory = new Possible.UI.Forms.ComboBox();
            this.btCategory = new Possible.UI.Forms.Button();
            this.tbLastname = new Possible.UI.Forms.TextBox();
            this.splitContainer21 = new System.Windows.Forms.SplitContainer();
            this.tbBirthHide = new Possible.UI.Forms.TextBox();
            this.dtBirthDate = new Possible.UI.Forms.DatePicker();
            this.btEnableBirth = new Possible.UI.Forms.Button();
            this.tbEmail = new Possible.UI.Forms.TextBox();
            this.panel2 = new Possible.UI.Forms.Panel();
            this.btEnableNames = new Possible.UI.Forms.Button();
            this.tbNamesHide = new Possible.UI.Forms.TextBox();
            this.btNamesDays = new Possible.UI.Forms.Button();
            this.dtNamesday = new Possible.UI.Forms.DateTimePicker();
            this.label10 = new Possible.UI.Forms.Label();
            this.tbPassport = new Possible.UI.Forms.TextBox();
            this.tbNIP = new Possible.UI.Forms.TextBox();
            this.label32 = new Possible.UI.Forms.Label();
            this.label2 = new Possible.UI.Forms.Label();
            this.tbPesel = new Possible.UI.Forms.TextBox();
            this.label14 = new Possible.UI.Forms.Label();
            this.tbSurname = new Possible.UI.Forms.TextBox();
            this.tbWWW = new Possible.UI.Forms.TextBox();
            this.label7 = new Possible.UI.Forms.Label();
            this.llEmail = new Possible.UI.Forms.LinkLabel();
            this.linkWWW = new Possible.UI.Forms.LinkLabel();
            this.tbForename = new Possible.UI.Forms.TextBox();
            this.groupBox4 = new Possible.UI.Forms.GroupBox();
            this.tbOther = new System.Windows.Forms.TextBox();
            this.tableClients.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.splitContainer21.Panel1.SuspendLayout();
            this.splitContainer21.Panel2.SuspendLayout();
            this.splitContainer21.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableClients
            // 
            this.tableClients.ColumnCount = 4;
            this.tableClients.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableClients.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 159F));
            this.tableClients.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableClients.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 324F));
            this.tableClients.Controls.Add(this.label28, 0, 4);
            this.tableClients.Controls.Add(this.label37, 2, 0);
            this.tableClients.Controls.Add(this.label8, 0, 3);
            this.tableClients.Controls.Add(this.label1, 0, 0);
            this.tableClients.Controls.Add(this.label35, 2, 4);
            this.tableClients.Controls.Add(this.tbDescription, 3, 4);
            this.tableClients.Controls.Add(this.label3, 0, 5);
            this.tableClients.Controls.Add(this.label34, 2, 3);
            this.tableClients.Controls.Add(this.panel1, 1, 4);
            this.tableClients.Controls.Add(this.splitContainer3, 3, 3);
            this.tableClients.Controls.Add(this.splitContainer6, 1, 3);
            this.tableClients.Controls.Add(this.tbLastname, 3, 0);
            this.tableClients.Controls.Add(this.splitContainer21, 1, 5);
            this.tableClients.Controls.Add(this.tbEmail, 3, 5);
            this.tableClients.Controls.Add(this.panel2, 1, 6);
            this.tableClients.Controls.Add(this.label10, 0, 2);
            this.tableClients.Controls.Add(this.tbPassport, 1, 2);
            this.tableClients.Controls.Add(this.tbNIP, 3, 2);
            this.tableClients.Controls.Add(this.label32, 2, 2);
            this.tableClients.Controls.Add(this.label2, 2, 1);
            this.tableClients.Controls.Add(this.tbPesel, 3, 1);
            this.tableClients.Controls.Add(this.label14, 0, 1);
            this.tableClients.Controls.Add(this.tbSurname, 1, 1);
            this.tableClients.Controls.Add(this.tbWWW, 3, 6);
            this.tableClients.Controls.Add(this.label7, 0, 6);
            this.tableClients.Controls.Add(this.llEmail, 2, 5);
            this.tableClients.Controls.Add(this.linkWWW, 2, 6);
            this.tableClients.Controls.Add(this.tbForename, 1, 0);
            this.tableClients.Location = new System.Drawing.Point(3, 3);
            this.tableClients.Name = "tableClients";
            this.tableClients.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.tableClients.RowCount = 7;
            this.tableClients.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableClients.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableClients.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableClients.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableClients.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableClients.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableClients.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableClients.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableClients.Size = new System.Drawing.Size(471, 239);
            this.tableClients.TabIndex = 2;
            // 
            // label28
            // 
            this.label28.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(3, 131);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(33, 13);
            this.label28.TabIndex = 6;
            this.label28.Text = "Płeć:";
            // 
            // label37
            // 
            this.label37.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(251, 12);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(56, 13);
            this.label37.TabIndex = 13;
            this.label37.Text = "Nazwisko:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Left;
            this.label8.Location = new System.Drawing.Point(3, 84);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 27);
            this.label8.TabIndex = 4;
            this.label8.Text = "Kategoria:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Imię:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label35
            // 
            this.label35.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(251, 124);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(47, 26);
            this.label35.TabIndex = 19;
            this.label35.Text = "Opis zawodu:";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(315, 114);
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(152, 47);
            this.tbDescription.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 174);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Data urodzenia:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label34
            // 
            this.label34.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(251, 91);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(43, 13);
            this.label34.TabIndex = 17;
            this.label34.Text = "Zawód:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbSexFemale);
            this.panel1.Controls.Add(this.rbSexMale);
            this.panel1.Location = new System.Drawing.Point(92, 114);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(129, 47);
            this.panel1.TabIndex = 27;
            // 
            // rbSexFemale
            // 
            this.rbSexFemale.AutoSize = true;
            this.rbSexFemale.Location = new System.Drawing.Point(2, 27);
            this.rbSexFemale.Name = "rbSexFemale";
            this.rbSexFemale.Size = new System.Drawing.Size(61, 17);
            this.rbSexFemale.TabIndex = 10;
            this.rbSexFemale.Text = "Kobieta";
            this.rbSexFemale.UseVisualStyleBackColor = true;
            // 
            // rbSexMale
            // 
            this.rbSexMale.AutoSize = true;
            this.rbSexMale.Checked = true;
            this.rbSexMale.Location = new System.Drawing.Point(2, 3);
            this.rbSexMale.Name = "rbSexMale";
            this.rbSexMale.Size = new System.Drawing.Size(78, 17);
            this.rbSexMale.TabIndex = 9;
            this.rbSexMale.TabStop = true;
            this.rbSexMale.Text = "Mężczyzna";
            this.rbSexMale.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(312, 84);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.cbOccupation);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.btOccupation);
            this.splitContainer3.Size = new System.Drawing.Size(155, 27);
            this.splitContainer3.SplitterDistance = 119;
            this.splitContainer3.SplitterWidth = 2;
            this.splitContainer3.TabIndex = 28;
            this.splitContainer3.TabStop = false;
            // 
            // cbOccupation
            // 
            this.cbOccupation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbOccupation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbOccupation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOccupation.FormattingEnabled = true;
            this.cbOccupation.Location = new System.Drawing.Point(3, 0);
            this.cbOccupation.Name = "cbOccupation";
            this.cbOccupation.Size = new System.Drawing.Size(116, 21);
            this.cbOccupation.Sorted = true;
            this.cbOccupation.TabIndex = 7;
            // 
            // btOccupation
            // 
            this.btOccupation.Image = ((System.Drawing.Image)(resources.GetObject("btOccupation.Image")));
            this.btOccupation.Location = new System.Drawing.Point(1, 0);
            this.btOccupation.Name = "btOccupation";
            this.btOccupation.Size = new System.Drawing.Size(33, 27);
            this.btOccupation.Skin = null;
            this.btOccupation.Special = null;
            this.btOccupation.TabIndex = 8;
            this.btOccupation.UseSkinning = false;
            this.btOccupation.UseVisualStyleBackColor = true;
            this.btOccupation.Click += new System.EventHandler(this.btOccupation_Click);
            // 
            // splitContainer6
            // 
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(89, 84);
            this.splitContainer6.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.cbCategory);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.btCategory);
            this.splitContainer6.Size = new System.Drawing.Size(156, 27);
            this.splitContainer6.SplitterDistance = 112;
            this.splitContainer6.SplitterWidth = 2;
            this.splitContainer6.TabIndex = 29;
            this.splitContainer6.TabStop = false;
            // 
            // cbCategory
            // 
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategory.FormattingEnabled = true;
            this.cbCategory.Location = new System.Drawing.Point(3, 3);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(109, 21);
            this.cbCategory.TabIndex = 5;
            // 
            // btCategory
            // 
            this.btCategory.Image = ((System.Drawing.Image)(resources.GetObject("btCategory.Image")));
            this.btCategory.Location = new System.Drawing.Point(2, 0);
            this.btCategory.Name = "btCategory";
            this.btCategory.Size = new System.Drawing.Size(36, 27);
            this.btCategory.Skin = null;
            this.btCategory.Special = null;
            this.btCategory.TabIndex = 6;
            this.btCategory.UseSkinning = false;
            this.btCategory.UseVisualStyleBackColor = true;
            this.btCategory.Click += new System.EventHandler(this.btCategory_Click);
            // 
            // tbLastname
            // 
            this.tbLastname.Location = new System.Drawing.Point(315, 9);
            this.tbLastname.MaxLength = 75;
            this.tbLastname.Name = "tbLastname";
            this.tbLastname.Size = new System.Drawing.Size(152, 20);
            this.tbLastname.TabIndex = 2;
            this.tbLastname.Leave += new System.EventHandler(this.tbLastname_Leave);
            // 
            // splitContainer21
            // 
            this.splitContainer21.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.splitContainer21.IsSplitterFixed = true;
            this.splitContainer21.Location = new System.Drawing.Point(92, 167);
            this.splitContainer21.Name = "splitContainer21";
            // 
            // splitContainer21.Panel1
            // 
            this.splitContainer21.Panel1.Controls.Add(this.tbBirthHide);
            this.splitContainer21.Panel1.Controls.Add(this.dtBirthDate);
            // 
            // splitContainer21.Panel2
            // 
            this.splitContainer21.Panel2.Controls.Add(this.btEnableBirth);
            this.splitContainer21.Size = new System.Drawing.Size(153, 28);
            this.splitContainer21.SplitterDistance = 100;
            this.splitContainer21.TabIndex = 36;
            this.splitContainer21.TabStop = false;
            // 
            // tbBirthHide
            // 
            this.tbBirthHide.Location = new System.Drawing.Point(0, 2);
            this.tbBirthHide.Name = "tbBirthHide";
            this.tbBirthHide.Size = new System.Drawing.Size(96, 20);
            this.tbBirthHide.TabIndex = 13;
            // 
            // dtBirthDate
            // 
            this.dtBirthDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtBirthDate.Location = new System.Drawing.Point(0, 2);
            this.dtBirthDate.Name = "dtBirthDate";
            this.dtBirthDate.Size = new System.Drawing.Size(106, 22);
            this.dtBirthDate.TabIndex = 12;
            this.dtBirthDate.Value = new System.DateTime(2006, 4, 13, 11, 24, 18, 625);
            // 
            // btEnableBirth
            // 
            this.btEnableBirth.Image = ((System.Drawing.Image)(resources.GetObject("btEnableBirth.Image")));
            this.btEnableBirth.Location = new System.Drawing.Point(5, 2);
            this.btEnableBirth.Name = "btEnableBirth";
            this.btEnableBirth.Size = new System.Drawing.Size(33, 23);
            this.btEnableBirth.Skin = null;
            this.btEnableBirth.Special = null;
            this.btEnableBirth.TabIndex = 0;
            this.btEnableBirth.UseSkinning = false;
            this.btEnableBirth.UseVisualStyleBackColor = true;
            this.btEnableBirth.Click += new System.EventHandler(this.btEnableBirth_Click);
            // 
            // tbEmail
            // 
            this.tbEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbEmail.Location = new System.Drawing.Point(315, 171);
            this.tbEmail.MaxLength = 80;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(150, 20);
            this.tbEmail.TabIndex = 16;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btEnableNames);
            this.panel2.Controls.Add(this.tbNamesHide);
            this.panel2.Controls.Add(this.btNamesDays);
            this.panel2.Controls.Add(this.dtNamesday);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(92, 201);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(153, 35);
            this.panel2.TabIndex = 40;
            // 
            // btEnableNames
            // 
            this.btEnableNames.Image = ((System.Drawing.Image)(resources.GetObject("btEnableNames.Image")));
            this.btEnableNames.Location = new System.Drawing.Point(65, 8);
            this.btEnableNames.Name = "btEnableNames";
            this.btEnableNames.Size = new System.Drawing.Size(31, 23);
            this.btEnableNames.Skin = null;
            this.btEnableNames.Special = null;
            this.btEnableNames.TabIndex = 1;
            this.btEnableNames.UseSkinning = false;
            this.btEnableNames.UseVisualStyleBackColor = true;
            this.btEnableNames.Click += new System.EventHandler(this.btEnableNames_Click);
            // 
            // tbNamesHide
            // 
            this.tbNamesHide.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbNamesHide.Location = new System.Drawing.Point(2, 5);
            this.tbNamesHide.Name = "tbNamesHide";
            this.tbNamesHide.Size = new System.Drawing.Size(57, 21);
            this.tbNamesHide.TabIndex = 16;
            // 
            // btNamesDays
            // 
            this.btNamesDays.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btNamesDays.Image = ((System.Drawing.Image)(resources.GetObject("btNamesDays.Image")));
            this.btNamesDays.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btNamesDays.Location = new System.Drawing.Point(96, 1);
            this.btNamesDays.Name = "btNamesDays";
            this.btNamesDays.Size = new System.Drawing.Size(54, 31);
            this.btNamesDays.Skin = null;
            this.btNamesDays.Special = null;
            this.btNamesDays.TabIndex = 40;
            this.btNamesDays.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btNamesDays.UseSkinning = false;
            this.btNamesDays.UseVisualStyleBackColor = true;
            this.btNamesDays.Click += new System.EventHandler(this.btNamesDays_Click);
            // 
            // dtNamesday
            // 
            this.dtNamesday.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dtNamesday.CustomFormat = "dd/MM";
            this.dtNamesday.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtNamesday.Location = new System.Drawing.Point(3, 6);
            this.dtNamesday.Name = "dtNamesday";
            this.dtNamesday.Size = new System.Drawing.Size(56, 20);
            this.dtNamesday.TabIndex = 15;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(3, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 26);
            this.label10.TabIndex = 41;
            this.label10.Text = "Nr. dowodu/ paszportu";
            // 
            // tbPassport
            // 
            this.tbPassport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPassport.Location = new System.Drawing.Point(92, 61);
            this.tbPassport.Name = "tbPassport";
            this.tbPassport.Size = new System.Drawing.Size(153, 20);
            this.tbPassport.TabIndex = 42;
            // 
            // tbNIP
            // 
            this.tbNIP.Location = new System.Drawing.Point(315, 61);
            this.tbNIP.MaxLength = 20;
            this.tbNIP.Name = "tbNIP";
            this.tbNIP.Size = new System.Drawing.Size(153, 20);
            this.tbNIP.TabIndex = 4;
            // 
            // label32
            // 
            this.label32.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(251, 64);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(28, 13);
            this.label32.TabIndex = 15;
            this.label32.Text = "NIP:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.Location = new System.Drawing.Point(251, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 26);
            this.label2.TabIndex = 35;
            this.label2.Text = "Pesel/Regon:";
            // 
            // tbPesel
            // 
            this.tbPesel.Location = new System.Drawing.Point(315, 35);
            this.tbPesel.MaxLength = 11;
            this.tbPesel.Name = "tbPesel";
            this.tbPesel.Size = new System.Drawing.Size(153, 20);
            this.tbPesel.TabIndex = 3;
            this.tbPesel.TextChanged += new System.EventHandler(this.tbPesel_TextChanged);
            this.tbPesel.Leave += new System.EventHandler(this.tbPesel_Leave);
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 38);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(62, 13);
            this.label14.TabIndex = 43;
            this.label14.Text = "Drugie imię:";
            // 
            // tbSurname
            // 
            this.tbSurname.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbSurname.Location = new System.Drawing.Point(92, 35);
            this.tbSurname.Name = "tbSurname";
            this.tbSurname.Size = new System.Drawing.Size(153, 20);
            this.tbSurname.TabIndex = 44;
            // 
            // tbWWW
            // 
            this.tbWWW.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbWWW.Location = new System.Drawing.Point(315, 208);
            this.tbWWW.MaxLength = 80;
            this.tbWWW.Name = "tbWWW";
            this.tbWWW.Size = new System.Drawing.Size(152, 20);
            this.tbWWW.TabIndex = 38;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 212);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Data imienin:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // llEmail
            // 
            this.llEmail.AutoSize = true;
            this.llEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llEmail.Location = new System.Drawing.Point(251, 164);
            this.llEmail.Name = "llEmail";
            this.llEmail.Size = new System.Drawing.Size(58, 34);
            this.llEmail.TabIndex = 45;
            this.llEmail.TabStop = true;
            this.llEmail.Text = "Email:";
            this.llEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llEmail_LinkClicked);
            // 
            // linkWWW
            // 
            this.linkWWW.AutoSize = true;
            this.linkWWW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkWWW.Location = new System.Drawing.Point(251, 198);
            this.linkWWW.Name = "linkWWW";
            this.linkWWW.Size = new System.Drawing.Size(58, 41);
            this.linkWWW.TabIndex = 46;
            this.linkWWW.TabStop = true;
            this.linkWWW.Text = "WWW:";
            this.linkWWW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkWWW.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWWW_LinkClicked);
            // 
            // tbForename
            // 
            this.tbForename.Location = new System.Drawing.Point(92, 9);
            this.tbForename.Name = "tbForename";
            this.tbForename.Size = new System.Drawing.Size(153, 20);
            this.tbForename.TabIndex = 47;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbOther);
            this.groupBox4.Location = new System.Drawing.Point(3, 248);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(221, 147);
            this.groupBox4.TabIndex = 43;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Dodatkowe informacje";
            // 
            // tbOther
            // 
            this.tbOther.Location = new System.Drawing.Point(3, 14);
            this.tbOther.Multiline = true;
            this.tbOther.Name = "tbOther";
            this.tbOther.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbOther.Size = new System.Drawing.Size(212, 127);
            this.tbOther.TabIndex = 0;
            // 
            // CustomerDataPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.tableClients);
            this.Name = "CustomerDataPerson";
            this.Size = new System.Drawing.Size(476, 398);
            this.Load += new System.EventHandler(this.CustomerDataPerson_Load);
            this.tableClients.ResumeLayout(false);
            this.tableClients.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.splitContainer21.Panel1.ResumeLayout(false);
            this.splitContainer21.Panel1.PerformLayout();
            this.splitContainer21.Panel2.ResumeLayout(false);
            this.splitContainer21.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Public lib

        /// <summary>
        /// The list is reloaded after the dialog closes, so categories added or renamed there show
        /// up in the combo.
        /// </summary>
        private void btCategory_Click(object sender, EventArgs e)
        {
            new CategoryList().ShowDialog();

            LoadCategories();

        }

        /// <summary>
        /// Lets the owner put the cursor in the first name box, for example after switching tabs.
        /// </summary>
        public void ForeNameFocus()
        {
            tbForename.Focus();
        }

        /// <summary>
        /// The occupations are reloaded after the dialog closes for the same reason.
        /// </summary>
        private void btOccupation_Click(object sender, EventArgs e)
        {
            new OccupationList().ShowDialog();

            LoadOccupations();

        }

        /// <summary>
        /// A disabled picker is hidden behind a disabled, empty text box. Clicking again brings the
        /// picker back, and saving then stores its date.
        /// </summary>
        private void btEnableBirth_Click(object sender, EventArgs e)
        {
            // The placeholder text box is shown disabled, so nothing can be typed into it while it
            // stands in for the picker. When the picker is shown again, it displays whatever value
            // it held before.
            dtBirthDate.Enabled = !dtBirthDate.Enabled;
            if (!dtBirthDate.Enabled)
            {
                dtBirthDate.Visible = false;
                tbBirthHide.Visible = true;
                tbBirthHide.Enabled = false;
            }
            else
            {
                tbBirthHide.Visible = false;
                dtBirthDate.Visible = true;
            }
        }

        /// <summary>
        /// Works the same way for the name day. The enabled state decides whether SaveCustomerData
        /// stores a name day.
        /// </summary>
        private void btEnableNames_Click(object sender, EventArgs e)
        {
            dtNamesday.Enabled = !dtNamesday.Enabled;
            if (!dtNamesday.Enabled)
            {
                dtNamesday.Visible = false;
                tbNamesHide.Visible = true;
                tbNamesHide.Enabled = false;
            }
            else
            {
                tbNamesHide.Visible = false;
                dtNamesday.Visible = true;
            }
        }

        /// <summary>
        /// The helper is built before any check, so its lookup for the typed first name has already
        /// happened when Resoult is read.
        /// </summary>
        private void btNamesDays_Click(object sender, EventArgs e)
        {
            // The helper is built from the trimmed first name, and Resoult is read before the
            // dialog is shown. When it is false, only the warning appears.
            NamesDayHelper form = new NamesDayHelper(tbForename.Text.Trim());

            if (form.Resoult)
            {
                form.ShowDialog();

                // A null selectedItem after the dialog closes leaves the picker, the placeholder
                // and their enabled state as they were.
                if (form.selectedItem != null)
                {
                    // Picking an entry also shows and enables the picker, so the name day is saved
                    // even if it had been switched off. For example, an entry with Month 6 and Day
                    // 24 becomes 24 June of the current year.
                    dtNamesday.Visible = true;
                    tbNamesHide.Visible = false;
                    btNamesDays.Enabled = true;

                    dtNamesday.Enabled = true;
                    // Only the day and month of the chosen entry matter. The year is always the
                    // current one.
                    dtNamesday.Value = new DateTime(DateTime.Today.Year, form.selectedItem.Month, form.selectedItem.Day);
                }
            }
            else
            {
                MessageBox.Show("Brak danych o imieninach dla podanego imienia", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The lists are loaded before any text is set, so cbCategory.Text and cbOccupation.Text
        /// can match existing items. If any step throws, the error is logged and a message is
        /// shown, and the controls filled so far keep their new values.
        /// </summary>
        private void CustomerDataPerson_Load(object sender, EventArgs e)
        {
            try
            {
                tbForename.Focus();

                //Odczyt list
                Logging.Debug("[customerdata] Loading combos");
                LoadCategories();
                LoadOccupations();

                // Both dates start disabled and hidden behind their placeholder boxes. They are
                // shown again below only when the customer has a stored value.
                dtNamesday.Enabled = false;
                // Both pickers start disabled, so a customer with no stored dates saves none
                // unless the user switches a picker on.
                dtBirthDate.Enabled = false;

                tbBirthHide.Visible = true;
                tbBirthHide.Enabled = false;
                tbNamesHide.Visible = true;
                tbNamesHide.Enabled = false;

                dtNamesday.Visible = false;
                dtBirthDate.Visible = false;

                // The text fields are copied as they are, with no trimming, so the CheckChanges
                // comparisons start out equal for these fields.
                tbForename.Text = user.FirstName;
                tbLastname.Text = user.LastName;
                tbOther.Text = user.Other;
                tbSurname.Text = user.Surname;
                this.tbPesel.Text = user.Pesel;

                tbDescription.Text = user.Description;
                tbEmail.Text = user.Email;
                tbWWW.Text = user.WWW;
                // Both radio buttons are set, so the pair matches user.Male whether or not the
                // designer default, male, was already checked.
                rbSexMale.Checked = user.Male;
                rbSexFemale.Checked = !user.Male;

                tbPassport.Text = user.Passport;

                if (user.BirthDate.HasValue)
                {
                    tbBirthHide.Visible = false;
                    dtBirthDate.Visible = true;
                    // The birth date picker is switched off and on again, the same way
                    // tbPesel_TextChanged does it, and ends up enabled so the loaded date is saved
                    // again.
                    dtBirthDate.Enabled = false;
                    dtBirthDate.Enabled = true;
                    // The cast is reached only after HasValue has been checked above.
                    dtBirthDate.Value = (DateTime)user.BirthDate;
                }
                else
                {
                    dtNamesday.Enabled = false;
                    tbBirthHide.Visible = true;
                    tbBirthHide.Enabled = false;
                    dtBirthDate.Visible = false;
                }

                if (user != null)
                {
                    // -1 means no category. If the id is not found, the combo keeps its first
                    // item.
                    if (user.CategoryId != -1)
                    {
                        WeldeLio.Data.Categories category = Categories.Find(user.CategoryId);
                        // The category name is assigned as the combo's text, so the matching bound
                        // item becomes selected by its display name.
                        if (category != null)
                            cbCategory.Text = category.Name;
                    }
                }

                // The address id is kept as it was loaded. This panel does not edit it.
                DefaultAddresId = user.AddressId;

                //Imieniny
                if (user != null)
                {
                    if (user.NamesDay.HasValue)
                    {
                        dtNamesday.Visible = true;
                        dtNamesday.Enabled = true;
                        tbNamesHide.Visible = false;
                        // The picker's custom format "dd/MM" shows only day and month, but the
                        // stored year stays in Value and is saved back as it is.
                        dtNamesday.Value = user.NamesDay.Value;
                    }
                    else
                    {
                        dtNamesday.Visible = false;
                        tbNamesHide.Enabled = false;
                        tbNamesHide.Visible = true;
                    }
                }



                // Occupation is stored on the customer as text, so it is matched against the bound
                // list by name rather than by id.
                if (user != null)
                    cbOccupation.Text = user.Occupation;
                else
                    cbOccupation.Text = "-";

                // NIP is copied as stored. SaveCustomerData validates it only when the trimmed
                // text is non-empty.
                tbNIP.Text = user.Nip;

                tbForename.Focus();
            }
            catch (Exception ex)
            {
                // The exception is logged in full, and the user sees only a general retry message.
                Logging.Error("Can't load customer", ex);
                MessageBox.Show("Nie udało się wczytać danych klienta. Proszę spróbować ponownie");
            }
        }

        ///<summary>
        ///metoda sprawdzająca czy wprowadzono zmiany
        ///</summary>
        ///<param name="cs">klient z którego odczytujemy wartości</param>
        public override bool CheckChanges(WeldeLio.Data.Customer cs)
        {
            // Dates are compared only while their picker is visible. A hidden picker never counts
            // as a change, even if the customer has a stored date.
            if (cs.FirstName != tbForename.Text ||
                 cs.Surname != tbSurname.Text ||
                 cs.LastName != tbLastname.Text ||
                 cs.Description != tbDescription.Text ||
                 cs.Email != tbEmail.Text ||
                 cs.WWW != tbWWW.Text ||
                 cs.Pesel != this.tbPesel.Text ||
                 cs.Nip != tbNIP.Text ||
                 cs.Occupation != cbOccupation.Text ||
                 cs.Male != rbSexMale.Checked ||
                 cs.Passport != tbPassport.Text ||
                 cs.Other != tbOther.Text ||
                 CategoryName(cs.CategoryId) != this.cbCategory.Text
                 || (dtBirthDate.Visible && cs.BirthDate != dtBirthDate.Value) || (dtNamesday.Visible && cs.NamesDay != dtNamesday.Value)
                )
            {
                // Any single difference returns true. The || chain short-circuits, so the
                // Categories.Find lookup in CategoryName runs only when every earlier field
                // matches. String comparisons are exact, so a null stored Email against an empty
                // box counts as a change.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns null when Find returns null for the id.
        /// </summary>
        private static string CategoryName(int categoryId)
        {
            Categories category = Categories.Find(categoryId);
            return category != null ? category.Name : null;
        }

        private void LoadOccupations()
        {
            occupations = Occupation.FindAll();
            // An empty or null result keeps the previous DataSource, so the combo is never emptied
            // by a failed lookup.
            if ((occupations != null) && (occupations.Length > 0))
            {
                // DisplayMember and ValueMember are set after the DataSource, so the combo shows
                // each occupation's Name and reports its Id as the value.
                cbOccupation.DataSource = occupations;
                cbOccupation.DisplayMember = "Name";
                cbOccupation.ValueMember = "Id";
            }
        }

        ///<summary>
        ///metoda zapisująca dane
        ///</summary>
        ///<param name="cs">klient do którego zapisujemy zmiany</param>
        public override void SaveCustomerData(ref WeldeLio.Data.Customer cs)
        {
            // All steps run inside one try. A failure after the first field has been written
            // leaves cs partly updated, and the error is only logged and reported.
            try
            {

                // Without a customer object there is nothing to fill, and no data is changed.
                if (cs == null)
                {
                    MessageBox.Show("Nie mozna zapisac klienta, poniewaz nie uzupelniono informacji o nim.");
                    return;
                }

                Logging.Debug("[customerdata] Saving customer data");
                // An empty NIP is never validated. For an invalid one, Cancel returns before any
                // field of cs is written, so the customer stays unchanged.
                if ((tbNIP.Text.Trim().Length > 0) && !WeldeLio.Data.Customer.ValidateNIP(tbNIP.Text.Trim()))
                {
                    if (DialogResult.Cancel == MessageBox.Show("Kontynuować zapisywanie danych?", "Podano nieprawidłowy numer NIP", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand))
                        return;
                }

                // Text is written untrimmed, while the NIP check above works on the trimmed text.
                // For example, " 123 " is validated as "123" but stored with its spaces.
                cs.FirstName = tbForename.Text;
                cs.Surname = tbSurname.Text;
                cs.LastName = tbLastname.Text;
                cs.Description = tbDescription.Text;
                cs.Email = tbEmail.Text;
                cs.WWW = tbWWW.Text;
                cs.Pesel = this.tbPesel.Text;
                cs.Nip = tbNIP.Text;
                cs.Occupation = cbOccupation.Text;
                // Only rbSexMale is read. Female is stored as Male = false.
                cs.Male = rbSexMale.Checked;
                cs.Passport = tbPassport.Text;
                cs.Other = tbOther.Text;

                //Daty
                if (dtBirthDate.Enabled == false)
                {
                    // A disabled picker stores NullableDateTime.Default in place of its value,
                    // whatever date it is showing.
                    cs.BirthDate = NullableDateTime.Default;
                }
                else
                {
                    cs.BirthDate = dtBirthDate.Value;
                }
                if (dtNamesday.Enabled == false)
                {
                    cs.NamesDay = NullableDateTime.Default;
                }
                else
                {
                    // The full picker value is stored, including the year, even though the picker
                    // shows only day and month.
                    cs.NamesDay = dtNamesday.Value;
                }
                //sprawdzanie nazwy kategorii
                bool foundnew = true;
                // A category name not found in the loaded list is saved as a new category, and the
                // combo is reloaded so it can be selected.
                for (int i = 0; i < categories.Length; i++)
                {
                    // Names are compared exactly and case-sensitively, so "Vip" against an
                    // existing "VIP" counts as a new category.
                    if (categories[i].Name == cbCategory.Text)
                    {
                        foundnew = false;
                        break;
                    }
                }
                if (foundnew)
                {
                    // The new category is created visible (Visible = 1). cs.CategoryId takes
                    // category.Id as it stands after Save.
                    Categories category = new Categories();
                    category.Name = cbCategory.Text;
                    category.Visible = 1;
                    category.Save();
                    cs.CategoryId = category.Id;
                    // The combo is rebound so the new category is in its list. The categories
                    // field is replaced with the fresh array.
                    LoadCategories();
                    cbCategory.SelectedItem = category;
                }
                else
                {
                    // SelectedIndex points into the same array LoadCategories bound as DataSource,
                    // so the two must stay in the same order.
                    cs.CategoryId = categories[cbCategory.SelectedIndex].Id;
                }

                //sprawdzanie nazwy zawodu
                foundnew = true;
                // The same exact-name search as for categories, run against the array from the
                // last LoadOccupations.
                for (int i = 0; i < occupations.Length; i++)
                {
                    if (occupations[i].Name == cbOccupation.Text)
                    {
                        foundnew = false;
                        break;
                    }
                }
                // A new occupation name is saved for later use. The customer keeps only the
                // occupation text, set above, not an id.
                if (foundnew)
                {
                    Logging.Debug("[customerdata] Saving new occupation");
                    Occupation occupation = new Occupation();
                    occupation.Name = cbOccupation.Text;
                    occupation.Save();

                    // Rebinding replaces the occupations field, so a later save finds this name
                    // and does not create it again.
                    LoadOccupations();
                    cbOccupation.SelectedItem = occupation;
                }

                // Reached only when no exception was thrown and the NIP prompt was not cancelled.
                cdata.Message("Dane klienta zostały zapisane");
            }
            catch (Exception ex)
            {
                Logging.Error("Save customer error", ex);
                // Any failure during the save ends here. The user sees one message, and the
                // exception is only logged.
                MessageBox.Show("Nie udało się zapisać danych klienta. Jeżeli ten błąd się powatarza skontaktuj się z nami przez Zgłoś uwagę z menu programu. Dziękujemy!");
            }
        }

        private void dtNamesday_ValueChanged(object sender, EventArgs e)
        {
            dtNamesday.RightToLeftLayout = false;
        }

        /// <summary>
        /// Unlike LoadOccupations, this binds whatever FindAll returns, even an empty array, so the
        /// field and the combo always change together.
        /// </summary>
        public void LoadCategories()
        {

            // The array is kept in the field because SaveCustomerData indexes it by SelectedIndex.
            categories = WeldeLio.Data.Categories.FindAll();
            cbCategory.DataSource = categories;
            cbCategory.DisplayMember = "Name";
        }

        #endregion

        private void tbPesel_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so the birth date follows the number while it is typed.
            // Fewer than six characters change nothing.
            if (tbPesel.Text.Trim().Length >= 6)
            {
                try
                {
                    // The length check above guarantees at least six characters, so none of the
                    // three Substring calls can run past the end of the text.
                    var year = tbPesel.Text.Trim().Substring(0, 2);
                    var month = tbPesel.Text.Trim().Substring(2, 2);
                    var day = tbPesel.Text.Trim().Substring(4, 2);

                    int dyear = -1;
                    int dmonth = -1;
                    int dday = -1;

                    // TryParse sets its out value to 0 when parsing fails, so a pair that is not a
                    // number ends as 0 and is rejected below. For "8a0312", the year is 0 and
                    // nothing changes.
                    int.TryParse(year, out dyear);
                    int.TryParse(month, out dmonth);
                    int.TryParse(day, out dday);

                    // The first six characters are read as two-digit year, month and day, and 1900
                    // is always added to the year. For example "850312…" gives 12 March 1985. A
                    // year of "00", a month of 0 or above 12, and a day of 0 or above 31 leave the
                    // picker unchanged.
                    if (dyear > 0 && dmonth > 0 && dmonth <= 12 && dday <= 31 && dday > 0)
                    {
                        // A day up to 31 passes the check for any month. For 31 April the DateTime
                        // constructor throws, and the catch below only logs it, so the picker
                        // keeps its previous value.
                        var date = new DateTime(dyear + 1900, dmonth, dday);

                        // A derived date brings the picker back even if the user had hidden it
                        // with btEnableBirth.
                        tbBirthHide.Visible = false;
                        dtBirthDate.Visible = true;

                        // SaveCustomerData reads Enabled to decide whether to store the date, so
                        // the picker must end up enabled for the derived date to be saved.
                        dtBirthDate.Enabled = false;
                        dtBirthDate.Enabled = true;
                        dtBirthDate.Value = date;
                    }
                }
                catch (Exception ex)
                {
                    // Only the DateTime constructor can throw inside this try, which happens for a
                    // day that does not exist in its month. The picker then keeps its earlier
                    // value.
                    Logging.Error("Błąd podczas parsowania pesel/regon: ", ex);
                }
            }
        }

        private void tbForename_Leave(object sender, EventArgs e)
        {
            if (UserId == -1)
                if (tbForename.Text.Trim().Length > 0 || tbLastname.Text.Trim().Length > 0)
                {
                    CheckExistingUsers(tbForename.Text.Trim(), tbLastname.Text.Trim(), this.tbPesel.Text.Trim());
                }
        }

        private void tbLastname_Leave(object sender, EventArgs e)
        {
            // The check runs on leaving the last name, so the first name should already be filled
            // by then. Tab order is across first.
            if (UserId == -1)
                CheckExistingUsers(tbForename.Text.Trim(), tbLastname.Text.Trim(), this.tbPesel.Text.Trim());
        }

        private void linkWWW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string adress = tbWWW.Text.Trim();
                if (!(adress.StartsWith("http://")))
                    adress = "http://" + adress;

                // The address is passed as FileName, so the system opens it with the handler
                // registered for the URL.
                Process p = new Process();
                p.StartInfo.FileName = adress;

                // Errors from starting the browser, such as an empty or malformed address, are
                // only logged.
                p.Start();
            }
            catch (Exception ex)
            {
                Logging.Error("Customer Data [LinkWWW]: ", ex);
            }
        }

        private void llEmail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process p = new Process();
            // The text is passed as it is to the default mail handler. Unlike the web link, there
            // is no try/catch here.
            p.StartInfo.FileName = "mailto:" + tbEmail.Text;

            // Any exception from starting the mail handler goes out to the caller of the
            // LinkClicked event.
            p.Start();
        }

        private void tbPesel_Leave(object sender, EventArgs e)
        {
            // UserId stays -1 only for a customer who had no object when the panel was built.
            // Duplicate checks run only in that case, and the result of the prompt is not used
            // here.
            if (UserId == -1)
                CheckExistingUsers(tbForename.Text.Trim(), tbLastname.Text.Trim(), this.tbPesel.Text.Trim());
        }


        /// <summary>
        /// The name match can be silenced with DisableCustomerChecks, but a PESEL match always
        /// asks. It returns false when the user picks Cancel at either prompt, and true otherwise.
        /// </summary>
        public static bool CheckExistingUsers(string firstName, string lastName, string pesel)
        {
            // The lookup takes the last name first and the first name second, the reverse of this
            // method's parameter order. The Leave handlers may pass empty strings, and the lookup
            // still runs with them.
            var cs = Data.Customer.FindAllByNameSurname(lastName, firstName);
            if (cs.Length > 0)
            {
                // When name checks are disabled, a name match is ignored and the method goes
                // straight on to the PESEL check.
                if (!DisableCustomerChecks)
                {
                    DialogResult d = MessageBox.Show(Resources.UsersExists, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
                    if (d == DialogResult.Cancel)
                        return false;
                }
            }

            // An empty PESEL skips the lookup, so a customer without a number is only matched by
            // name.
            if ( pesel.Length>0 && Data.Customer.FindByPesel(pesel) != null)
            {
                // This prompt appears whenever a customer with the same PESEL is found, regardless
                // of DisableCustomerChecks.
                DialogResult d = MessageBox.Show(Resources.UserWithSamePeselExists, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
                if (d == DialogResult.Cancel)
                    return false;
            }

            // Reached when there is no match, or when the user pressed OK at every prompt that
            // appeared.
            return true;
        }
    }
}
