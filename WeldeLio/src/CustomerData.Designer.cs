namespace WeldeLio
{
    partial class CustomerData
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolbarIcons = new System.Windows.Forms.ImageList(this.components);
            this.toolTipTelephone = new System.Windows.Forms.ToolTip(this.components);
            this.checkActivationResultBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.printDoc = new System.Drawing.Printing.PrintDocument();
            this.rtxMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SelectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel10 = new Possible.UI.Forms.Panel();
            this.btTopSave = new Possible.UI.Forms.Button();
            this.btTopDel = new Possible.UI.Forms.Button();
            this.btTopFiles = new Possible.UI.Forms.Button();
            this.btTopReport = new Possible.UI.Forms.Button();
            this.btTopNear = new Possible.UI.Forms.Button();
            this.btTopTabs = new Possible.UI.Forms.Button();
            this.btTopExit = new Possible.UI.Forms.Button();
            this.cbCompany = new Possible.UI.Forms.CheckBox();
            this.lbMessage = new System.Windows.Forms.Label();
            this.groupBox1 = new Possible.UI.Forms.GroupBox();
            this.button32 = new Possible.UI.Forms.Button();
            this.groupBox4 = new Possible.UI.Forms.GroupBox();
            this.lvAddress = new Possible.UI.Forms.ListView();
            this.lStreet = new System.Windows.Forms.ColumnHeader();
            this.lZipCode = new System.Windows.Forms.ColumnHeader();
            this.lCity = new System.Windows.Forms.ColumnHeader();
            this.lState = new System.Windows.Forms.ColumnHeader();
            this.lAddressType = new System.Windows.Forms.ColumnHeader();
            this.ADDv2 = new Possible.UI.Forms.Button();
            this.Editv2 = new Possible.UI.Forms.Button();
            this.Mapv2 = new Possible.UI.Forms.Button();
            this.groupBox3 = new Possible.UI.Forms.GroupBox();
            this.lvTelephone = new Possible.UI.Forms.ListView();
            this.lvTelType = new System.Windows.Forms.ColumnHeader();
            this.lvTelNumber = new System.Windows.Forms.ColumnHeader();
            this.btTelephone = new Possible.UI.Forms.Button();
            this.tabClients = new Possible.UI.Forms.TabControl();
            this.tabPolicies = new System.Windows.Forms.TabPage();
            this.tabDriving = new System.Windows.Forms.TabPage();
            this.tabFortune = new System.Windows.Forms.TabPage();
            this.tabFundusz = new System.Windows.Forms.TabPage();
            this.tabKredyt = new System.Windows.Forms.TabPage();
            this.tabOFE = new System.Windows.Forms.TabPage();
            this.tabOther = new System.Windows.Forms.TabPage();
            this.tabRodzina = new System.Windows.Forms.TabPage();
            this.tabEvents = new System.Windows.Forms.TabPage();
            this.tabMails = new System.Windows.Forms.TabPage();
            this.tabCustomersummary = new System.Windows.Forms.TabPage();
            this.tabNot = new System.Windows.Forms.TabPage();
            this.label4 = new Possible.UI.Forms.Label();
            this.lvPolices = new Possible.UI.Forms.ListView();
            this.NrPolicy = new System.Windows.Forms.ColumnHeader();
            this.Date = new System.Windows.Forms.ColumnHeader();
            this.Stat = new System.Windows.Forms.ColumnHeader();
            this.btPolicyNew = new Possible.UI.Forms.Button();
            this.label2 = new Possible.UI.Forms.Label();
            this.lvDriving = new Possible.UI.Forms.ListView();
            this.NrDriving = new System.Windows.Forms.ColumnHeader();
            this.DateDriving = new System.Windows.Forms.ColumnHeader();
            this.DateEndDriv = new System.Windows.Forms.ColumnHeader();
            this.KindDriving = new System.Windows.Forms.ColumnHeader();
            this.button1 = new Possible.UI.Forms.Button();
            this.label3 = new Possible.UI.Forms.Label();
            this.lvFortunes = new Possible.UI.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btFortuneNew = new Possible.UI.Forms.Button();
            this.label16 = new Possible.UI.Forms.Label();
            this.lvFunds = new Possible.UI.Forms.ListView();
            this.FundName = new System.Windows.Forms.ColumnHeader();
            this.btFundNew = new Possible.UI.Forms.Button();
            this.label9 = new Possible.UI.Forms.Label();
            this.listView = new Possible.UI.Forms.ListView();
            this.NameBank = new System.Windows.Forms.ColumnHeader();
            this.CreditValues = new System.Windows.Forms.ColumnHeader();
            this.InterestValues = new System.Windows.Forms.ColumnHeader();
            this.btCreditNew = new Possible.UI.Forms.Button();
            this.listView1 = new Possible.UI.Forms.ListView();
            this.BankName = new System.Windows.Forms.ColumnHeader();
            this.Kwota = new System.Windows.Forms.ColumnHeader();
            this.Oprocentowanie = new System.Windows.Forms.ColumnHeader();
            this.label30 = new Possible.UI.Forms.Label();
            this.cbOfes = new Possible.UI.Forms.ComboBox();
            this.btnEditOfe = new Possible.UI.Forms.Button();
            this.label31 = new Possible.UI.Forms.Label();
            this.dtOfeStart = new Possible.UI.Forms.DatePicker();
            this.label11 = new Possible.UI.Forms.Label();
            this.tbOfeDeclarationNumber = new Possible.UI.Forms.TextBox();
            this.cbOfeNotNew = new Possible.UI.Forms.CheckBox();
            this.lRewritenFrom = new Possible.UI.Forms.Label();
            this.cbRewritenFrom = new Possible.UI.Forms.ComboBox();
            this.label13 = new Possible.UI.Forms.Label();
            this.tbOfeDescription = new Possible.UI.Forms.TextBox();
            this.cbPrzedstawicielUstawowy = new Possible.UI.Forms.CheckBox();
            this.label61 = new Possible.UI.Forms.Label();
            this.tbPUName = new Possible.UI.Forms.TextBox();
            this.label62 = new Possible.UI.Forms.Label();
            this.tbPULastName = new Possible.UI.Forms.TextBox();
            this.label63 = new Possible.UI.Forms.Label();
            this.tbPUIdent = new Possible.UI.Forms.TextBox();
            this.btOfeSave = new Possible.UI.Forms.Button();
            this.btOfeDel = new Possible.UI.Forms.Button();
            this.chkInsuranceM = new Possible.UI.Forms.CheckBox();
            this.label46 = new Possible.UI.Forms.Label();
            this.tableLayoutPanel6 = new Possible.UI.Forms.TableLayoutPanel();
            this.label47 = new Possible.UI.Forms.Label();
            this.tbInsuranceMCompany = new Possible.UI.Forms.TextBox();
            this.label48 = new Possible.UI.Forms.Label();
            this.tbInsuranceMSum = new Possible.UI.Forms.MoneyTextBox();
            this.label49 = new Possible.UI.Forms.Label();
            this.tbInsuranceMCollection = new Possible.UI.Forms.MoneyTextBox();
            this.label50 = new Possible.UI.Forms.Label();
            this.cbInsuranceMFrequency = new Possible.UI.Forms.ComboBox();
            this.label51 = new Possible.UI.Forms.Label();
            this.dtInsuranceMDate = new Possible.UI.Forms.DateTimePicker();
            this.btInsuranceKCollectionType1 = new Possible.UI.Forms.Button();
            this.btInsuranceMSave = new Possible.UI.Forms.Button();
            this.label52 = new Possible.UI.Forms.Label();
            this.splitContainer15 = new Possible.UI.Forms.SplitContainer();
            this.cbInsuranceK = new Possible.UI.Forms.ListBox();
            this.tableLayoutPanel7 = new Possible.UI.Forms.TableLayoutPanel();
            this.label53 = new Possible.UI.Forms.Label();
            this.tbInsuranceKCompany = new Possible.UI.Forms.TextBox();
            this.label54 = new Possible.UI.Forms.Label();
            this.tbInsuranceKSum = new Possible.UI.Forms.MoneyTextBox();
            this.label55 = new Possible.UI.Forms.Label();
            this.tbInsuranceKCollection = new Possible.UI.Forms.MoneyTextBox();
            this.label56 = new Possible.UI.Forms.Label();
            this.cbInsuranceKFreq = new Possible.UI.Forms.ComboBox();
            this.label57 = new Possible.UI.Forms.Label();
            this.dtInsuranceKDate = new Possible.UI.Forms.DateTimePicker();
            this.btInsuranceKCollectionType2 = new Possible.UI.Forms.Button();
            this.btInsuranceKNew = new Possible.UI.Forms.Button();
            this.btInsuranceKSave = new Possible.UI.Forms.Button();
            this.btInsuranceKDel = new Possible.UI.Forms.Button();
            this.label58 = new Possible.UI.Forms.Label();
            this.tbInsuranceOther = new Possible.UI.Forms.TextBox();
            this.btInsuranceOtherSave = new Possible.UI.Forms.Button();
            this.label19 = new Possible.UI.Forms.Label();
            this.label22 = new Possible.UI.Forms.Label();
            this.label23 = new Possible.UI.Forms.Label();
            this.textBox1 = new Possible.UI.Forms.TextBox();
            this.textBox9 = new Possible.UI.Forms.TextBox();
            this.textBox10 = new Possible.UI.Forms.TextBox();
            this.textBox11 = new Possible.UI.Forms.TextBox();
            this.checkBox1 = new Possible.UI.Forms.CheckBox();
            this.label18 = new Possible.UI.Forms.Label();
            this.dgvRelationshipFirst = new Possible.UI.Forms.DataGridView();
            this.btFamilyNew = new Possible.UI.Forms.Button();
            this.button31 = new Possible.UI.Forms.Button();
            this.btFamilyDelete = new Possible.UI.Forms.Button();
            this.label12 = new Possible.UI.Forms.Label();
            this.dgvRelationshipSecond = new Possible.UI.Forms.DataGridView();
            this.customerEventsList = new WeldeLio.AppModules.Customer.Events.CustomerEventsList();
            this.custEventsList = new WeldeLio.AppModules.Customer.Events.CustomerEventsList();
            this.custMails = new WeldeLio.AppModules.Customer.Mails.CustomerMailsList();
            this.customerSummary1 = new WeldeLio.AppModules.Customer.CustomerSummary.CustomerSummary();
            this.btnSPrev = new Possible.UI.Forms.Button();
            this.rtxNote = new Possible.UI.Forms.RichTextBox();
            this.btnPrevNot = new Possible.UI.Forms.Button();
            this.btnPrintNot = new Possible.UI.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.checkActivationResultBindingSource)).BeginInit();
            this.rtxMenuStrip.SuspendLayout();
            this.panel10.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabClients.SuspendLayout();
            this.tabPolicies.SuspendLayout();
            this.tabDriving.SuspendLayout();
            this.tabFortune.SuspendLayout();
            this.tabFundusz.SuspendLayout();
            this.tabKredyt.SuspendLayout();
            this.tabOFE.SuspendLayout();
            this.tabOther.SuspendLayout();
            this.tabRodzina.SuspendLayout();
            this.tabEvents.SuspendLayout();
            this.tabMails.SuspendLayout();
            this.tabCustomersummary.SuspendLayout();
            this.tabNot.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.splitContainer15.Panel1.SuspendLayout();
            this.splitContainer15.Panel2.SuspendLayout();
            this.splitContainer15.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelationshipFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelationshipSecond)).BeginInit();
            this.SuspendLayout();
            // 
            // toolbarIcons
            // 
            this.toolbarIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.toolbarIcons.ImageSize = new System.Drawing.Size(16, 16);
            this.toolbarIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // printDoc
            // 
            this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
            // 
            // rtxMenuStrip
            // 
            this.rtxMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CopyToolStripMenuItem,
            this.PasteToolStripMenuItem,
            this.CutToolStripMenuItem,
            this.DeleteToolStripMenuItem,
            this.SelectAllToolStripMenuItem});
            this.rtxMenuStrip.Name = "rtxMenuStrip";
            this.rtxMenuStrip.Size = new System.Drawing.Size(172, 114);
            this.rtxMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.rtxMenuStrip_Opening);
            // 
            // CopyToolStripMenuItem
            // 
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            this.CopyToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.CopyToolStripMenuItem.Text = "&Kopiuj";
            this.CopyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
            // 
            // PasteToolStripMenuItem
            // 
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            this.PasteToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.PasteToolStripMenuItem.Text = "&Wklej";
            this.PasteToolStripMenuItem.Click += new System.EventHandler(this.PasteToolStripMenuItem_Click);
            // 
            // CutToolStripMenuItem
            // 
            this.CutToolStripMenuItem.Name = "CutToolStripMenuItem";
            this.CutToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.CutToolStripMenuItem.Text = "Wy&tnij";
            this.CutToolStripMenuItem.Click += new System.EventHandler(this.CutToolStripMenuItem_Click);
            // 
            // DeleteToolStripMenuItem
            // 
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.DeleteToolStripMenuItem.Text = "&Usuń";
            this.DeleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteToolStripMenuItem_Click);
            // 
            // SelectAllToolStripMenuItem
            // 
            this.SelectAllToolStripMenuItem.Name = "SelectAllToolStripMenuItem";
            this.SelectAllToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.SelectAllToolStripMenuItem.Text = "Zaznacz &wszystko";
            this.SelectAllToolStripMenuItem.Click += new System.EventHandler(this.SelectAllToolStripMenuItem_Click);
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.btTopSave);
            this.panel10.Controls.Add(this.btTopDel);
            this.panel10.Controls.Add(this.btTopFiles);
            this.panel10.Controls.Add(this.btTopReport);
            this.panel10.Controls.Add(this.btTopNear);
            this.panel10.Controls.Add(this.btTopTabs);
            this.panel10.Controls.Add(this.btTopExit);
            this.panel10.Controls.Add(this.cbCompany);
            this.panel10.Controls.Add(this.lbMessage);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1000, 52);
            this.panel10.TabIndex = 0;
            // 
            // btTopSave
            // 
            this.btTopSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btTopSave.Location = new System.Drawing.Point(5, 4);
            this.btTopSave.Name = "btTopSave";
            this.btTopSave.Size = new System.Drawing.Size(100, 44);
            this.btTopSave.TabIndex = 0;
            this.btTopSave.Text = "Zapisz";
            this.btTopSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btTopSave.UseVisualStyleBackColor = true;
            this.btTopSave.Click += new System.EventHandler(this.btTopSave_Click);
            // 
            // btTopDel
            // 
            this.btTopDel.Image = global::WeldeLio.Properties.Resources.edit_cut;
            this.btTopDel.Location = new System.Drawing.Point(110, 4);
            this.btTopDel.Name = "btTopDel";
            this.btTopDel.Size = new System.Drawing.Size(100, 44);
            this.btTopDel.TabIndex = 1;
            this.btTopDel.Text = "Usuń klienta";
            this.btTopDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btTopDel.UseVisualStyleBackColor = true;
            this.btTopDel.Click += new System.EventHandler(this.btTopDel_Click);
            // 
            // btTopFiles
            // 
            this.btTopFiles.Image = global::WeldeLio.Properties.Resources.system_file_manager;
            this.btTopFiles.Location = new System.Drawing.Point(215, 4);
            this.btTopFiles.Name = "btTopFiles";
            this.btTopFiles.Size = new System.Drawing.Size(100, 44);
            this.btTopFiles.TabIndex = 2;
            this.btTopFiles.Text = "Załączniki";
            this.btTopFiles.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btTopFiles.UseVisualStyleBackColor = true;
            this.btTopFiles.Click += new System.EventHandler(this.button4_Click);
            // 
            // btTopReport
            // 
            this.btTopReport.Image = global::WeldeLio.Properties.Resources.document_open;
            this.btTopReport.Location = new System.Drawing.Point(320, 4);
            this.btTopReport.Name = "btTopReport";
            this.btTopReport.Size = new System.Drawing.Size(100, 44);
            this.btTopReport.TabIndex = 3;
            this.btTopReport.Text = "Raport";
            this.btTopReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btTopReport.UseVisualStyleBackColor = true;
            this.btTopReport.Click += new System.EventHandler(this.button5_Click);
            // 
            // btTopNear
            // 
            this.btTopNear.Image = global::WeldeLio.Properties.Resources.system_users;
            this.btTopNear.Location = new System.Drawing.Point(425, 4);
            this.btTopNear.Name = "btTopNear";
            this.btTopNear.Size = new System.Drawing.Size(100, 44);
            this.btTopNear.TabIndex = 4;
            this.btTopNear.Text = "Klienci w pobliżu";
            this.btTopNear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btTopNear.UseVisualStyleBackColor = true;
            this.btTopNear.Click += new System.EventHandler(this.button6_Click);
            // 
            // btTopTabs
            // 
            this.btTopTabs.Image = global::WeldeLio.Properties.Resources.bookmark_new;
            this.btTopTabs.Location = new System.Drawing.Point(530, 4);
            this.btTopTabs.Name = "btTopTabs";
            this.btTopTabs.Size = new System.Drawing.Size(100, 44);
            this.btTopTabs.TabIndex = 5;
            this.btTopTabs.Text = "Zakładki";
            this.btTopTabs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btTopTabs.UseVisualStyleBackColor = true;
            this.btTopTabs.Click += new System.EventHandler(this.button2_Click);
            // 
            // btTopExit
            // 
            this.btTopExit.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btTopExit.Location = new System.Drawing.Point(635, 4);
            this.btTopExit.Name = "btTopExit";
            this.btTopExit.Size = new System.Drawing.Size(100, 44);
            this.btTopExit.TabIndex = 6;
            this.btTopExit.Text = "Zamknij";
            this.btTopExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btTopExit.UseVisualStyleBackColor = true;
            this.btTopExit.Click += new System.EventHandler(this.btTopExit_Click);
            // 
            // cbCompany
            // 
            this.cbCompany.AutoSize = true;
            this.cbCompany.Location = new System.Drawing.Point(745, 6);
            this.cbCompany.Name = "cbCompany";
            this.cbCompany.TabIndex = 7;
            this.cbCompany.Text = "Klient jest firmą";
            this.cbCompany.UseVisualStyleBackColor = true;
            // 
            // lbMessage
            // 
            this.lbMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbMessage.Location = new System.Drawing.Point(745, 30);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(250, 16);
            this.lbMessage.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button32);
            this.groupBox1.Location = new System.Drawing.Point(5, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(486, 420);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane klienta";
            // 
            // button32
            // 
            this.button32.Location = new System.Drawing.Point(400, 388);
            this.button32.Name = "button32";
            this.button32.Size = new System.Drawing.Size(80, 26);
            this.button32.TabIndex = 0;
            this.button32.Text = "Zapisz";
            this.button32.UseVisualStyleBackColor = true;
            this.button32.Visible = false;
            this.button32.Click += new System.EventHandler(this.bCustomerSave_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lvAddress);
            this.groupBox4.Controls.Add(this.ADDv2);
            this.groupBox4.Controls.Add(this.Editv2);
            this.groupBox4.Controls.Add(this.Mapv2);
            this.groupBox4.Location = new System.Drawing.Point(5, 478);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(486, 120);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Adresy";
            // 
            // lvAddress
            // 
            this.lvAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvAddress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lStreet,
            this.lZipCode,
            this.lCity,
            this.lState,
            this.lAddressType});
            this.lvAddress.FullRowSelect = true;
            this.lvAddress.HideSelection = false;
            this.lvAddress.Location = new System.Drawing.Point(6, 16);
            this.lvAddress.MultiSelect = false;
            this.lvAddress.Name = "lvAddress";
            this.lvAddress.Size = new System.Drawing.Size(390, 98);
            this.lvAddress.TabIndex = 0;
            this.lvAddress.UseCompatibleStateImageBehavior = false;
            this.lvAddress.View = System.Windows.Forms.View.Details;
            this.lvAddress.DoubleClick += new System.EventHandler(this.lvAddress_DoubleClick);
            // 
            // lStreet
            // 
            this.lStreet.Text = "Ulica";
            this.lStreet.Width = 130;
            // 
            // lZipCode
            // 
            this.lZipCode.Text = "Kod";
            this.lZipCode.Width = 55;
            // 
            // lCity
            // 
            this.lCity.Text = "Miasto";
            this.lCity.Width = 95;
            // 
            // lState
            // 
            this.lState.Text = "Województwo";
            this.lState.Width = 85;
            // 
            // lAddressType
            // 
            this.lAddressType.Text = "Typ adresu";
            this.lAddressType.Width = 80;
            // 
            // ADDv2
            // 
            this.ADDv2.Location = new System.Drawing.Point(402, 16);
            this.ADDv2.Name = "ADDv2";
            this.ADDv2.Size = new System.Drawing.Size(78, 28);
            this.ADDv2.TabIndex = 1;
            this.ADDv2.Text = "Dodaj";
            this.ADDv2.UseVisualStyleBackColor = true;
            this.ADDv2.Click += new System.EventHandler(this.ADDv2_Click);
            // 
            // Editv2
            // 
            this.Editv2.Location = new System.Drawing.Point(402, 50);
            this.Editv2.Name = "Editv2";
            this.Editv2.Size = new System.Drawing.Size(78, 28);
            this.Editv2.TabIndex = 2;
            this.Editv2.Text = "Edytuj";
            this.Editv2.UseVisualStyleBackColor = true;
            this.Editv2.Click += new System.EventHandler(this.Editv2_Click);
            // 
            // Mapv2
            // 
            this.Mapv2.Location = new System.Drawing.Point(402, 84);
            this.Mapv2.Name = "Mapv2";
            this.Mapv2.Size = new System.Drawing.Size(78, 28);
            this.Mapv2.TabIndex = 3;
            this.Mapv2.Text = "Mapa";
            this.Mapv2.UseVisualStyleBackColor = true;
            this.Mapv2.Click += new System.EventHandler(this.Mapv2_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lvTelephone);
            this.groupBox3.Controls.Add(this.btTelephone);
            this.groupBox3.Location = new System.Drawing.Point(5, 600);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(486, 86);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Telefony";
            // 
            // lvTelephone
            // 
            this.lvTelephone.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvTelephone.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lvTelType,
            this.lvTelNumber});
            this.lvTelephone.FullRowSelect = true;
            this.lvTelephone.HideSelection = false;
            this.lvTelephone.Location = new System.Drawing.Point(6, 16);
            this.lvTelephone.MultiSelect = false;
            this.lvTelephone.Name = "lvTelephone";
            this.lvTelephone.Size = new System.Drawing.Size(390, 64);
            this.lvTelephone.TabIndex = 0;
            this.lvTelephone.UseCompatibleStateImageBehavior = false;
            this.lvTelephone.View = System.Windows.Forms.View.Details;
            this.lvTelephone.SelectedIndexChanged += new System.EventHandler(this.lvTelephone_SelectedIndexChanged);
            // 
            // lvTelType
            // 
            this.lvTelType.Text = "Typ";
            this.lvTelType.Width = 140;
            // 
            // lvTelNumber
            // 
            this.lvTelNumber.Text = "Numer";
            this.lvTelNumber.Width = 200;
            // 
            // btTelephone
            // 
            this.btTelephone.Location = new System.Drawing.Point(402, 16);
            this.btTelephone.Name = "btTelephone";
            this.btTelephone.Size = new System.Drawing.Size(78, 28);
            this.btTelephone.TabIndex = 1;
            this.btTelephone.Text = "Edytuj";
            this.btTelephone.UseVisualStyleBackColor = true;
            this.btTelephone.Click += new System.EventHandler(this.btTelephone_Click);
            // 
            // tabClients
            // 
            this.tabClients.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabClients.Controls.Add(this.tabPolicies);
            this.tabClients.Controls.Add(this.tabDriving);
            this.tabClients.Controls.Add(this.tabFortune);
            this.tabClients.Controls.Add(this.tabFundusz);
            this.tabClients.Controls.Add(this.tabKredyt);
            this.tabClients.Controls.Add(this.tabOFE);
            this.tabClients.Controls.Add(this.tabOther);
            this.tabClients.Controls.Add(this.tabRodzina);
            this.tabClients.Controls.Add(this.tabEvents);
            this.tabClients.Controls.Add(this.tabMails);
            this.tabClients.Controls.Add(this.tabCustomersummary);
            this.tabClients.Controls.Add(this.tabNot);
            this.tabClients.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabClients.Location = new System.Drawing.Point(497, 56);
            this.tabClients.Multiline = true;
            this.tabClients.Name = "tabClients";
            this.tabClients.SelectedIndex = 0;
            this.tabClients.Size = new System.Drawing.Size(498, 630);
            this.tabClients.TabIndex = 4;
            this.tabClients.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabClients_DrawItem);
            // 
            // tabPolicies
            // 
            this.tabPolicies.Controls.Add(this.label4);
            this.tabPolicies.Controls.Add(this.lvPolices);
            this.tabPolicies.Controls.Add(this.btPolicyNew);
            this.tabPolicies.Location = new System.Drawing.Point(4, 49);
            this.tabPolicies.Name = "tabPolicies";
            this.tabPolicies.Padding = new System.Windows.Forms.Padding(3);
            this.tabPolicies.Size = new System.Drawing.Size(490, 577);
            this.tabPolicies.TabIndex = 0;
            this.tabPolicies.Text = "Polisy życiowe";
            this.tabPolicies.UseVisualStyleBackColor = true;
            // 
            // tabDriving
            // 
            this.tabDriving.Controls.Add(this.label2);
            this.tabDriving.Controls.Add(this.lvDriving);
            this.tabDriving.Controls.Add(this.button1);
            this.tabDriving.Location = new System.Drawing.Point(4, 49);
            this.tabDriving.Name = "tabDriving";
            this.tabDriving.Padding = new System.Windows.Forms.Padding(3);
            this.tabDriving.Size = new System.Drawing.Size(490, 577);
            this.tabDriving.TabIndex = 1;
            this.tabDriving.Text = "Komunikacyjne";
            this.tabDriving.UseVisualStyleBackColor = true;
            // 
            // tabFortune
            // 
            this.tabFortune.Controls.Add(this.label3);
            this.tabFortune.Controls.Add(this.lvFortunes);
            this.tabFortune.Controls.Add(this.btFortuneNew);
            this.tabFortune.Location = new System.Drawing.Point(4, 49);
            this.tabFortune.Name = "tabFortune";
            this.tabFortune.Padding = new System.Windows.Forms.Padding(3);
            this.tabFortune.Size = new System.Drawing.Size(490, 577);
            this.tabFortune.TabIndex = 2;
            this.tabFortune.Text = "Majątkowe";
            this.tabFortune.UseVisualStyleBackColor = true;
            // 
            // tabFundusz
            // 
            this.tabFundusz.Controls.Add(this.label16);
            this.tabFundusz.Controls.Add(this.lvFunds);
            this.tabFundusz.Controls.Add(this.btFundNew);
            this.tabFundusz.Location = new System.Drawing.Point(4, 49);
            this.tabFundusz.Name = "tabFundusz";
            this.tabFundusz.Padding = new System.Windows.Forms.Padding(3);
            this.tabFundusz.Size = new System.Drawing.Size(490, 577);
            this.tabFundusz.TabIndex = 3;
            this.tabFundusz.Text = "Fundusze";
            this.tabFundusz.UseVisualStyleBackColor = true;
            // 
            // tabKredyt
            // 
            this.tabKredyt.Controls.Add(this.label9);
            this.tabKredyt.Controls.Add(this.listView);
            this.tabKredyt.Controls.Add(this.btCreditNew);
            this.tabKredyt.Controls.Add(this.listView1);
            this.tabKredyt.Location = new System.Drawing.Point(4, 49);
            this.tabKredyt.Name = "tabKredyt";
            this.tabKredyt.Padding = new System.Windows.Forms.Padding(3);
            this.tabKredyt.Size = new System.Drawing.Size(490, 577);
            this.tabKredyt.TabIndex = 4;
            this.tabKredyt.Text = "Kredyty";
            this.tabKredyt.UseVisualStyleBackColor = true;
            // 
            // tabOFE
            // 
            this.tabOFE.Controls.Add(this.label30);
            this.tabOFE.Controls.Add(this.cbOfes);
            this.tabOFE.Controls.Add(this.btnEditOfe);
            this.tabOFE.Controls.Add(this.label31);
            this.tabOFE.Controls.Add(this.dtOfeStart);
            this.tabOFE.Controls.Add(this.label11);
            this.tabOFE.Controls.Add(this.tbOfeDeclarationNumber);
            this.tabOFE.Controls.Add(this.cbOfeNotNew);
            this.tabOFE.Controls.Add(this.lRewritenFrom);
            this.tabOFE.Controls.Add(this.cbRewritenFrom);
            this.tabOFE.Controls.Add(this.label13);
            this.tabOFE.Controls.Add(this.tbOfeDescription);
            this.tabOFE.Controls.Add(this.cbPrzedstawicielUstawowy);
            this.tabOFE.Controls.Add(this.label61);
            this.tabOFE.Controls.Add(this.tbPUName);
            this.tabOFE.Controls.Add(this.label62);
            this.tabOFE.Controls.Add(this.tbPULastName);
            this.tabOFE.Controls.Add(this.label63);
            this.tabOFE.Controls.Add(this.tbPUIdent);
            this.tabOFE.Controls.Add(this.btOfeSave);
            this.tabOFE.Controls.Add(this.btOfeDel);
            this.tabOFE.Location = new System.Drawing.Point(4, 49);
            this.tabOFE.Name = "tabOFE";
            this.tabOFE.Padding = new System.Windows.Forms.Padding(3);
            this.tabOFE.Size = new System.Drawing.Size(490, 577);
            this.tabOFE.TabIndex = 5;
            this.tabOFE.Text = "OFE";
            this.tabOFE.UseVisualStyleBackColor = true;
            // 
            // tabOther
            // 
            this.tabOther.Controls.Add(this.chkInsuranceM);
            this.tabOther.Controls.Add(this.label46);
            this.tabOther.Controls.Add(this.tableLayoutPanel6);
            this.tabOther.Controls.Add(this.btInsuranceMSave);
            this.tabOther.Controls.Add(this.label52);
            this.tabOther.Controls.Add(this.splitContainer15);
            this.tabOther.Controls.Add(this.btInsuranceKNew);
            this.tabOther.Controls.Add(this.btInsuranceKSave);
            this.tabOther.Controls.Add(this.btInsuranceKDel);
            this.tabOther.Controls.Add(this.label58);
            this.tabOther.Controls.Add(this.tbInsuranceOther);
            this.tabOther.Controls.Add(this.btInsuranceOtherSave);
            this.tabOther.Controls.Add(this.label19);
            this.tabOther.Controls.Add(this.label22);
            this.tabOther.Controls.Add(this.label23);
            this.tabOther.Controls.Add(this.textBox1);
            this.tabOther.Controls.Add(this.textBox9);
            this.tabOther.Controls.Add(this.textBox10);
            this.tabOther.Controls.Add(this.textBox11);
            this.tabOther.Controls.Add(this.checkBox1);
            this.tabOther.Location = new System.Drawing.Point(4, 49);
            this.tabOther.Name = "tabOther";
            this.tabOther.Padding = new System.Windows.Forms.Padding(3);
            this.tabOther.Size = new System.Drawing.Size(490, 577);
            this.tabOther.TabIndex = 6;
            this.tabOther.Text = "Inne";
            this.tabOther.UseVisualStyleBackColor = true;
            // 
            // tabRodzina
            // 
            this.tabRodzina.Controls.Add(this.label18);
            this.tabRodzina.Controls.Add(this.dgvRelationshipFirst);
            this.tabRodzina.Controls.Add(this.btFamilyNew);
            this.tabRodzina.Controls.Add(this.button31);
            this.tabRodzina.Controls.Add(this.btFamilyDelete);
            this.tabRodzina.Controls.Add(this.label12);
            this.tabRodzina.Controls.Add(this.dgvRelationshipSecond);
            this.tabRodzina.Location = new System.Drawing.Point(4, 49);
            this.tabRodzina.Name = "tabRodzina";
            this.tabRodzina.Padding = new System.Windows.Forms.Padding(3);
            this.tabRodzina.Size = new System.Drawing.Size(490, 577);
            this.tabRodzina.TabIndex = 7;
            this.tabRodzina.Text = "Rodzina";
            this.tabRodzina.UseVisualStyleBackColor = true;
            // 
            // tabEvents
            // 
            this.tabEvents.Controls.Add(this.customerEventsList);
            this.tabEvents.Controls.Add(this.custEventsList);
            this.tabEvents.Location = new System.Drawing.Point(4, 49);
            this.tabEvents.Name = "tabEvents";
            this.tabEvents.Padding = new System.Windows.Forms.Padding(3);
            this.tabEvents.Size = new System.Drawing.Size(490, 577);
            this.tabEvents.TabIndex = 8;
            this.tabEvents.Text = "Zdarzenia";
            this.tabEvents.UseVisualStyleBackColor = true;
            // 
            // tabMails
            // 
            this.tabMails.Controls.Add(this.custMails);
            this.tabMails.Location = new System.Drawing.Point(4, 49);
            this.tabMails.Name = "tabMails";
            this.tabMails.Padding = new System.Windows.Forms.Padding(3);
            this.tabMails.Size = new System.Drawing.Size(490, 577);
            this.tabMails.TabIndex = 9;
            this.tabMails.Text = "Maile";
            this.tabMails.UseVisualStyleBackColor = true;
            // 
            // tabCustomersummary
            // 
            this.tabCustomersummary.Controls.Add(this.customerSummary1);
            this.tabCustomersummary.Controls.Add(this.btnSPrev);
            this.tabCustomersummary.Location = new System.Drawing.Point(4, 49);
            this.tabCustomersummary.Name = "tabCustomersummary";
            this.tabCustomersummary.Padding = new System.Windows.Forms.Padding(3);
            this.tabCustomersummary.Size = new System.Drawing.Size(490, 577);
            this.tabCustomersummary.TabIndex = 10;
            this.tabCustomersummary.Text = "Podsumowanie";
            this.tabCustomersummary.UseVisualStyleBackColor = true;
            // 
            // tabNot
            // 
            this.tabNot.Controls.Add(this.rtxNote);
            this.tabNot.Controls.Add(this.btnPrevNot);
            this.tabNot.Controls.Add(this.btnPrintNot);
            this.tabNot.Location = new System.Drawing.Point(4, 49);
            this.tabNot.Name = "tabNot";
            this.tabNot.Padding = new System.Windows.Forms.Padding(3);
            this.tabNot.Size = new System.Drawing.Size(490, 577);
            this.tabNot.TabIndex = 11;
            this.tabNot.Text = "Notatka";
            this.tabNot.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 6);
            this.label4.Name = "label4";
            this.label4.Text = "Polisy na życie:";
            // 
            // lvPolices
            // 
            this.lvPolices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvPolices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NrPolicy,
            this.Date,
            this.Stat});
            this.lvPolices.FullRowSelect = true;
            this.lvPolices.HideSelection = false;
            this.lvPolices.Location = new System.Drawing.Point(6, 24);
            this.lvPolices.MultiSelect = false;
            this.lvPolices.Name = "lvPolices";
            this.lvPolices.Size = new System.Drawing.Size(476, 500);
            this.lvPolices.TabIndex = 0;
            this.lvPolices.UseCompatibleStateImageBehavior = false;
            this.lvPolices.View = System.Windows.Forms.View.Details;
            this.lvPolices.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvPolices_MouseDoubleClick);
            // 
            // NrPolicy
            // 
            this.NrPolicy.Text = "Numer polisy";
            this.NrPolicy.Width = 150;
            // 
            // Date
            // 
            this.Date.Text = "Data rozpoczęcia";
            this.Date.Width = 120;
            // 
            // Stat
            // 
            this.Stat.Text = "Status";
            this.Stat.Width = 150;
            // 
            // btPolicyNew
            // 
            this.btPolicyNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btPolicyNew.Image = global::WeldeLio.Properties.Resources.window_new;
            this.btPolicyNew.Location = new System.Drawing.Point(6, 532);
            this.btPolicyNew.Name = "btPolicyNew";
            this.btPolicyNew.Size = new System.Drawing.Size(140, 30);
            this.btPolicyNew.TabIndex = 1;
            this.btPolicyNew.Text = "Nowa polisa";
            this.btPolicyNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPolicyNew.UseVisualStyleBackColor = true;
            this.btPolicyNew.Click += new System.EventHandler(this.btPolicyNew_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 6);
            this.label2.Name = "label2";
            this.label2.Text = "Polisy komunikacyjne:";
            // 
            // lvDriving
            // 
            this.lvDriving.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvDriving.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NrDriving,
            this.DateDriving,
            this.DateEndDriv,
            this.KindDriving});
            this.lvDriving.FullRowSelect = true;
            this.lvDriving.HideSelection = false;
            this.lvDriving.Location = new System.Drawing.Point(6, 24);
            this.lvDriving.MultiSelect = false;
            this.lvDriving.Name = "lvDriving";
            this.lvDriving.Size = new System.Drawing.Size(476, 500);
            this.lvDriving.TabIndex = 0;
            this.lvDriving.UseCompatibleStateImageBehavior = false;
            this.lvDriving.View = System.Windows.Forms.View.Details;
            this.lvDriving.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvDriving_MouseDoubleClick);
            // 
            // NrDriving
            // 
            this.NrDriving.Text = "Numer polisy";
            this.NrDriving.Width = 130;
            // 
            // DateDriving
            // 
            this.DateDriving.Text = "Od";
            this.DateDriving.Width = 90;
            // 
            // DateEndDriv
            // 
            this.DateEndDriv.Text = "Do";
            this.DateEndDriv.Width = 90;
            // 
            // KindDriving
            // 
            this.KindDriving.Text = "Rodzaj";
            this.KindDriving.Width = 140;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Image = global::WeldeLio.Properties.Resources.window_new;
            this.button1.Location = new System.Drawing.Point(6, 532);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(140, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "Nowa polisa";
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 6);
            this.label3.Name = "label3";
            this.label3.Text = "Polisy majątkowe:";
            // 
            // lvFortunes
            // 
            this.lvFortunes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFortunes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lvFortunes.FullRowSelect = true;
            this.lvFortunes.HideSelection = false;
            this.lvFortunes.Location = new System.Drawing.Point(6, 24);
            this.lvFortunes.MultiSelect = false;
            this.lvFortunes.Name = "lvFortunes";
            this.lvFortunes.Size = new System.Drawing.Size(476, 500);
            this.lvFortunes.TabIndex = 0;
            this.lvFortunes.UseCompatibleStateImageBehavior = false;
            this.lvFortunes.View = System.Windows.Forms.View.Details;
            this.lvFortunes.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvFortunes_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Numer polisy";
            this.columnHeader1.Width = 130;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Od";
            this.columnHeader2.Width = 90;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Do";
            this.columnHeader3.Width = 90;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Suma ubezpieczenia";
            this.columnHeader4.Width = 140;
            // 
            // btFortuneNew
            // 
            this.btFortuneNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btFortuneNew.Image = global::WeldeLio.Properties.Resources.window_new;
            this.btFortuneNew.Location = new System.Drawing.Point(6, 532);
            this.btFortuneNew.Name = "btFortuneNew";
            this.btFortuneNew.Size = new System.Drawing.Size(140, 30);
            this.btFortuneNew.TabIndex = 1;
            this.btFortuneNew.Text = "Nowa polisa";
            this.btFortuneNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btFortuneNew.UseVisualStyleBackColor = true;
            this.btFortuneNew.Click += new System.EventHandler(this.btFortuneNew_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 6);
            this.label16.Name = "label16";
            this.label16.Text = "Fundusze inwestycyjne:";
            // 
            // lvFunds
            // 
            this.lvFunds.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFunds.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FundName});
            this.lvFunds.FullRowSelect = true;
            this.lvFunds.HideSelection = false;
            this.lvFunds.Location = new System.Drawing.Point(6, 24);
            this.lvFunds.MultiSelect = false;
            this.lvFunds.Name = "lvFunds";
            this.lvFunds.Size = new System.Drawing.Size(476, 500);
            this.lvFunds.TabIndex = 0;
            this.lvFunds.UseCompatibleStateImageBehavior = false;
            this.lvFunds.View = System.Windows.Forms.View.Details;
            this.lvFunds.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvFunds_MouseDoubleClick);
            // 
            // FundName
            // 
            this.FundName.Text = "Nazwa funduszu";
            this.FundName.Width = 300;
            // 
            // btFundNew
            // 
            this.btFundNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btFundNew.Image = global::WeldeLio.Properties.Resources.window_new;
            this.btFundNew.Location = new System.Drawing.Point(6, 532);
            this.btFundNew.Name = "btFundNew";
            this.btFundNew.Size = new System.Drawing.Size(140, 30);
            this.btFundNew.TabIndex = 1;
            this.btFundNew.Text = "Nowy fundusz";
            this.btFundNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btFundNew.UseVisualStyleBackColor = true;
            this.btFundNew.Click += new System.EventHandler(this.btFundNew_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 6);
            this.label9.Name = "label9";
            this.label9.Text = "Kredyty bankowe:";
            // 
            // listView
            // 
            this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NameBank,
            this.CreditValues,
            this.InterestValues});
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(6, 24);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(476, 500);
            this.listView.TabIndex = 0;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView_MouseDoubleClick);
            // 
            // NameBank
            // 
            this.NameBank.Text = "Bank";
            this.NameBank.Width = 200;
            // 
            // CreditValues
            // 
            this.CreditValues.Text = "Kwota kredytu";
            this.CreditValues.Width = 120;
            // 
            // InterestValues
            // 
            this.InterestValues.Text = "Oprocentowanie";
            this.InterestValues.Width = 110;
            // 
            // btCreditNew
            // 
            this.btCreditNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btCreditNew.Image = global::WeldeLio.Properties.Resources.window_new;
            this.btCreditNew.Location = new System.Drawing.Point(6, 532);
            this.btCreditNew.Name = "btCreditNew";
            this.btCreditNew.Size = new System.Drawing.Size(140, 30);
            this.btCreditNew.TabIndex = 1;
            this.btCreditNew.Text = "Nowy kredyt";
            this.btCreditNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCreditNew.UseVisualStyleBackColor = true;
            this.btCreditNew.Click += new System.EventHandler(this.btCreditNew_Click);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.BankName,
            this.Kwota,
            this.Oprocentowanie});
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(6, 24);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(476, 500);
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.Visible = false;
            // 
            // BankName
            // 
            this.BankName.Text = "Bank";
            this.BankName.Width = 200;
            // 
            // Kwota
            // 
            this.Kwota.Text = "Kwota";
            this.Kwota.Width = 120;
            // 
            // Oprocentowanie
            // 
            this.Oprocentowanie.Text = "Oprocentowanie";
            this.Oprocentowanie.Width = 110;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 15);
            this.label30.Name = "label30";
            this.label30.Text = "Towarzystwo OFE:";
            // 
            // cbOfes
            // 
            this.cbOfes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOfes.FormattingEnabled = true;
            this.cbOfes.Location = new System.Drawing.Point(150, 12);
            this.cbOfes.Name = "cbOfes";
            this.cbOfes.Size = new System.Drawing.Size(260, 21);
            this.cbOfes.TabIndex = 0;
            // 
            // btnEditOfe
            // 
            this.btnEditOfe.Location = new System.Drawing.Point(416, 10);
            this.btnEditOfe.Name = "btnEditOfe";
            this.btnEditOfe.Size = new System.Drawing.Size(30, 24);
            this.btnEditOfe.TabIndex = 1;
            this.btnEditOfe.Text = "...";
            this.btnEditOfe.UseVisualStyleBackColor = true;
            this.btnEditOfe.Click += new System.EventHandler(this.btnEditOfe_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 45);
            this.label31.Name = "label31";
            this.label31.Text = "Data przystąpienia:";
            // 
            // dtOfeStart
            // 
            this.dtOfeStart.Location = new System.Drawing.Point(150, 42);
            this.dtOfeStart.Name = "dtOfeStart";
            this.dtOfeStart.Size = new System.Drawing.Size(150, 21);
            this.dtOfeStart.TabIndex = 2;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 75);
            this.label11.Name = "label11";
            this.label11.Text = "Numer deklaracji:";
            // 
            // tbOfeDeclarationNumber
            // 
            this.tbOfeDeclarationNumber.Location = new System.Drawing.Point(150, 72);
            this.tbOfeDeclarationNumber.Name = "tbOfeDeclarationNumber";
            this.tbOfeDeclarationNumber.Size = new System.Drawing.Size(200, 20);
            this.tbOfeDeclarationNumber.TabIndex = 3;
            // 
            // cbOfeNotNew
            // 
            this.cbOfeNotNew.AutoSize = true;
            this.cbOfeNotNew.Location = new System.Drawing.Point(150, 100);
            this.cbOfeNotNew.Name = "cbOfeNotNew";
            this.cbOfeNotNew.TabIndex = 4;
            this.cbOfeNotNew.Text = "Przepisany z innego OFE";
            this.cbOfeNotNew.UseVisualStyleBackColor = true;
            this.cbOfeNotNew.CheckedChanged += new System.EventHandler(this.cbOfeNotNew_CheckedChanged);
            // 
            // lRewritenFrom
            // 
            this.lRewritenFrom.AutoSize = true;
            this.lRewritenFrom.Location = new System.Drawing.Point(10, 130);
            this.lRewritenFrom.Name = "lRewritenFrom";
            this.lRewritenFrom.Text = "Przepisany z:";
            this.lRewritenFrom.Visible = false;
            // 
            // cbRewritenFrom
            // 
            this.cbRewritenFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRewritenFrom.FormattingEnabled = true;
            this.cbRewritenFrom.Location = new System.Drawing.Point(150, 127);
            this.cbRewritenFrom.Name = "cbRewritenFrom";
            this.cbRewritenFrom.Size = new System.Drawing.Size(260, 21);
            this.cbRewritenFrom.TabIndex = 5;
            this.cbRewritenFrom.Visible = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 160);
            this.label13.Name = "label13";
            this.label13.Text = "Opis:";
            // 
            // tbOfeDescription
            // 
            this.tbOfeDescription.Location = new System.Drawing.Point(150, 157);
            this.tbOfeDescription.Multiline = true;
            this.tbOfeDescription.Name = "tbOfeDescription";
            this.tbOfeDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbOfeDescription.Size = new System.Drawing.Size(330, 80);
            this.tbOfeDescription.TabIndex = 6;
            // 
            // cbPrzedstawicielUstawowy
            // 
            this.cbPrzedstawicielUstawowy.AutoSize = true;
            this.cbPrzedstawicielUstawowy.Location = new System.Drawing.Point(10, 252);
            this.cbPrzedstawicielUstawowy.Name = "cbPrzedstawicielUstawowy";
            this.cbPrzedstawicielUstawowy.TabIndex = 7;
            this.cbPrzedstawicielUstawowy.Text = "Przedstawiciel ustawowy";
            this.cbPrzedstawicielUstawowy.UseVisualStyleBackColor = true;
            this.cbPrzedstawicielUstawowy.Click += new System.EventHandler(this.cbPrzedstawicielUstawowy_Click);
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Enabled = false;
            this.label61.Location = new System.Drawing.Point(10, 282);
            this.label61.Name = "label61";
            this.label61.Text = "Imię:";
            // 
            // tbPUName
            // 
            this.tbPUName.Enabled = false;
            this.tbPUName.Location = new System.Drawing.Point(150, 279);
            this.tbPUName.Name = "tbPUName";
            this.tbPUName.Size = new System.Drawing.Size(200, 20);
            this.tbPUName.TabIndex = 8;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Enabled = false;
            this.label62.Location = new System.Drawing.Point(10, 308);
            this.label62.Name = "label62";
            this.label62.Text = "Nazwisko:";
            // 
            // tbPULastName
            // 
            this.tbPULastName.Enabled = false;
            this.tbPULastName.Location = new System.Drawing.Point(150, 305);
            this.tbPULastName.Name = "tbPULastName";
            this.tbPULastName.Size = new System.Drawing.Size(200, 20);
            this.tbPULastName.TabIndex = 9;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Enabled = false;
            this.label63.Location = new System.Drawing.Point(10, 334);
            this.label63.Name = "label63";
            this.label63.Text = "PESEL / nr dowodu:";
            // 
            // tbPUIdent
            // 
            this.tbPUIdent.Enabled = false;
            this.tbPUIdent.Location = new System.Drawing.Point(150, 331);
            this.tbPUIdent.Name = "tbPUIdent";
            this.tbPUIdent.Size = new System.Drawing.Size(200, 20);
            this.tbPUIdent.TabIndex = 10;
            // 
            // btOfeSave
            // 
            this.btOfeSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btOfeSave.Location = new System.Drawing.Point(150, 370);
            this.btOfeSave.Name = "btOfeSave";
            this.btOfeSave.Size = new System.Drawing.Size(100, 30);
            this.btOfeSave.TabIndex = 11;
            this.btOfeSave.Text = "Zapisz";
            this.btOfeSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOfeSave.UseVisualStyleBackColor = true;
            this.btOfeSave.Click += new System.EventHandler(this.btOfeSave_Click);
            // 
            // btOfeDel
            // 
            this.btOfeDel.Image = global::WeldeLio.Properties.Resources.edit_cut;
            this.btOfeDel.Location = new System.Drawing.Point(256, 370);
            this.btOfeDel.Name = "btOfeDel";
            this.btOfeDel.Size = new System.Drawing.Size(100, 30);
            this.btOfeDel.TabIndex = 12;
            this.btOfeDel.Text = "Usuń";
            this.btOfeDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOfeDel.UseVisualStyleBackColor = true;
            this.btOfeDel.Click += new System.EventHandler(this.btOfeDel_Click_1);
            // 
            // chkInsuranceM
            // 
            this.chkInsuranceM.AutoSize = true;
            this.chkInsuranceM.Location = new System.Drawing.Point(6, 6);
            this.chkInsuranceM.Name = "chkInsuranceM";
            this.chkInsuranceM.TabIndex = 0;
            this.chkInsuranceM.Text = "Ubezpieczenie majątkowe";
            this.chkInsuranceM.UseVisualStyleBackColor = true;
            this.chkInsuranceM.CheckedChanged += new System.EventHandler(this.chkInsuranceM_CheckedChanged);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(200, 8);
            this.label46.Name = "label46";
            this.label46.Text = "(zaznacz, aby wprowadzić dane)";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 3;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel6.Controls.Add(this.label47, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tbInsuranceMCompany, 1, 0);
            this.tableLayoutPanel6.Controls.Add(this.label48, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.tbInsuranceMSum, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.label49, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.tbInsuranceMCollection, 1, 2);
            this.tableLayoutPanel6.Controls.Add(this.label50, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.cbInsuranceMFrequency, 1, 3);
            this.tableLayoutPanel6.Controls.Add(this.label51, 0, 4);
            this.tableLayoutPanel6.Controls.Add(this.dtInsuranceMDate, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.btInsuranceKCollectionType1, 2, 3);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(6, 28);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 5;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(476, 138);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // label47
            // 
            this.label47.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label47.AutoSize = true;
            this.label47.Name = "label47";
            this.label47.Text = "Towarzystwo:";
            // 
            // tbInsuranceMCompany
            // 
            this.tbInsuranceMCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbInsuranceMCompany.Enabled = false;
            this.tbInsuranceMCompany.Name = "tbInsuranceMCompany";
            this.tbInsuranceMCompany.TabIndex = 0;
            // 
            // label48
            // 
            this.label48.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label48.AutoSize = true;
            this.label48.Name = "label48";
            this.label48.Text = "Suma ubezpieczenia:";
            // 
            // tbInsuranceMSum
            // 
            this.tbInsuranceMSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbInsuranceMSum.Enabled = false;
            this.tbInsuranceMSum.Name = "tbInsuranceMSum";
            this.tbInsuranceMSum.TabIndex = 1;
            // 
            // label49
            // 
            this.label49.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label49.AutoSize = true;
            this.label49.Name = "label49";
            this.label49.Text = "Składka:";
            // 
            // tbInsuranceMCollection
            // 
            this.tbInsuranceMCollection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbInsuranceMCollection.Enabled = false;
            this.tbInsuranceMCollection.Name = "tbInsuranceMCollection";
            this.tbInsuranceMCollection.TabIndex = 2;
            // 
            // label50
            // 
            this.label50.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label50.AutoSize = true;
            this.label50.Name = "label50";
            this.label50.Text = "Częstotliwość:";
            // 
            // cbInsuranceMFrequency
            // 
            this.cbInsuranceMFrequency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbInsuranceMFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsuranceMFrequency.Enabled = false;
            this.cbInsuranceMFrequency.FormattingEnabled = true;
            this.cbInsuranceMFrequency.Name = "cbInsuranceMFrequency";
            this.cbInsuranceMFrequency.TabIndex = 3;
            // 
            // label51
            // 
            this.label51.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label51.AutoSize = true;
            this.label51.Name = "label51";
            this.label51.Text = "Data zawarcia:";
            // 
            // dtInsuranceMDate
            // 
            this.dtInsuranceMDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtInsuranceMDate.Enabled = false;
            this.dtInsuranceMDate.Name = "dtInsuranceMDate";
            this.dtInsuranceMDate.TabIndex = 4;
            // 
            // btInsuranceKCollectionType1
            // 
            this.btInsuranceKCollectionType1.Enabled = false;
            this.btInsuranceKCollectionType1.Name = "btInsuranceKCollectionType1";
            this.btInsuranceKCollectionType1.Size = new System.Drawing.Size(28, 21);
            this.btInsuranceKCollectionType1.TabIndex = 5;
            this.btInsuranceKCollectionType1.Text = "...";
            this.btInsuranceKCollectionType1.UseVisualStyleBackColor = true;
            this.btInsuranceKCollectionType1.Click += new System.EventHandler(this.btInsuranceKCollectionType1_Click);
            // 
            // btInsuranceMSave
            // 
            this.btInsuranceMSave.Enabled = false;
            this.btInsuranceMSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btInsuranceMSave.Location = new System.Drawing.Point(126, 170);
            this.btInsuranceMSave.Name = "btInsuranceMSave";
            this.btInsuranceMSave.Size = new System.Drawing.Size(100, 28);
            this.btInsuranceMSave.TabIndex = 2;
            this.btInsuranceMSave.Text = "Zapisz";
            this.btInsuranceMSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btInsuranceMSave.UseVisualStyleBackColor = true;
            this.btInsuranceMSave.Click += new System.EventHandler(this.btInsuranceMSave_Click);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label52.Location = new System.Drawing.Point(6, 210);
            this.label52.Name = "label52";
            this.label52.Text = "Ubezpieczenia komunikacyjne:";
            // 
            // splitContainer15
            // 
            this.splitContainer15.Location = new System.Drawing.Point(6, 228);
            this.splitContainer15.Name = "splitContainer15";
            // 
            // splitContainer15.Panel1
            // 
            this.splitContainer15.Panel1.Controls.Add(this.cbInsuranceK);
            // 
            // splitContainer15.Panel2
            // 
            this.splitContainer15.Panel2.Controls.Add(this.tableLayoutPanel7);
            this.splitContainer15.Size = new System.Drawing.Size(476, 140);
            this.splitContainer15.SplitterDistance = 140;
            this.splitContainer15.TabIndex = 3;
            // 
            // cbInsuranceK
            // 
            this.cbInsuranceK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbInsuranceK.FormattingEnabled = true;
            this.cbInsuranceK.Name = "cbInsuranceK";
            this.cbInsuranceK.TabIndex = 0;
            this.cbInsuranceK.SelectedIndexChanged += new System.EventHandler(this.cbInsuranceK_SelectedIndexChanged);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel7.Controls.Add(this.label53, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tbInsuranceKCompany, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.label54, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.tbInsuranceKSum, 1, 1);
            this.tableLayoutPanel7.Controls.Add(this.label55, 0, 2);
            this.tableLayoutPanel7.Controls.Add(this.tbInsuranceKCollection, 1, 2);
            this.tableLayoutPanel7.Controls.Add(this.label56, 0, 3);
            this.tableLayoutPanel7.Controls.Add(this.cbInsuranceKFreq, 1, 3);
            this.tableLayoutPanel7.Controls.Add(this.label57, 0, 4);
            this.tableLayoutPanel7.Controls.Add(this.dtInsuranceKDate, 1, 4);
            this.tableLayoutPanel7.Controls.Add(this.btInsuranceKCollectionType2, 2, 3);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 5;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // label53
            // 
            this.label53.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label53.AutoSize = true;
            this.label53.Name = "label53";
            this.label53.Text = "Towarzystwo:";
            // 
            // tbInsuranceKCompany
            // 
            this.tbInsuranceKCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbInsuranceKCompany.Name = "tbInsuranceKCompany";
            this.tbInsuranceKCompany.TabIndex = 0;
            // 
            // label54
            // 
            this.label54.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label54.AutoSize = true;
            this.label54.Name = "label54";
            this.label54.Text = "Suma ubezpieczenia:";
            // 
            // tbInsuranceKSum
            // 
            this.tbInsuranceKSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbInsuranceKSum.Name = "tbInsuranceKSum";
            this.tbInsuranceKSum.TabIndex = 1;
            // 
            // label55
            // 
            this.label55.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label55.AutoSize = true;
            this.label55.Name = "label55";
            this.label55.Text = "Składka:";
            // 
            // tbInsuranceKCollection
            // 
            this.tbInsuranceKCollection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbInsuranceKCollection.Name = "tbInsuranceKCollection";
            this.tbInsuranceKCollection.TabIndex = 2;
            // 
            // label56
            // 
            this.label56.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label56.AutoSize = true;
            this.label56.Name = "label56";
            this.label56.Text = "Częstotliwość:";
            // 
            // cbInsuranceKFreq
            // 
            this.cbInsuranceKFreq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbInsuranceKFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsuranceKFreq.FormattingEnabled = true;
            this.cbInsuranceKFreq.Name = "cbInsuranceKFreq";
            this.cbInsuranceKFreq.TabIndex = 3;
            // 
            // label57
            // 
            this.label57.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label57.AutoSize = true;
            this.label57.Name = "label57";
            this.label57.Text = "Data zawarcia:";
            // 
            // dtInsuranceKDate
            // 
            this.dtInsuranceKDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtInsuranceKDate.Name = "dtInsuranceKDate";
            this.dtInsuranceKDate.TabIndex = 4;
            // 
            // btInsuranceKCollectionType2
            // 
            this.btInsuranceKCollectionType2.Name = "btInsuranceKCollectionType2";
            this.btInsuranceKCollectionType2.Size = new System.Drawing.Size(28, 21);
            this.btInsuranceKCollectionType2.TabIndex = 5;
            this.btInsuranceKCollectionType2.Text = "...";
            this.btInsuranceKCollectionType2.UseVisualStyleBackColor = true;
            this.btInsuranceKCollectionType2.Click += new System.EventHandler(this.btInsuranceKCollectionType2_Click);
            // 
            // btInsuranceKNew
            // 
            this.btInsuranceKNew.Image = global::WeldeLio.Properties.Resources.window_new;
            this.btInsuranceKNew.Location = new System.Drawing.Point(152, 372);
            this.btInsuranceKNew.Name = "btInsuranceKNew";
            this.btInsuranceKNew.Size = new System.Drawing.Size(100, 28);
            this.btInsuranceKNew.TabIndex = 4;
            this.btInsuranceKNew.Text = "Nowe";
            this.btInsuranceKNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btInsuranceKNew.UseVisualStyleBackColor = true;
            this.btInsuranceKNew.Click += new System.EventHandler(this.btInsuranceKNew_Click);
            // 
            // btInsuranceKSave
            // 
            this.btInsuranceKSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btInsuranceKSave.Location = new System.Drawing.Point(258, 372);
            this.btInsuranceKSave.Name = "btInsuranceKSave";
            this.btInsuranceKSave.Size = new System.Drawing.Size(100, 28);
            this.btInsuranceKSave.TabIndex = 5;
            this.btInsuranceKSave.Text = "Zapisz";
            this.btInsuranceKSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btInsuranceKSave.UseVisualStyleBackColor = true;
            this.btInsuranceKSave.Click += new System.EventHandler(this.btInsuranceKSave_Click);
            // 
            // btInsuranceKDel
            // 
            this.btInsuranceKDel.Image = global::WeldeLio.Properties.Resources.edit_cut;
            this.btInsuranceKDel.Location = new System.Drawing.Point(364, 372);
            this.btInsuranceKDel.Name = "btInsuranceKDel";
            this.btInsuranceKDel.Size = new System.Drawing.Size(100, 28);
            this.btInsuranceKDel.TabIndex = 6;
            this.btInsuranceKDel.Text = "Usuń";
            this.btInsuranceKDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btInsuranceKDel.UseVisualStyleBackColor = true;
            this.btInsuranceKDel.Click += new System.EventHandler(this.btInsuranceKDel_Click);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label58.Location = new System.Drawing.Point(6, 410);
            this.label58.Name = "label58";
            this.label58.Text = "Inne ubezpieczenia:";
            // 
            // tbInsuranceOther
            // 
            this.tbInsuranceOther.Location = new System.Drawing.Point(6, 428);
            this.tbInsuranceOther.Multiline = true;
            this.tbInsuranceOther.Name = "tbInsuranceOther";
            this.tbInsuranceOther.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbInsuranceOther.Size = new System.Drawing.Size(476, 100);
            this.tbInsuranceOther.TabIndex = 7;
            // 
            // btInsuranceOtherSave
            // 
            this.btInsuranceOtherSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btInsuranceOtherSave.Location = new System.Drawing.Point(6, 534);
            this.btInsuranceOtherSave.Name = "btInsuranceOtherSave";
            this.btInsuranceOtherSave.Size = new System.Drawing.Size(100, 28);
            this.btInsuranceOtherSave.TabIndex = 8;
            this.btInsuranceOtherSave.Text = "Zapisz";
            this.btInsuranceOtherSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btInsuranceOtherSave.UseVisualStyleBackColor = true;
            this.btInsuranceOtherSave.Click += new System.EventHandler(this.btInsuranceOtherSave_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Text = "";
            this.label19.Visible = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(0, 0);
            this.label22.Name = "label22";
            this.label22.Text = "";
            this.label22.Visible = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(0, 0);
            this.label23.Name = "label23";
            this.label23.Text = "";
            this.label23.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(10, 20);
            this.textBox1.TabIndex = 9;
            this.textBox1.Visible = false;
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(0, 0);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(10, 20);
            this.textBox9.TabIndex = 10;
            this.textBox9.Visible = false;
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(0, 0);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(10, 20);
            this.textBox10.TabIndex = 11;
            this.textBox10.Visible = false;
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(0, 0);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(10, 20);
            this.textBox11.TabIndex = 12;
            this.textBox11.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(0, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(10, 10);
            this.checkBox1.TabIndex = 13;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 6);
            this.label18.Name = "label18";
            this.label18.Text = "Rodzina i osoby polecające klienta:";
            // 
            // dgvRelationshipFirst
            // 
            this.dgvRelationshipFirst.AllowUserToAddRows = false;
            this.dgvRelationshipFirst.AllowUserToDeleteRows = false;
            this.dgvRelationshipFirst.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRelationshipFirst.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRelationshipFirst.Location = new System.Drawing.Point(6, 24);
            this.dgvRelationshipFirst.MultiSelect = false;
            this.dgvRelationshipFirst.Name = "dgvRelationshipFirst";
            this.dgvRelationshipFirst.ReadOnly = true;
            this.dgvRelationshipFirst.RowHeadersVisible = false;
            this.dgvRelationshipFirst.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRelationshipFirst.Size = new System.Drawing.Size(476, 220);
            this.dgvRelationshipFirst.TabIndex = 0;
            this.dgvRelationshipFirst.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRelationshipFirst_CellDoubleClick);
            // 
            // btFamilyNew
            // 
            this.btFamilyNew.Location = new System.Drawing.Point(6, 250);
            this.btFamilyNew.Name = "btFamilyNew";
            this.btFamilyNew.Size = new System.Drawing.Size(160, 28);
            this.btFamilyNew.TabIndex = 1;
            this.btFamilyNew.Text = "Dodaj członka rodziny";
            this.btFamilyNew.UseVisualStyleBackColor = true;
            this.btFamilyNew.Click += new System.EventHandler(this.btFamilyNew_Click);
            // 
            // button31
            // 
            this.button31.Location = new System.Drawing.Point(172, 250);
            this.button31.Name = "button31";
            this.button31.Size = new System.Drawing.Size(160, 28);
            this.button31.TabIndex = 2;
            this.button31.Text = "Dodaj polecającego";
            this.button31.UseVisualStyleBackColor = true;
            this.button31.Click += new System.EventHandler(this.btRecomendedNew_Click);
            // 
            // btFamilyDelete
            // 
            this.btFamilyDelete.Location = new System.Drawing.Point(338, 250);
            this.btFamilyDelete.Name = "btFamilyDelete";
            this.btFamilyDelete.Size = new System.Drawing.Size(100, 28);
            this.btFamilyDelete.TabIndex = 3;
            this.btFamilyDelete.Text = "Usuń";
            this.btFamilyDelete.UseVisualStyleBackColor = true;
            this.btFamilyDelete.Click += new System.EventHandler(this.btFamilyDelete_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 290);
            this.label12.Name = "label12";
            this.label12.Text = "Klient jest powiązany z (także jako uposażony):";
            // 
            // dgvRelationshipSecond
            // 
            this.dgvRelationshipSecond.AllowUserToAddRows = false;
            this.dgvRelationshipSecond.AllowUserToDeleteRows = false;
            this.dgvRelationshipSecond.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvRelationshipSecond.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRelationshipSecond.Location = new System.Drawing.Point(6, 308);
            this.dgvRelationshipSecond.MultiSelect = false;
            this.dgvRelationshipSecond.Name = "dgvRelationshipSecond";
            this.dgvRelationshipSecond.ReadOnly = true;
            this.dgvRelationshipSecond.RowHeadersVisible = false;
            this.dgvRelationshipSecond.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRelationshipSecond.Size = new System.Drawing.Size(476, 260);
            this.dgvRelationshipSecond.TabIndex = 4;
            this.dgvRelationshipSecond.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRelationshipSecond_CellDoubleClick);
            // 
            // customerEventsList
            // 
            this.customerEventsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customerEventsList.Location = new System.Drawing.Point(3, 3);
            this.customerEventsList.Name = "customerEventsList";
            this.customerEventsList.Size = new System.Drawing.Size(484, 571);
            this.customerEventsList.TabIndex = 0;
            // 
            // custEventsList
            // 
            this.custEventsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.custEventsList.Location = new System.Drawing.Point(3, 3);
            this.custEventsList.Name = "custEventsList";
            this.custEventsList.Size = new System.Drawing.Size(484, 571);
            this.custEventsList.TabIndex = 1;
            this.custEventsList.Visible = false;
            // 
            // custMails
            // 
            this.custMails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.custMails.Location = new System.Drawing.Point(3, 3);
            this.custMails.Name = "custMails";
            this.custMails.Size = new System.Drawing.Size(484, 571);
            this.custMails.TabIndex = 0;
            // 
            // customerSummary1
            // 
            this.customerSummary1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customerSummary1.Location = new System.Drawing.Point(3, 3);
            this.customerSummary1.Name = "customerSummary1";
            this.customerSummary1.Size = new System.Drawing.Size(484, 571);
            this.customerSummary1.TabIndex = 0;
            // 
            // btnSPrev
            // 
            this.btnSPrev.Location = new System.Drawing.Point(0, 0);
            this.btnSPrev.Name = "btnSPrev";
            this.btnSPrev.Size = new System.Drawing.Size(10, 10);
            this.btnSPrev.TabIndex = 1;
            this.btnSPrev.Text = "";
            this.btnSPrev.UseVisualStyleBackColor = true;
            this.btnSPrev.Visible = false;
            // 
            // rtxNote
            // 
            this.rtxNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtxNote.ContextMenuStrip = this.rtxMenuStrip;
            this.rtxNote.Location = new System.Drawing.Point(6, 6);
            this.rtxNote.Name = "rtxNote";
            this.rtxNote.Size = new System.Drawing.Size(476, 520);
            this.rtxNote.TabIndex = 0;
            this.rtxNote.Text = "";
            this.rtxNote.TextChanged += new System.EventHandler(this.rtxNote_TextChanged);
            // 
            // btnPrevNot
            // 
            this.btnPrevNot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrevNot.Location = new System.Drawing.Point(6, 532);
            this.btnPrevNot.Name = "btnPrevNot";
            this.btnPrevNot.Size = new System.Drawing.Size(140, 30);
            this.btnPrevNot.TabIndex = 1;
            this.btnPrevNot.Text = "Podgląd wydruku";
            this.btnPrevNot.UseVisualStyleBackColor = true;
            this.btnPrevNot.Click += new System.EventHandler(this.btnPrevNot_Click);
            // 
            // btnPrintNot
            // 
            this.btnPrintNot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrintNot.Location = new System.Drawing.Point(152, 532);
            this.btnPrintNot.Name = "btnPrintNot";
            this.btnPrintNot.Size = new System.Drawing.Size(140, 30);
            this.btnPrintNot.TabIndex = 2;
            this.btnPrintNot.Text = "Drukuj";
            this.btnPrintNot.UseVisualStyleBackColor = true;
            this.btnPrintNot.Click += new System.EventHandler(this.btnPrintNot_Click);
            // 
            // CustomerData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 690);
            this.Controls.Add(this.tabClients);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel10);
            this.MinimumSize = new System.Drawing.Size(1016, 726);
            this.Name = "CustomerData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Klient";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomerData_FormClosing);
            this.Load += new System.EventHandler(this.CustomerData_Load);
            this.VisibleChanged += new System.EventHandler(this.CustomerData_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelationshipSecond)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRelationshipFirst)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.splitContainer15.Panel1.ResumeLayout(false);
            this.splitContainer15.Panel2.ResumeLayout(false);
            this.splitContainer15.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tabNot.ResumeLayout(false);
            this.tabNot.PerformLayout();
            this.tabCustomersummary.ResumeLayout(false);
            this.tabCustomersummary.PerformLayout();
            this.tabMails.ResumeLayout(false);
            this.tabMails.PerformLayout();
            this.tabEvents.ResumeLayout(false);
            this.tabEvents.PerformLayout();
            this.tabRodzina.ResumeLayout(false);
            this.tabRodzina.PerformLayout();
            this.tabOther.ResumeLayout(false);
            this.tabOther.PerformLayout();
            this.tabOFE.ResumeLayout(false);
            this.tabOFE.PerformLayout();
            this.tabKredyt.ResumeLayout(false);
            this.tabKredyt.PerformLayout();
            this.tabFundusz.ResumeLayout(false);
            this.tabFundusz.PerformLayout();
            this.tabFortune.ResumeLayout(false);
            this.tabFortune.PerformLayout();
            this.tabDriving.ResumeLayout(false);
            this.tabDriving.PerformLayout();
            this.tabPolicies.ResumeLayout(false);
            this.tabPolicies.PerformLayout();
            this.tabClients.ResumeLayout(false);
            this.tabClients.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.rtxMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkActivationResultBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
