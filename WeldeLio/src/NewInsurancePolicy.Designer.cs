namespace WeldeLio
{
	partial class NewInsurancePolicy
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewInsurancePolicy));
			this.label61 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label59 = new System.Windows.Forms.Label();
			this.bAddYear = new Possible.UI.Forms.Button();
			this.lvYears = new Possible.UI.Forms.ListView();
			this.Rok = new System.Windows.Forms.ColumnHeader();
			this.Skladka = new System.Windows.Forms.ColumnHeader();
			this.WartoscSk = new System.Windows.Forms.ColumnHeader();
			this.RodzajPl = new System.Windows.Forms.ColumnHeader();
			this.Su = new System.Windows.Forms.ColumnHeader();
			this.WartoscPol = new System.Windows.Forms.ColumnHeader();
			this.WartoscWyk = new System.Windows.Forms.ColumnHeader();
			this.label6 = new Possible.UI.Forms.Label();
			this.label5 = new Possible.UI.Forms.Label();
			this.tbNumber = new Possible.UI.Forms.TextBox();
			this.label4 = new Possible.UI.Forms.Label();
			this.btInsuranceComp = new Possible.UI.Forms.Button();
			this.cbInsuranceComp = new Possible.UI.Forms.ComboBox();
			this.label2 = new Possible.UI.Forms.Label();
			this.panel11 = new Possible.UI.Forms.Panel();
			this.LIkeDateStart = new System.Windows.Forms.Label();
			this.dpIkeStartDate = new Possible.UI.Forms.DatePicker();
			this.cbIkePaymentType = new Possible.UI.Forms.ComboBox();
			this.tbIkePay = new Possible.UI.Forms.MoneyTextBox();
			this.panel1 = new Possible.UI.Forms.Panel();
			this.datePickerRemOff = new Possible.UI.Forms.DatePicker();
			this.label3 = new Possible.UI.Forms.Label();
			this.btPolicyAddEndDate = new Possible.UI.Forms.Button();
			this.btTypeEdit = new Possible.UI.Forms.Button();
			this.dtPolicyEnd = new Possible.UI.Forms.DatePicker();
			this.label11 = new Possible.UI.Forms.Label();
			this.tbPolicyEndHide = new Possible.UI.Forms.TextBox();
			this.tbPolicyType = new Possible.UI.Forms.TextBox();
			this.dtPolicyStart = new Possible.UI.Forms.DatePicker();
			this.tbPolicyContractMain = new Possible.UI.Forms.TextBox();
			this.tbPolicyNumber = new Possible.UI.Forms.TextBox();
			this.label62 = new Possible.UI.Forms.Label();
			this.label29 = new Possible.UI.Forms.Label();
			this.btStatusEdit = new Possible.UI.Forms.Button();
			this.btPolicyContractMain = new Possible.UI.Forms.Button();
			this.tbPolicyStatus = new Possible.UI.Forms.TextBox();
			this.tbPolicyContractSub = new Possible.UI.Forms.TextBox();
			this.btPolicyContractSubEdit = new Possible.UI.Forms.Button();
			this.chkPolicyCompany = new Possible.UI.Forms.CheckBox();
			this.label39 = new Possible.UI.Forms.Label();
			this.label45 = new Possible.UI.Forms.Label();
			this.cbPolicyCompany = new Possible.UI.Forms.ComboBox();
			this.btPolicyCompanyAdd = new Possible.UI.Forms.Button();
			this.btCompanyEdit = new Possible.UI.Forms.Button();
			this.label1 = new Possible.UI.Forms.Label();
			this.tbPolicyDescription = new Possible.UI.Forms.TextBox();
			this.label40 = new Possible.UI.Forms.Label();
			this.cbPolicyInsured = new Possible.UI.Forms.ComboBox();
			this.cbPolicyUposazeni = new Possible.UI.Forms.ComboBox();
			this.btPolicyUposazeni = new Possible.UI.Forms.Button();
			this.tbInsuredHide = new Possible.UI.Forms.TextBox();
			this.btNewInsured = new Possible.UI.Forms.Button();
			this.btEnableInsured = new Possible.UI.Forms.Button();
			this.cbFunds = new Possible.UI.Forms.ComboBox();
			this.btEditFunds = new Possible.UI.Forms.Button();
			this.btPolicySave = new Possible.UI.Forms.Button();
			this.btPolicyDelete = new Possible.UI.Forms.Button();
			this.chkRemOff = new Possible.UI.Forms.CheckBox();
			this.cbIkeActiv = new Possible.UI.Forms.CheckBox();
			this.panel11.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label61
			// 
			this.label61.AutoSize = true;
			this.label61.Location = new System.Drawing.Point(6, 262);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(77, 13);
			this.label61.TabIndex = 72;
			this.label61.Text = "Ubezpieczony:";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 71);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(69, 13);
			this.label10.TabIndex = 97;
			this.label10.Text = "Status polisy:";
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.Location = new System.Drawing.Point(6, 296);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(60, 13);
			this.label59.TabIndex = 70;
			this.label59.Text = "Uposażeni:";
			this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// bAddYear
			// 
			this.bAddYear.Image = global::WeldeLio.Properties.Resources.contact_new;
			this.bAddYear.Location = new System.Drawing.Point(9, 512);
			this.bAddYear.Name = "bAddYear";
			this.bAddYear.Size = new System.Drawing.Size(166, 28);
			this.bAddYear.Skin = null;
			this.bAddYear.Special = null;
			this.bAddYear.TabIndex = 109;
			this.bAddYear.Text = "Dodaj nowy rok do polisy";
			this.bAddYear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.bAddYear.UseSkinning = false;
			this.bAddYear.UseVisualStyleBackColor = true;
			this.bAddYear.Click += new System.EventHandler(this.bAddYear_Click);
			// 
			// lvYears
			// 
			this.lvYears.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.Rok,
			this.Skladka,
			this.WartoscSk,
			this.RodzajPl,
			this.Su,
			this.WartoscPol,
			this.WartoscWyk});
			this.lvYears.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lvYears.FullRowSelect = true;
			this.lvYears.GridLines = true;
			this.lvYears.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvYears.Location = new System.Drawing.Point(9, 392);
			this.lvYears.MultiSelect = false;
			this.lvYears.Name = "lvYears";
			this.lvYears.Size = new System.Drawing.Size(523, 114);
			this.lvYears.TabIndex = 108;
			this.lvYears.UseCompatibleStateImageBehavior = false;
			this.lvYears.View = System.Windows.Forms.View.Details;
			this.lvYears.DoubleClick += new System.EventHandler(this.lvYears_DoubleClick);
			// 
			// Rok
			// 
			this.Rok.Text = "Rok";
			// 
			// Skladka
			// 
			this.Skladka.Text = "Składka";
			// 
			// WartoscSk
			// 
			this.WartoscSk.Text = "Wartość Składki";
			this.WartoscSk.Width = 97;
			// 
			// RodzajPl
			// 
			this.RodzajPl.Text = "Płatność";
			// 
			// Su
			// 
			this.Su.Text = "SU";
			// 
			// WartoscPol
			// 
			this.WartoscPol.Text = "Wartość Polisy";
			this.WartoscPol.Width = 86;
			// 
			// WartoscWyk
			// 
			this.WartoscWyk.Text = "Wartość wykupu";
			this.WartoscWyk.Width = 95;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(264, 40);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 13);
			this.label6.TabIndex = 107;
			this.label6.Text = "Ważna do:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(19, 43);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(59, 13);
			this.label5.TabIndex = 106;
			this.label5.Text = "Ważna od:";
			// 
			// tbNumber
			// 
			this.tbNumber.Location = new System.Drawing.Point(330, 9);
			this.tbNumber.Name = "tbNumber";
			this.tbNumber.Size = new System.Drawing.Size(138, 20);
			this.tbNumber.TabIndex = 105;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(264, 12);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(63, 13);
			this.label4.TabIndex = 104;
			this.label4.Text = "Nr wniosku:";
			// 
			// btInsuranceComp
			// 
			this.btInsuranceComp.Image = global::WeldeLio.Properties.Resources.edit_find_replace;
			this.btInsuranceComp.Location = new System.Drawing.Point(267, 194);
			this.btInsuranceComp.Name = "btInsuranceComp";
			this.btInsuranceComp.Size = new System.Drawing.Size(36, 28);
			this.btInsuranceComp.Skin = null;
			this.btInsuranceComp.Special = null;
			this.btInsuranceComp.TabIndex = 103;
			this.btInsuranceComp.UseSkinning = false;
			this.btInsuranceComp.UseVisualStyleBackColor = true;
			this.btInsuranceComp.Click += new System.EventHandler(this.btInsuranceComp_Click);
			// 
			// cbInsuranceComp
			// 
			this.cbInsuranceComp.FormattingEnabled = true;
			this.cbInsuranceComp.Location = new System.Drawing.Point(110, 197);
			this.cbInsuranceComp.Name = "cbInsuranceComp";
			this.cbInsuranceComp.Size = new System.Drawing.Size(131, 21);
			this.cbInsuranceComp.TabIndex = 102;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 203);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(69, 13);
			this.label2.TabIndex = 101;
			this.label2.Text = "Towarzystwo";
			// 
			// panel11
			// 
			this.panel11.Controls.Add(this.LIkeDateStart);
			this.panel11.Controls.Add(this.dpIkeStartDate);
			this.panel11.Controls.Add(this.cbIkePaymentType);
			this.panel11.Controls.Add(this.tbIkePay);
			this.panel11.Location = new System.Drawing.Point(106, 321);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(429, 30);
			this.panel11.TabIndex = 100;
			// 
			// LIkeDateStart
			// 
			this.LIkeDateStart.AutoSize = true;
			this.LIkeDateStart.Location = new System.Drawing.Point(0, 5);
			this.LIkeDateStart.Name = "LIkeDateStart";
			this.LIkeDateStart.Size = new System.Drawing.Size(93, 13);
			this.LIkeDateStart.TabIndex = 78;
			this.LIkeDateStart.Text = "Data rozpoczęcia:";
			this.LIkeDateStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dpIkeStartDate
			// 
			this.dpIkeStartDate.Location = new System.Drawing.Point(100, 2);
			this.dpIkeStartDate.Name = "dpIkeStartDate";
			this.dpIkeStartDate.Size = new System.Drawing.Size(96, 22);
			this.dpIkeStartDate.TabIndex = 79;
			this.dpIkeStartDate.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			// 
			// cbIkePaymentType
			// 
			this.cbIkePaymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbIkePaymentType.FormattingEnabled = true;
			this.cbIkePaymentType.Items.AddRange(new object[] {
			"regularna",
			"nieregularna"});
			this.cbIkePaymentType.Location = new System.Drawing.Point(211, 3);
			this.cbIkePaymentType.Name = "cbIkePaymentType";
			this.cbIkePaymentType.Size = new System.Drawing.Size(94, 21);
			this.cbIkePaymentType.TabIndex = 0;
			// 
			// tbIkePay
			// 
			this.tbIkePay.Location = new System.Drawing.Point(320, 3);
			this.tbIkePay.Name = "tbIkePay";
			this.tbIkePay.Size = new System.Drawing.Size(105, 23);
			this.tbIkePay.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.datePickerRemOff);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Location = new System.Drawing.Point(110, 357);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(216, 29);
			this.panel1.TabIndex = 99;
			// 
			// datePickerRemOff
			// 
			this.datePickerRemOff.Location = new System.Drawing.Point(97, 0);
			this.datePickerRemOff.Name = "datePickerRemOff";
			this.datePickerRemOff.Size = new System.Drawing.Size(96, 22);
			this.datePickerRemOff.TabIndex = 54;
			this.datePickerRemOff.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(-3, 4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(90, 13);
			this.label3.TabIndex = 55;
			this.label3.Text = "Data wyłączenia:";
			// 
			// btPolicyAddEndDate
			// 
			this.btPolicyAddEndDate.Image = global::WeldeLio.Properties.Resources.mail_send_receive;
			this.btPolicyAddEndDate.Location = new System.Drawing.Point(431, 33);
			this.btPolicyAddEndDate.Name = "btPolicyAddEndDate";
			this.btPolicyAddEndDate.Size = new System.Drawing.Size(37, 23);
			this.btPolicyAddEndDate.Skin = null;
			this.btPolicyAddEndDate.Special = null;
			this.btPolicyAddEndDate.TabIndex = 0;
			this.btPolicyAddEndDate.UseSkinning = false;
			this.btPolicyAddEndDate.UseVisualStyleBackColor = true;
			this.btPolicyAddEndDate.Click += new System.EventHandler(this.btPolicyAddEndDate_Click);
			// 
			// btTypeEdit
			// 
			this.btTypeEdit.Image = global::WeldeLio.Properties.Resources.edit_find_replace;
			this.btTypeEdit.Location = new System.Drawing.Point(489, 67);
			this.btTypeEdit.Name = "btTypeEdit";
			this.btTypeEdit.Size = new System.Drawing.Size(34, 23);
			this.btTypeEdit.Skin = null;
			this.btTypeEdit.Special = null;
			this.btTypeEdit.TabIndex = 98;
			this.btTypeEdit.UseSkinning = false;
			this.btTypeEdit.UseVisualStyleBackColor = true;
			this.btTypeEdit.Click += new System.EventHandler(this.btTypeEdit_Click);
			// 
			// dtPolicyEnd
			// 
			this.dtPolicyEnd.Location = new System.Drawing.Point(330, 40);
			this.dtPolicyEnd.Name = "dtPolicyEnd";
			this.dtPolicyEnd.Size = new System.Drawing.Size(100, 22);
			this.dtPolicyEnd.TabIndex = 0;
			this.dtPolicyEnd.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dtPolicyEnd.Load += new System.EventHandler(this.dtPolicyEnd_Load);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(107, 105);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(112, 13);
			this.label11.TabIndex = 4;
			this.label11.Text = "Umowa główna (kod):";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbPolicyEndHide
			// 
			this.tbPolicyEndHide.Location = new System.Drawing.Point(329, 40);
			this.tbPolicyEndHide.Name = "tbPolicyEndHide";
			this.tbPolicyEndHide.Size = new System.Drawing.Size(100, 20);
			this.tbPolicyEndHide.TabIndex = 1;
			// 
			// tbPolicyType
			// 
			this.tbPolicyType.BackColor = System.Drawing.SystemColors.Window;
			this.tbPolicyType.Location = new System.Drawing.Point(343, 68);
			this.tbPolicyType.Name = "tbPolicyType";
			this.tbPolicyType.ReadOnly = true;
			this.tbPolicyType.Size = new System.Drawing.Size(129, 20);
			this.tbPolicyType.TabIndex = 97;
			// 
			// dtPolicyStart
			// 
			this.dtPolicyStart.Location = new System.Drawing.Point(109, 40);
			this.dtPolicyStart.Name = "dtPolicyStart";
			this.dtPolicyStart.Size = new System.Drawing.Size(102, 22);
			this.dtPolicyStart.TabIndex = 0;
			this.dtPolicyStart.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dtPolicyStart.Load += new System.EventHandler(this.dtPolicyStart_Load);
			// 
			// tbPolicyContractMain
			// 
			this.tbPolicyContractMain.Location = new System.Drawing.Point(110, 122);
			this.tbPolicyContractMain.Name = "tbPolicyContractMain";
			this.tbPolicyContractMain.Size = new System.Drawing.Size(108, 20);
			this.tbPolicyContractMain.TabIndex = 0;
			// 
			// tbPolicyNumber
			// 
			this.tbPolicyNumber.BackColor = System.Drawing.SystemColors.Window;
			this.tbPolicyNumber.Location = new System.Drawing.Point(109, 9);
			this.tbPolicyNumber.MaxLength = 50;
			this.tbPolicyNumber.Name = "tbPolicyNumber";
			this.tbPolicyNumber.Size = new System.Drawing.Size(131, 20);
			this.tbPolicyNumber.TabIndex = 47;
			// 
			// label62
			// 
			this.label62.AutoSize = true;
			this.label62.Location = new System.Drawing.Point(309, 71);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(28, 13);
			this.label62.TabIndex = 94;
			this.label62.Text = "Typ:";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(6, 12);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(70, 13);
			this.label29.TabIndex = 25;
			this.label29.Text = "Numer polisy:";
			// 
			// btStatusEdit
			// 
			this.btStatusEdit.Image = global::WeldeLio.Properties.Resources.edit_find_replace;
			this.btStatusEdit.Location = new System.Drawing.Point(247, 67);
			this.btStatusEdit.Name = "btStatusEdit";
			this.btStatusEdit.Size = new System.Drawing.Size(36, 23);
			this.btStatusEdit.Skin = null;
			this.btStatusEdit.Special = null;
			this.btStatusEdit.TabIndex = 96;
			this.btStatusEdit.UseSkinning = false;
			this.btStatusEdit.UseVisualStyleBackColor = true;
			this.btStatusEdit.Click += new System.EventHandler(this.btStatusEdit_Click);
			// 
			// btPolicyContractMain
			// 
			this.btPolicyContractMain.Image = global::WeldeLio.Properties.Resources.edit_find_replace;
			this.btPolicyContractMain.Location = new System.Drawing.Point(228, 111);
			this.btPolicyContractMain.Name = "btPolicyContractMain";
			this.btPolicyContractMain.Size = new System.Drawing.Size(36, 27);
			this.btPolicyContractMain.Skin = null;
			this.btPolicyContractMain.Special = null;
			this.btPolicyContractMain.TabIndex = 1;
			this.btPolicyContractMain.UseSkinning = false;
			this.btPolicyContractMain.UseVisualStyleBackColor = true;
			this.btPolicyContractMain.Click += new System.EventHandler(this.btPolicyContractMain_Click);
			// 
			// tbPolicyStatus
			// 
			this.tbPolicyStatus.BackColor = System.Drawing.SystemColors.Window;
			this.tbPolicyStatus.ForeColor = System.Drawing.Color.Black;
			this.tbPolicyStatus.Location = new System.Drawing.Point(110, 68);
			this.tbPolicyStatus.Name = "tbPolicyStatus";
			this.tbPolicyStatus.ReadOnly = true;
			this.tbPolicyStatus.Size = new System.Drawing.Size(125, 20);
			this.tbPolicyStatus.TabIndex = 95;
			// 
			// tbPolicyContractSub
			// 
			this.tbPolicyContractSub.BackColor = System.Drawing.SystemColors.Window;
			this.tbPolicyContractSub.Location = new System.Drawing.Point(278, 120);
			this.tbPolicyContractSub.Name = "tbPolicyContractSub";
			this.tbPolicyContractSub.ReadOnly = true;
			this.tbPolicyContractSub.Size = new System.Drawing.Size(165, 20);
			this.tbPolicyContractSub.TabIndex = 0;
			// 
			// btPolicyContractSubEdit
			// 
			this.btPolicyContractSubEdit.Image = global::WeldeLio.Properties.Resources.editpaste;
			this.btPolicyContractSubEdit.Location = new System.Drawing.Point(458, 112);
			this.btPolicyContractSubEdit.Name = "btPolicyContractSubEdit";
			this.btPolicyContractSubEdit.Size = new System.Drawing.Size(74, 30);
			this.btPolicyContractSubEdit.Skin = null;
			this.btPolicyContractSubEdit.Special = null;
			this.btPolicyContractSubEdit.TabIndex = 53;
			this.btPolicyContractSubEdit.Text = "Edycja";
			this.btPolicyContractSubEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btPolicyContractSubEdit.UseSkinning = false;
			this.btPolicyContractSubEdit.UseVisualStyleBackColor = true;
			this.btPolicyContractSubEdit.Click += new System.EventHandler(this.btPolicyContractSubEdit_Click);
			// 
			// chkPolicyCompany
			// 
			this.chkPolicyCompany.Location = new System.Drawing.Point(9, 155);
			this.chkPolicyCompany.Name = "chkPolicyCompany";
			this.chkPolicyCompany.Size = new System.Drawing.Size(99, 25);
			this.chkPolicyCompany.TabIndex = 52;
			this.chkPolicyCompany.Text = "Polisa zbiorowa";
			this.chkPolicyCompany.UseVisualStyleBackColor = true;
			this.chkPolicyCompany.CheckedChanged += new System.EventHandler(this.chkPolicyCompany_CheckedChanged);
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(275, 105);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(124, 13);
			this.label39.TabIndex = 24;
			this.label39.Text = "Lista pozostałych umów:";
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(114, 159);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(35, 13);
			this.label45.TabIndex = 34;
			this.label45.Text = "Firma:";
			// 
			// cbPolicyCompany
			// 
			this.cbPolicyCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPolicyCompany.Enabled = false;
			this.cbPolicyCompany.FormattingEnabled = true;
			this.cbPolicyCompany.Location = new System.Drawing.Point(156, 156);
			this.cbPolicyCompany.Name = "cbPolicyCompany";
			this.cbPolicyCompany.Size = new System.Drawing.Size(170, 21);
			this.cbPolicyCompany.TabIndex = 53;
			// 
			// btPolicyCompanyAdd
			// 
			this.btPolicyCompanyAdd.BackgroundImage = global::WeldeLio.Properties.Resources.list_add;
			this.btPolicyCompanyAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btPolicyCompanyAdd.Location = new System.Drawing.Point(445, 154);
			this.btPolicyCompanyAdd.Name = "btPolicyCompanyAdd";
			this.btPolicyCompanyAdd.Size = new System.Drawing.Size(87, 25);
			this.btPolicyCompanyAdd.Skin = null;
			this.btPolicyCompanyAdd.Special = null;
			this.btPolicyCompanyAdd.TabIndex = 54;
			this.btPolicyCompanyAdd.Text = "Dodaj";
			this.btPolicyCompanyAdd.UseSkinning = false;
			this.btPolicyCompanyAdd.UseVisualStyleBackColor = true;
			this.btPolicyCompanyAdd.Click += new System.EventHandler(this.btPolicyCompanyAdd_Click);
			// 
			// btCompanyEdit
			// 
			this.btCompanyEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btCompanyEdit.Image = global::WeldeLio.Properties.Resources.edit_find_replace;
			this.btCompanyEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btCompanyEdit.Location = new System.Drawing.Point(343, 154);
			this.btCompanyEdit.Name = "btCompanyEdit";
			this.btCompanyEdit.Size = new System.Drawing.Size(87, 25);
			this.btCompanyEdit.Skin = null;
			this.btCompanyEdit.Special = null;
			this.btCompanyEdit.TabIndex = 55;
			this.btCompanyEdit.Text = "Edycja";
			this.btCompanyEdit.UseSkinning = false;
			this.btCompanyEdit.UseVisualStyleBackColor = true;
			this.btCompanyEdit.Click += new System.EventHandler(this.btCompanyEdit_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(326, 299);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 98;
			this.label1.Text = "Fundusze:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbPolicyDescription
			// 
			this.tbPolicyDescription.Location = new System.Drawing.Point(110, 227);
			this.tbPolicyDescription.Multiline = true;
			this.tbPolicyDescription.Name = "tbPolicyDescription";
			this.tbPolicyDescription.Size = new System.Drawing.Size(422, 27);
			this.tbPolicyDescription.TabIndex = 62;
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(6, 229);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(31, 13);
			this.label40.TabIndex = 23;
			this.label40.Text = "Opis:";
			// 
			// cbPolicyInsured
			// 
			this.cbPolicyInsured.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPolicyInsured.FormattingEnabled = true;
			this.cbPolicyInsured.Location = new System.Drawing.Point(110, 261);
			this.cbPolicyInsured.Name = "cbPolicyInsured";
			this.cbPolicyInsured.Size = new System.Drawing.Size(137, 21);
			this.cbPolicyInsured.TabIndex = 0;
			// 
			// cbPolicyUposazeni
			// 
			this.cbPolicyUposazeni.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPolicyUposazeni.FormattingEnabled = true;
			this.cbPolicyUposazeni.Location = new System.Drawing.Point(110, 295);
			this.cbPolicyUposazeni.Name = "cbPolicyUposazeni";
			this.cbPolicyUposazeni.Size = new System.Drawing.Size(138, 21);
			this.cbPolicyUposazeni.Sorted = true;
			this.cbPolicyUposazeni.TabIndex = 0;
			// 
			// btPolicyUposazeni
			// 
			this.btPolicyUposazeni.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btPolicyUposazeni.Location = new System.Drawing.Point(256, 293);
			this.btPolicyUposazeni.Name = "btPolicyUposazeni";
			this.btPolicyUposazeni.Size = new System.Drawing.Size(67, 22);
			this.btPolicyUposazeni.Skin = null;
			this.btPolicyUposazeni.Special = null;
			this.btPolicyUposazeni.TabIndex = 0;
			this.btPolicyUposazeni.Text = "Edycja";
			this.btPolicyUposazeni.UseSkinning = false;
			this.btPolicyUposazeni.UseVisualStyleBackColor = true;
			this.btPolicyUposazeni.Click += new System.EventHandler(this.btPolicyUposazeni_Click);
			// 
			// tbInsuredHide
			// 
			this.tbInsuredHide.Location = new System.Drawing.Point(110, 262);
			this.tbInsuredHide.Name = "tbInsuredHide";
			this.tbInsuredHide.Size = new System.Drawing.Size(138, 20);
			this.tbInsuredHide.TabIndex = 1;
			// 
			// btNewInsured
			// 
			this.btNewInsured.Image = global::WeldeLio.Properties.Resources.list_add;
			this.btNewInsured.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btNewInsured.Location = new System.Drawing.Point(256, 260);
			this.btNewInsured.Name = "btNewInsured";
			this.btNewInsured.Size = new System.Drawing.Size(67, 21);
			this.btNewInsured.Skin = null;
			this.btNewInsured.Special = null;
			this.btNewInsured.TabIndex = 2;
			this.btNewInsured.Text = "Nowy";
			this.btNewInsured.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btNewInsured.UseSkinning = false;
			this.btNewInsured.UseVisualStyleBackColor = true;
			this.btNewInsured.Click += new System.EventHandler(this.btNewInsured_Click);
			// 
			// btEnableInsured
			// 
			this.btEnableInsured.Image = global::WeldeLio.Properties.Resources.mail_send_receive;
			this.btEnableInsured.Location = new System.Drawing.Point(330, 260);
			this.btEnableInsured.Name = "btEnableInsured";
			this.btEnableInsured.Size = new System.Drawing.Size(42, 21);
			this.btEnableInsured.Skin = null;
			this.btEnableInsured.Special = null;
			this.btEnableInsured.TabIndex = 0;
			this.btEnableInsured.UseSkinning = false;
			this.btEnableInsured.UseVisualStyleBackColor = true;
			this.btEnableInsured.Click += new System.EventHandler(this.btEnableInsured_Click);
			// 
			// cbFunds
			// 
			this.cbFunds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFunds.FormattingEnabled = true;
			this.cbFunds.Location = new System.Drawing.Point(382, 296);
			this.cbFunds.Name = "cbFunds";
			this.cbFunds.Size = new System.Drawing.Size(86, 21);
			this.cbFunds.TabIndex = 0;
			// 
			// btEditFunds
			// 
			this.btEditFunds.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btEditFunds.Location = new System.Drawing.Point(471, 295);
			this.btEditFunds.Name = "btEditFunds";
			this.btEditFunds.Size = new System.Drawing.Size(61, 22);
			this.btEditFunds.Skin = null;
			this.btEditFunds.Special = null;
			this.btEditFunds.TabIndex = 1;
			this.btEditFunds.Text = "Fundusze";
			this.btEditFunds.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btEditFunds.UseSkinning = false;
			this.btEditFunds.UseVisualStyleBackColor = true;
			this.btEditFunds.Click += new System.EventHandler(this.btEditFunds_Click);
			// 
			// btPolicySave
			// 
			this.btPolicySave.Image = ((System.Drawing.Image)(resources.GetObject("btPolicySave.Image")));
			this.btPolicySave.Location = new System.Drawing.Point(9, 559);
			this.btPolicySave.Name = "btPolicySave";
			this.btPolicySave.Size = new System.Drawing.Size(119, 36);
			this.btPolicySave.Skin = null;
			this.btPolicySave.Special = null;
			this.btPolicySave.TabIndex = 63;
			this.btPolicySave.Text = "Zapisz polisę";
			this.btPolicySave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btPolicySave.UseSkinning = false;
			this.btPolicySave.UseVisualStyleBackColor = true;
			this.btPolicySave.Click += new System.EventHandler(this.btPolicySave_Click);
			// 
			// btPolicyDelete
			// 
			this.btPolicyDelete.Image = ((System.Drawing.Image)(resources.GetObject("btPolicyDelete.Image")));
			this.btPolicyDelete.Location = new System.Drawing.Point(134, 559);
			this.btPolicyDelete.Name = "btPolicyDelete";
			this.btPolicyDelete.Size = new System.Drawing.Size(113, 36);
			this.btPolicyDelete.Skin = null;
			this.btPolicyDelete.Special = null;
			this.btPolicyDelete.TabIndex = 64;
			this.btPolicyDelete.Text = "Usuń polisę";
			this.btPolicyDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btPolicyDelete.UseSkinning = false;
			this.btPolicyDelete.UseVisualStyleBackColor = true;
			this.btPolicyDelete.Click += new System.EventHandler(this.btPolicyDelete_Click);
			// 
			// chkRemOff
			// 
			this.chkRemOff.Location = new System.Drawing.Point(9, 358);
			this.chkRemOff.Name = "chkRemOff";
			this.chkRemOff.Size = new System.Drawing.Size(95, 20);
			this.chkRemOff.TabIndex = 53;
			this.chkRemOff.Text = "Nie przypominaj";
			this.chkRemOff.UseVisualStyleBackColor = true;
			this.chkRemOff.CheckedChanged += new System.EventHandler(this.chkRemOff_CheckedChanged);
			// 
			// cbIkeActiv
			// 
			this.cbIkeActiv.AutoSize = true;
			this.cbIkeActiv.Location = new System.Drawing.Point(9, 327);
			this.cbIkeActiv.Name = "cbIkeActiv";
			this.cbIkeActiv.Size = new System.Drawing.Size(43, 17);
			this.cbIkeActiv.TabIndex = 77;
			this.cbIkeActiv.Text = "IKE";
			this.cbIkeActiv.UseVisualStyleBackColor = true;
			this.cbIkeActiv.CheckedChanged += new System.EventHandler(this.cbIkeActiv_CheckedChanged);
			// 
			// NewInsurancePolicy
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(543, 598);
			this.Controls.Add(this.bAddYear);
			this.Controls.Add(this.lvYears);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.tbNumber);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.btInsuranceComp);
			this.Controls.Add(this.cbInsuranceComp);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.panel11);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btPolicyAddEndDate);
			this.Controls.Add(this.btTypeEdit);
			this.Controls.Add(this.dtPolicyEnd);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.tbPolicyEndHide);
			this.Controls.Add(this.tbPolicyType);
			this.Controls.Add(this.dtPolicyStart);
			this.Controls.Add(this.tbPolicyContractMain);
			this.Controls.Add(this.tbPolicyNumber);
			this.Controls.Add(this.label62);
			this.Controls.Add(this.label29);
			this.Controls.Add(this.btStatusEdit);
			this.Controls.Add(this.btPolicyContractMain);
			this.Controls.Add(this.tbPolicyStatus);
			this.Controls.Add(this.tbPolicyContractSub);
			this.Controls.Add(this.btPolicyContractSubEdit);
			this.Controls.Add(this.chkPolicyCompany);
			this.Controls.Add(this.label39);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label45);
			this.Controls.Add(this.cbPolicyCompany);
			this.Controls.Add(this.btPolicyCompanyAdd);
			this.Controls.Add(this.btCompanyEdit);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tbPolicyDescription);
			this.Controls.Add(this.label40);
			this.Controls.Add(this.cbPolicyInsured);
			this.Controls.Add(this.cbPolicyUposazeni);
			this.Controls.Add(this.btPolicyUposazeni);
			this.Controls.Add(this.tbInsuredHide);
			this.Controls.Add(this.btNewInsured);
			this.Controls.Add(this.btEnableInsured);
			this.Controls.Add(this.label61);
			this.Controls.Add(this.cbFunds);
			this.Controls.Add(this.btEditFunds);
			this.Controls.Add(this.btPolicySave);
			this.Controls.Add(this.btPolicyDelete);
			this.Controls.Add(this.chkRemOff);
			this.Controls.Add(this.cbIkeActiv);
			this.Controls.Add(this.label59);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "NewInsurancePolicy";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Nowa polisa";
			this.panel11.ResumeLayout(false);
			this.panel11.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Possible.UI.Forms.TextBox tbPolicyDescription;
		private Possible.UI.Forms.CheckBox chkPolicyCompany;
		private Possible.UI.Forms.CheckBox chkRemOff;
		private Possible.UI.Forms.Label label40;
		private System.Windows.Forms.Label label61;
		private Possible.UI.Forms.Button btPolicyUposazeni;
		private Possible.UI.Forms.ComboBox cbPolicyUposazeni;
		private Possible.UI.Forms.Button btEditFunds;
		private Possible.UI.Forms.ComboBox cbFunds;
		private Possible.UI.Forms.TextBox tbInsuredHide;
		private Possible.UI.Forms.ComboBox cbPolicyInsured;
		private Possible.UI.Forms.Button btNewInsured;
		private Possible.UI.Forms.Button btEnableInsured;
		private Possible.UI.Forms.Button btPolicyAddEndDate;
		private Possible.UI.Forms.DatePicker dtPolicyEnd;
		private Possible.UI.Forms.TextBox tbPolicyEndHide;
		private Possible.UI.Forms.DatePicker dtPolicyStart;
		private Possible.UI.Forms.TextBox tbPolicyNumber;
		private Possible.UI.Forms.Label label29;
		private Possible.UI.Forms.Button btPolicyContractSubEdit;
		private Possible.UI.Forms.TextBox tbPolicyContractSub;
		private Possible.UI.Forms.Button btPolicyContractMain;
		private Possible.UI.Forms.TextBox tbPolicyContractMain;
		private Possible.UI.Forms.Label label11;
		private Possible.UI.Forms.Label label39;
		private Possible.UI.Forms.Button btPolicyCompanyAdd;
		private Possible.UI.Forms.ComboBox cbPolicyCompany;
		private Possible.UI.Forms.Button btCompanyEdit;
		private Possible.UI.Forms.Label label45;
		private Possible.UI.Forms.Button btTypeEdit;
		private Possible.UI.Forms.TextBox tbPolicyType;
		private Possible.UI.Forms.Button btStatusEdit;
		private Possible.UI.Forms.TextBox tbPolicyStatus;
		private Possible.UI.Forms.Label label62;
		private System.Windows.Forms.Label label10;
		private Possible.UI.Forms.CheckBox cbIkeActiv;
		private Possible.UI.Forms.MoneyTextBox tbIkePay;
		private Possible.UI.Forms.ComboBox cbIkePaymentType;
		private System.Windows.Forms.Label LIkeDateStart;
		private Possible.UI.Forms.DatePicker dpIkeStartDate;
		private Possible.UI.Forms.Button btPolicyDelete;
		private Possible.UI.Forms.Button btPolicySave;
		private System.Windows.Forms.Label label59;
		private Possible.UI.Forms.Label label3;
		private Possible.UI.Forms.DatePicker datePickerRemOff;
		private Possible.UI.Forms.Label label1;
		private Possible.UI.Forms.Panel panel1;
		private Possible.UI.Forms.Panel panel11;
		private Possible.UI.Forms.Label label2;
		private Possible.UI.Forms.ComboBox cbInsuranceComp;
		private Possible.UI.Forms.Button btInsuranceComp;
		private Possible.UI.Forms.Label label4;
		private Possible.UI.Forms.TextBox tbNumber;
		private Possible.UI.Forms.Label label5;
		private Possible.UI.Forms.Label label6;
		private Possible.UI.Forms.ListView lvYears;
		private Possible.UI.Forms.Button bAddYear;
	}
}
