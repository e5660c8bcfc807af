namespace WeldeLio
{
    partial class WeldeLioMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WeldeLioMain));
            this.toolbarIcons = new System.Windows.Forms.ImageList(this.components);
            this.Icons_16 = new System.Windows.Forms.ImageList(this.components);
            this.webBrowser1 = new Possible.UI.Forms.WebBrowser();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.ustawieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zgToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pomocWFormaciePDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jakKupićProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stronaWwwProgramuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sprawdźAktualizacjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importKlientowZCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importKlientówZOutlookaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zamówienieProgramuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableMenu = new System.Windows.Forms.TableLayoutPanel();
            this.registrationReminder1 = new WeldeLio.RegistrationReminder();
            this.tbWeldeLio = new Possible.UI.Forms.ToolBar();
            this.tbbCustomerList = new System.Windows.Forms.ToolBarButton();
            this.tbbEvents = new System.Windows.Forms.ToolBarButton();
            this.tbbEventReport = new System.Windows.Forms.ToolBarButton();
            this.tbbPayments = new System.Windows.Forms.ToolBarButton();
            this.tbbNews = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.tbbMailing = new System.Windows.Forms.ToolBarButton();
            this.tbbPlugins = new System.Windows.Forms.ToolBarButton();
            this.tbbReports = new System.Windows.Forms.ToolBarButton();
            this.tbbSettings = new System.Windows.Forms.ToolBarButton();
            this.tbbPDA = new System.Windows.Forms.ToolBarButton();
            this.tbbImport = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.tbbContact = new System.Windows.Forms.ToolBarButton();
            this.tbbInstrukcja = new System.Windows.Forms.ToolBarButton();
            this.tbbMinimize = new System.Windows.Forms.ToolBarButton();
            this.tbbLogout = new System.Windows.Forms.ToolBarButton();
            this.Icons16 = new System.Windows.Forms.Panel();
            this.ntITray = new System.Windows.Forms.NotifyIcon(this.components);
            this.cxMTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmCustomersList = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEvents = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEventsReport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNews = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmMailing = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAddOns = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReports = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPhone = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmImport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmReportTrouble = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmToTray = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel2.SuspendLayout();
            this.menuMain.SuspendLayout();
            this.tableMenu.SuspendLayout();
            this.cxMTray.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbarIcons
            // 
            this.toolbarIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolbarIcons.ImageStream")));
            this.toolbarIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.toolbarIcons.Images.SetKeyName(0, "floppy_unmount.png");
            this.toolbarIcons.Images.SetKeyName(1, "edit-cut.png");
            this.toolbarIcons.Images.SetKeyName(2, "contact-new.png");
            this.toolbarIcons.Images.SetKeyName(3, "window-new.png");
            this.toolbarIcons.Images.SetKeyName(4, "system-file-manager.png");
            this.toolbarIcons.Images.SetKeyName(5, "address-book-new.png");
            this.toolbarIcons.Images.SetKeyName(6, "config-users.png");
            this.toolbarIcons.Images.SetKeyName(7, "preferences-system.png");
            this.toolbarIcons.Images.SetKeyName(8, "gnome-stock-mail-new.png");
            this.toolbarIcons.Images.SetKeyName(9, "mimetype-text.png");
            this.toolbarIcons.Images.SetKeyName(10, "multimedia-player-motorola-rokr.png");
            this.toolbarIcons.Images.SetKeyName(11, "internet-news-reader.png");
            this.toolbarIcons.Images.SetKeyName(12, "system-log-out.png");
            this.toolbarIcons.Images.SetKeyName(13, "internet-mail.png");
            this.toolbarIcons.Images.SetKeyName(14, "network-wired.png");
            this.toolbarIcons.Images.SetKeyName(15, "synchronizuj.gif");
            this.toolbarIcons.Images.SetKeyName(16, "text-x-generic.png");
            this.toolbarIcons.Images.SetKeyName(17, "user-desktop.png");
            this.toolbarIcons.Images.SetKeyName(18, "x-office-document.ico");
            // 
            // Icons_16
            // 
            this.Icons_16.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Icons_16.ImageStream")));
            this.Icons_16.TransparentColor = System.Drawing.Color.Transparent;
            this.Icons_16.Images.SetKeyName(0, "contact-new.png");
            this.Icons_16.Images.SetKeyName(1, "internet-news-reader.png");
            this.Icons_16.Images.SetKeyName(2, "mail-message-new.png");
            this.Icons_16.Images.SetKeyName(3, "network-wired.png");
            this.Icons_16.Images.SetKeyName(4, "office-calendar.png");
            this.Icons_16.Images.SetKeyName(5, "preferences-system.png");
            this.Icons_16.Images.SetKeyName(6, "system-users.png");
            this.Icons_16.Images.SetKeyName(7, "x-office-document.png");
            this.Icons_16.Images.SetKeyName(8, "mail-forward.png");
            this.Icons_16.Images.SetKeyName(9, "system-log-out.png");
            this.Icons_16.Images.SetKeyName(10, "appointment-new.png");
            this.Icons_16.Images.SetKeyName(11, "synchr.png");
            this.Icons_16.Images.SetKeyName(12, "text-x-generic.png");
            this.Icons_16.Images.SetKeyName(13, "user-desktop.png");
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(250, 250);
            this.webBrowser1.TabIndex = 6;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.menuMain, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableMenu, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.Icons16, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(975, 427);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ustawieniaToolStripMenuItem,
            this.zgToolStripMenuItem,
            this.pomocToolStripMenuItem,
            this.importyToolStripMenuItem,
            this.zamówienieProgramuToolStripMenuItem});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(975, 24);
            this.menuMain.TabIndex = 4;
            this.menuMain.Text = "menuStrip1";
            // 
            // ustawieniaToolStripMenuItem
            // 
            this.ustawieniaToolStripMenuItem.Name = "ustawieniaToolStripMenuItem";
            this.ustawieniaToolStripMenuItem.Size = new System.Drawing.Size(76, 20);
            this.ustawieniaToolStripMenuItem.Text = "Ustawienia";
            this.ustawieniaToolStripMenuItem.Click += new System.EventHandler(this.ustawieniaToolStripMenuItem_Click);
            // 
            // zgToolStripMenuItem
            // 
            this.zgToolStripMenuItem.Name = "zgToolStripMenuItem";
            this.zgToolStripMenuItem.Size = new System.Drawing.Size(86, 20);
            this.zgToolStripMenuItem.Text = "Zgłoś uwagę";
            this.zgToolStripMenuItem.Click += new System.EventHandler(this.zgToolStripMenuItem_Click);
            // 
            // pomocToolStripMenuItem
            // 
            this.pomocToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pomocWFormaciePDFToolStripMenuItem,
            this.jakKupićProgramToolStripMenuItem,
            this.stronaWwwProgramuToolStripMenuItem,
            this.sprawdźAktualizacjeToolStripMenuItem});
            this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
            this.pomocToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.pomocToolStripMenuItem.Text = "Pomoc";
            // 
            // pomocWFormaciePDFToolStripMenuItem
            // 
            this.pomocWFormaciePDFToolStripMenuItem.Name = "pomocWFormaciePDFToolStripMenuItem";
            this.pomocWFormaciePDFToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.pomocWFormaciePDFToolStripMenuItem.Text = "Pomoc w formacie PDF";
            this.pomocWFormaciePDFToolStripMenuItem.Click += new System.EventHandler(this.pomocWFormaciePDFToolStripMenuItem_Click);
            // 
            // jakKupićProgramToolStripMenuItem
            // 
            this.jakKupićProgramToolStripMenuItem.Name = "jakKupićProgramToolStripMenuItem";
            this.jakKupićProgramToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.jakKupićProgramToolStripMenuItem.Text = "Jak kupić program ?";
            this.jakKupićProgramToolStripMenuItem.Click += new System.EventHandler(this.jakKupićProgramToolStripMenuItem_Click);
            // 
            // stronaWwwProgramuToolStripMenuItem
            // 
            this.stronaWwwProgramuToolStripMenuItem.Name = "stronaWwwProgramuToolStripMenuItem";
            this.stronaWwwProgramuToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.stronaWwwProgramuToolStripMenuItem.Text = "Strona www programu";
            this.stronaWwwProgramuToolStripMenuItem.Click += new System.EventHandler(this.stronaWwwProgramuToolStripMenuItem_Click);
            // 
            // sprawdźAktualizacjeToolStripMenuItem
            // 
            this.sprawdźAktualizacjeToolStripMenuItem.Name = "sprawdźAktualizacjeToolStripMenuItem";
            this.sprawdźAktualizacjeToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.sprawdźAktualizacjeToolStripMenuItem.Text = "Sprawdź aktualizacje";
            this.sprawdźAktualizacjeToolStripMenuItem.Click += new System.EventHandler(this.sprawdźAktualizacjeToolStripMenuItem_Click);
            // 
            // importyToolStripMenuItem
            // 
            this.importyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importKlientowZCSVToolStripMenuItem,
            this.importKlientówZOutlookaToolStripMenuItem});
            this.importyToolStripMenuItem.Name = "importyToolStripMenuItem";
            this.importyToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.importyToolStripMenuItem.Text = "Importy";
            // 
            // importKlientowZCSVToolStripMenuItem
            // 
            this.importKlientowZCSVToolStripMenuItem.Name = "importKlientowZCSVToolStripMenuItem";
            this.importKlientowZCSVToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.importKlientowZCSVToolStripMenuItem.Text = "Import klientów z CSV";
            this.importKlientowZCSVToolStripMenuItem.Click += new System.EventHandler(this.importKlientowZCSVToolStripMenuItem_Click);
            // 
            // importKlientówZOutlookaToolStripMenuItem
            // 
            this.importKlientówZOutlookaToolStripMenuItem.Name = "importKlientówZOutlookaToolStripMenuItem";
            this.importKlientówZOutlookaToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.importKlientówZOutlookaToolStripMenuItem.Text = "Import klientów z Microsoft Outlook";
            this.importKlientówZOutlookaToolStripMenuItem.Click += new System.EventHandler(this.importKlientówZOutlookaToolStripMenuItem_Click);
            // 
            // zamówienieProgramuToolStripMenuItem
            // 
            this.zamówienieProgramuToolStripMenuItem.BackColor = System.Drawing.Color.MediumTurquoise;
            this.zamówienieProgramuToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.zamówienieProgramuToolStripMenuItem.Name = "zamówienieProgramuToolStripMenuItem";
            this.zamówienieProgramuToolStripMenuItem.Size = new System.Drawing.Size(111, 20);
            this.zamówienieProgramuToolStripMenuItem.Text = "Zakup programu";
            this.zamówienieProgramuToolStripMenuItem.Click += new System.EventHandler(this.zamówienieProgramuToolStripMenuItem_Click);
            // 
            // tableMenu
            // 
            this.tableMenu.ColumnCount = 2;
            this.tableMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableMenu.Controls.Add(this.registrationReminder1, 1, 0);
            this.tableMenu.Controls.Add(this.tbWeldeLio, 0, 0);
            this.tableMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableMenu.Location = new System.Drawing.Point(0, 35);
            this.tableMenu.Margin = new System.Windows.Forms.Padding(0);
            this.tableMenu.Name = "tableMenu";
            this.tableMenu.RowCount = 1;
            this.tableMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableMenu.Size = new System.Drawing.Size(975, 45);
            this.tableMenu.TabIndex = 3;
            // 
            // registrationReminder1
            // 
            this.registrationReminder1.BackColor = System.Drawing.Color.MediumTurquoise;
            this.registrationReminder1.Location = new System.Drawing.Point(728, 3);
            this.registrationReminder1.Name = "registrationReminder1";
            this.registrationReminder1.Reloadable = true;
            this.registrationReminder1.Size = new System.Drawing.Size(244, 42);
            this.registrationReminder1.TabIndex = 1;
            // 
            // tbWeldeLio
            // 
            this.tbWeldeLio.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbWeldeLio.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbCustomerList,
            this.tbbEvents,
            this.tbbEventReport,
            this.tbbPayments,
            this.tbbNews,
            this.toolBarButton1,
            this.tbbMailing,
            this.tbbPlugins,
            this.tbbReports,
            this.tbbSettings,
            this.tbbPDA,
            this.tbbImport,
            this.toolBarButton2,
            this.tbbContact,
            this.tbbInstrukcja,
            this.tbbMinimize,
            this.tbbLogout});
            this.tbWeldeLio.ButtonSize = new System.Drawing.Size(40, 40);
            this.tbWeldeLio.Divider = false;
            this.tbWeldeLio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbWeldeLio.DropDownArrows = true;
            this.tbWeldeLio.ImageList = this.Icons_16;
            this.tbWeldeLio.Location = new System.Drawing.Point(0, 0);
            this.tbWeldeLio.Margin = new System.Windows.Forms.Padding(0);
            this.tbWeldeLio.Name = "tbWeldeLio";
            this.tbWeldeLio.ShowToolTips = true;
            this.tbWeldeLio.Size = new System.Drawing.Size(725, 40);
            this.tbWeldeLio.TabIndex = 0;
            this.tbWeldeLio.Wrappable = false;
            this.tbWeldeLio.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            this.tbWeldeLio.SizeChanged += new System.EventHandler(this.tbWeldeLio_SizeChanged);
            // 
            // tbbCustomerList
            // 
            this.tbbCustomerList.ImageKey = "system-users.png";
            this.tbbCustomerList.Name = "tbbCustomerList";
            this.tbbCustomerList.Text = "Lista klientów";
            this.tbbCustomerList.ToolTipText = "Lista klientów";
            // 
            // tbbEvents
            // 
            this.tbbEvents.ImageKey = "office-calendar.png";
            this.tbbEvents.Name = "tbbEvents";
            this.tbbEvents.Text = "Kalendarz";
            this.tbbEvents.ToolTipText = "Kalendarz";
            // 
            // tbbEventReport
            // 
            this.tbbEventReport.ImageKey = "appointment-new.png";
            this.tbbEventReport.Name = "tbbEventReport";
            this.tbbEventReport.Text = "Zdarzenia";
            // 
            // tbbPayments
            // 
            this.tbbPayments.ImageKey = "text-x-generic.png";
            this.tbbPayments.Name = "tbbPayments";
            this.tbbPayments.Text = "Płatności";
            // 
            // tbbNews
            // 
            this.tbbNews.ImageKey = "internet-news-reader.png";
            this.tbbNews.Name = "tbbNews";
            this.tbbNews.Text = "Pulpit";
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbbMailing
            // 
            this.tbbMailing.ImageKey = "mail-message-new.png";
            this.tbbMailing.Name = "tbbMailing";
            this.tbbMailing.Text = "Mailing";
            // 
            // tbbPlugins
            // 
            this.tbbPlugins.ImageKey = "network-wired.png";
            this.tbbPlugins.Name = "tbbPlugins";
            this.tbbPlugins.Text = "Kalkulatory";
            // 
            // tbbReports
            // 
            this.tbbReports.ImageKey = "x-office-document.png";
            this.tbbReports.Name = "tbbReports";
            this.tbbReports.Text = "Wydruki";
            // 
            // tbbSettings
            // 
            this.tbbSettings.ImageKey = "preferences-system.png";
            this.tbbSettings.Name = "tbbSettings";
            this.tbbSettings.Text = "Ustawienia";
            this.tbbSettings.Visible = false;
            // 
            // tbbPDA
            // 
            this.tbbPDA.ImageKey = "synchr.png";
            this.tbbPDA.Name = "tbbPDA";
            this.tbbPDA.Text = "Telefon";
            this.tbbPDA.ToolTipText = "Synchronizacja z telefonem komórkowym oraz PocketPC";
            // 
            // tbbImport
            // 
            this.tbbImport.ImageKey = "text-x-generic.png";
            this.tbbImport.Name = "tbbImport";
            this.tbbImport.Text = "Import klientów";
            this.tbbImport.ToolTipText = "Import kontaktów z Excela";
            this.tbbImport.Visible = false;
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.Name = "toolBarButton2";
            this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbbContact
            // 
            this.tbbContact.ImageKey = "mail-forward.png";
            this.tbbContact.Name = "tbbContact";
            this.tbbContact.Text = "Zgłoś uwagę";
            this.tbbContact.Visible = false;
            // 
            // tbbInstrukcja
            // 
            this.tbbInstrukcja.ImageKey = "text-x-generic.png";
            this.tbbInstrukcja.Name = "tbbInstrukcja";
            this.tbbInstrukcja.Text = "Pomoc";
            this.tbbInstrukcja.Visible = false;
            // 
            // tbbMinimize
            // 
            this.tbbMinimize.ImageKey = "user-desktop.png";
            this.tbbMinimize.Name = "tbbMinimize";
            this.tbbMinimize.Text = "Minimalizuj";
            // 
            // tbbLogout
            // 
            this.tbbLogout.ImageKey = "system-log-out.png";
            this.tbbLogout.Name = "tbbLogout";
            this.tbbLogout.Text = "Koniec";
            // 
            // Icons16
            // 
            this.Icons16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Icons16.Location = new System.Drawing.Point(3, 83);
            this.Icons16.Name = "Icons16";
            this.Icons16.Size = new System.Drawing.Size(969, 341);
            this.Icons16.TabIndex = 1;
            // 
            // ntITray
            // 
            this.ntITray.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.ntITray.BalloonTipText = "Kliknij aby przejść do programu AgentUbezpieczeniowy.com";
            this.ntITray.BalloonTipTitle = "Kliknij aby przejść do programu";
            this.ntITray.ContextMenuStrip = this.cxMTray;
            this.ntITray.Icon = ((System.Drawing.Icon)(resources.GetObject("ntITray.Icon")));
            this.ntITray.Text = "AgentUbezpieczniowy.com";
            this.ntITray.Visible = true;
            this.ntITray.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ntITray_MouseClick);
            this.ntITray.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ntITray_MouseDoubleClick);
            // 
            // cxMTray
            // 
            this.cxMTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCustomersList,
            this.tsmEvents,
            this.tsmEventsReport,
            this.tsmNews,
            this.toolStripSeparator2,
            this.tsmMailing,
            this.tsmAddOns,
            this.tsmReports,
            this.tsmSettings,
            this.tsmPhone,
            this.tsmImport,
            this.toolStripSeparator3,
            this.tsmReportTrouble,
            this.tsmHelp,
            this.toolStripSeparator1,
            this.tsmToTray,
            this.tsmRestore,
            this.tsmClose});
            this.cxMTray.Name = "cxMTray";
            this.cxMTray.Size = new System.Drawing.Size(159, 352);
            // 
            // tsmCustomersList
            // 
            this.tsmCustomersList.Name = "tsmCustomersList";
            this.tsmCustomersList.Size = new System.Drawing.Size(158, 22);
            this.tsmCustomersList.Text = "Lista klientów";
            this.tsmCustomersList.Click += new System.EventHandler(this.tsmCustomers_Click);
            // 
            // tsmEvents
            // 
            this.tsmEvents.Name = "tsmEvents";
            this.tsmEvents.Size = new System.Drawing.Size(158, 22);
            this.tsmEvents.Text = "Kalendarz";
            this.tsmEvents.Click += new System.EventHandler(this.tsmCalendar_Click);
            // 
            // tsmEventsReport
            // 
            this.tsmEventsReport.Name = "tsmEventsReport";
            this.tsmEventsReport.Size = new System.Drawing.Size(158, 22);
            this.tsmEventsReport.Text = "Zdarzenia";
            this.tsmEventsReport.Click += new System.EventHandler(this.tsmEventsReport_Click);
            // 
            // tsmNews
            // 
            this.tsmNews.Name = "tsmNews";
            this.tsmNews.Size = new System.Drawing.Size(158, 22);
            this.tsmNews.Text = "Pulpit";
            this.tsmNews.Click += new System.EventHandler(this.tsmNews_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(155, 6);
            // 
            // tsmMailing
            // 
            this.tsmMailing.Name = "tsmMailing";
            this.tsmMailing.Size = new System.Drawing.Size(158, 22);
            this.tsmMailing.Text = "Mailing";
            this.tsmMailing.Click += new System.EventHandler(this.tsmMailing_Click);
            // 
            // tsmAddOns
            // 
            this.tsmAddOns.Enabled = false;
            this.tsmAddOns.Name = "tsmAddOns";
            this.tsmAddOns.Size = new System.Drawing.Size(158, 22);
            this.tsmAddOns.Text = "Dodatki";
            this.tsmAddOns.Click += new System.EventHandler(this.tsmAddOns_Click);
            // 
            // tsmReports
            // 
            this.tsmReports.Name = "tsmReports";
            this.tsmReports.Size = new System.Drawing.Size(158, 22);
            this.tsmReports.Text = "Raporty";
            this.tsmReports.Click += new System.EventHandler(this.tsmReports_Click);
            // 
            // tsmSettings
            // 
            this.tsmSettings.Name = "tsmSettings";
            this.tsmSettings.Size = new System.Drawing.Size(158, 22);
            this.tsmSettings.Text = "Ustawienia";
            this.tsmSettings.Click += new System.EventHandler(this.tsmSettings_Click);
            // 
            // tsmPhone
            // 
            this.tsmPhone.Name = "tsmPhone";
            this.tsmPhone.Size = new System.Drawing.Size(158, 22);
            this.tsmPhone.Text = "Telefon";
            this.tsmPhone.Click += new System.EventHandler(this.tsmPhone_Click);
            // 
            // tsmImport
            // 
            this.tsmImport.Name = "tsmImport";
            this.tsmImport.Size = new System.Drawing.Size(158, 22);
            this.tsmImport.Text = "Import klientów";
            this.tsmImport.Click += new System.EventHandler(this.tsmImport_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(155, 6);
            // 
            // tsmReportTrouble
            // 
            this.tsmReportTrouble.Name = "tsmReportTrouble";
            this.tsmReportTrouble.Size = new System.Drawing.Size(158, 22);
            this.tsmReportTrouble.Text = "Zgłoś uwagę";
            this.tsmReportTrouble.Click += new System.EventHandler(this.tsmReportTrouble_Click);
            // 
            // tsmHelp
            // 
            this.tsmHelp.Name = "tsmHelp";
            this.tsmHelp.Size = new System.Drawing.Size(158, 22);
            this.tsmHelp.Text = "Instrukcja";
            this.tsmHelp.Click += new System.EventHandler(this.tsmHelp_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(155, 6);
            // 
            // tsmToTray
            // 
            this.tsmToTray.Name = "tsmToTray";
            this.tsmToTray.Size = new System.Drawing.Size(158, 22);
            this.tsmToTray.Text = "Ukryj";
            this.tsmToTray.Click += new System.EventHandler(this.tsmToTray_Click);
            // 
            // tsmRestore
            // 
            this.tsmRestore.Name = "tsmRestore";
            this.tsmRestore.Size = new System.Drawing.Size(158, 22);
            this.tsmRestore.Text = "Przywróć";
            this.tsmRestore.Click += new System.EventHandler(this.tsmRestore_Click);
            // 
            // tsmClose
            // 
            this.tsmClose.Name = "tsmClose";
            this.tsmClose.Size = new System.Drawing.Size(158, 22);
            this.tsmClose.Text = "Zamknij";
            this.tsmClose.Click += new System.EventHandler(this.tsmClose_Click);
            // 
            // WeldeLioMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(975, 427);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.webBrowser1);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WeldeLioMain";
            this.Text = "AgentUbezpieczeniowy.com";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.WeldeLioMain_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.WeldeLioMain_HelpButtonClicked);
            this.SizeChanged += new System.EventHandler(this.WeldeLioMain_SizeChanged);
            this.Shown += new System.EventHandler(this.WeldeLioMain_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WeldeLioMain_FormClosing);
            this.Resize += new System.EventHandler(this.WeldeLioMain_Resize);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.tableMenu.ResumeLayout(false);
            this.tableMenu.PerformLayout();
            this.cxMTray.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList toolbarIcons;
        private System.Windows.Forms.ImageList Icons_16;
        private Possible.UI.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableMenu;
        private Possible.UI.Forms.ToolBar tbWeldeLio;
        private System.Windows.Forms.ToolBarButton tbbCustomerList;
        private System.Windows.Forms.ToolBarButton tbbEvents;
        private System.Windows.Forms.ToolBarButton tbbEventReport;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        public System.Windows.Forms.ToolBarButton tbbMailing;
        private System.Windows.Forms.ToolBarButton tbbReports;
        private System.Windows.Forms.ToolBarButton tbbSettings;
        private System.Windows.Forms.ToolBarButton tbbSynchronizationPDA;
        private System.Windows.Forms.ToolBarButton tbbPlugins;
        private System.Windows.Forms.ToolBarButton toolBarButton2;
        private System.Windows.Forms.ToolBarButton tbbNews;
        private System.Windows.Forms.ToolBarButton tbbContact;
        private System.Windows.Forms.ToolBarButton tbbLogout;
        private System.Windows.Forms.Panel Icons16;
        private System.Windows.Forms.ToolBarButton tbbPDA;
        private System.Windows.Forms.ToolBarButton tbbInstrukcja;
        private RegistrationReminder registrationReminder1;
        private System.Windows.Forms.ToolBarButton tbbMinimize;
        private System.Windows.Forms.ToolBarButton tbbImport;
        private System.Windows.Forms.NotifyIcon ntITray;
        private System.Windows.Forms.ContextMenuStrip cxMTray;
        private System.Windows.Forms.ToolStripMenuItem tsmRestore;
        private System.Windows.Forms.ToolStripMenuItem tsmClose;
        private System.Windows.Forms.ToolStripMenuItem tsmCustomersList;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmToTray;
        private System.Windows.Forms.ToolStripMenuItem tsmEvents;
        private System.Windows.Forms.ToolStripMenuItem tsmEventsReport;
        private System.Windows.Forms.ToolStripMenuItem tsmNews;
        private System.Windows.Forms.ToolStripMenuItem tsmMailing;
        private System.Windows.Forms.ToolStripMenuItem tsmAddOns;
        private System.Windows.Forms.ToolStripMenuItem tsmReports;
        private System.Windows.Forms.ToolStripMenuItem tsmSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmPhone;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmImport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmReportTrouble;
        private System.Windows.Forms.ToolStripMenuItem tsmHelp;
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem ustawieniaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zgToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pomocToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pomocWFormaciePDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importKlientowZCSVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jakKupićProgramToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stronaWwwProgramuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importKlientówZOutlookaToolStripMenuItem;
        private System.Windows.Forms.ToolBarButton tbbPayments;
        private System.Windows.Forms.ToolStripMenuItem zamówienieProgramuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sprawdźAktualizacjeToolStripMenuItem;
    }
}
