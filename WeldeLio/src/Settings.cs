/*
 * A tabbed Windows Forms dialog for editing application options kept in the Data.Settings store.
 * The constructor builds the controls, fills the general tab through LoadMainSettings, and fills
 * the backup label through LastBackup. The mail and event-type tabs load their data only when
 * entered. The mail tab reloads on each fresh visit, guarded by _mailLoaded, while the event-type
 * list is filled once. The backup, restore and plugin actions end by setting DialogResult to
 * Abort, which closes this modal window and signals the opener.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Castle.ActiveRecord;
using Possible.UI.Forms;
using WeldeLio.Data;
using Design;

namespace WeldeLio
{
	/// <summary>
	/// Settings dialog. Most options are written to Data.Settings as soon as a control changes.
	/// Only mail settings wait for the Save button.
	/// </summary>
	public class Settings : Possible.UI.Forms.Form
	{
		private int _userid = -1;
		/// <summary>
		/// Shared only by tabPageMail_Enter and tabPageMail_Leave. It starts false, so the first
		/// visit to the mail tab loads from the store.
		/// </summary>
		private bool _mailLoaded;

		public enum AuthType
		{
			none,
			plain,
			ssl
		};

		public Settings()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent, so every Checked or SelectedItem change below fires
			// its handler and writes the same value straight back to the settings store.
			LoadMainSettings();

			LastBackup();

		}

		public void LoadMainSettings()
		{
			Assembly assembly = Assembly.GetCallingAssembly();

			AssemblyName aName = assembly.GetName();
			Version ver = aName.Version;
			
			// A version recorded in Updates takes priority over the built-in Program.VERSION.
			Updates update = Updates.Get(Program.ProductName);
			if (update != null)
			{
				lbVersion.Text = update.Version.ToString();
			}
			else
			{
				lbVersion.Text = Program.VERSION;	
			}

			// The items must exist before the stored value is selected. The list holds boxed ints
			// 1..90, and a stored number outside that range selects nothing.
			for (int i = 1; i <= 90; i++)
			{
				cbPolicyRemind.Items.Add(i);
			}

			Data.Settings item = Data.Settings.FindByKey("Advices");
			if (item != null)
			{
				// Only an exact "true" ticks. If the key is missing, the box keeps its designer
				// default.
				if (item.Value == "true")
				{
					chkDoYouKnow.Checked = true;
				}
				else
				{
					chkDoYouKnow.Checked = false;
				}
			}

			item = Data.Settings.FindByKey("PolicyRemind");
			if (item != null)
			{
				// A non-numeric stored value makes Convert.ToInt32 throw and stops the rest of
				// loading.
				cbPolicyRemind.SelectedItem = Convert.ToInt32(item.Value);
			}


			// Only an exact "false" unticks. A missing key or any other text leaves asking on by
			// default.
			if (Data.Settings.Get("EmailAskOpen") == "false")
			{
				chkListEmailAsk.Checked = false;
			}
			else
			{
				chkListEmailAsk.Checked = true;
			}

			// Reads a typed bool property rather than a key string. The CheckedChanged handler
			// assigns the same property, so loading writes this value back unchanged.
			if (Data.Settings.PhoneDoubleClickRunSkype)
			{
				cbDoubleClickRunSkype.Checked = true;
			}
			else
			{
				cbDoubleClickRunSkype.Checked = false;	
			}

			// Uses the same round trip as the Skype option: the property is read here and written
			// back by cbReminderRunOnStartup_CheckedChanged.
			if (Data.Settings.ReminderRunOnStartup)
			{
				cbReminderRunOnStartup.Checked = true;
			}
			else
			{
				cbReminderRunOnStartup.Checked = false;
			}

			// A registered agent sees only the activate button. An unregistered one sees only the
			// register button.
			if (WeldeLioMain.IsAgentRegistered)
			{
				btRegister.Visible = false;
				btActivate.Visible = true;
			}
			else
			{
				btRegister.Visible = true;
				btActivate.Visible = false;
			}


		}

		/// <summary>
		/// Only pages named "tabPage" + name are reachable, e.g. ToTab("Mail") selects tabPageMail.
		/// tabMain, tabRegistration, tabBakup, tabPlugins and tabdiagnosticData cannot be selected
		/// this way.
		/// </summary>
		public void ToTab(string tabname)
		{
			tabSettings.SelectTab("tabPage" + tabname);
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList toolbarIcons;
		private Possible.UI.Forms.SplitContainer splitContainer1;
		private Possible.UI.Forms.TabControl tabSettings;
		private System.Windows.Forms.TabPage tabPageUsers;
		private Possible.UI.Forms.Button btOk;
		private System.Windows.Forms.TabPage tabPageMail;
		private Possible.UI.Forms.PictureBox pictureBox2;
		private Possible.UI.Forms.Label label4;
		private Possible.UI.Forms.GroupBox groupBox4;
		private Possible.UI.Forms.TextBox tbMailPassword;
		private Possible.UI.Forms.Label label7;
		private Possible.UI.Forms.TextBox tbMailLogin;
		private Possible.UI.Forms.Label label6;
		private Possible.UI.Forms.TextBox tbMailServer;
		private Possible.UI.Forms.Label label5;
		private Possible.UI.Forms.Label label8;
		private Possible.UI.Forms.ComboBox cbMailAuthorization;
		private Possible.UI.Forms.Button btMailSave;
		private Possible.UI.Forms.Label label9;
		private Possible.UI.Forms.TextBox tbEmail;
		private System.Windows.Forms.TabPage tabPageEventTypes;
		private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel1;
		private Possible.UI.Forms.Panel panel1;
		private Possible.UI.Forms.Label label10;
		private Possible.UI.Forms.Label label12;
		private Possible.UI.Forms.Label label11;
		private Possible.UI.Forms.NumericUpDown numMailPort;
		private Possible.UI.Forms.Label label13;
		private System.Windows.Forms.TabPage tabRegistration;
		private Possible.UI.Forms.Label label15;
		private Possible.UI.Forms.Button btRegister;
		private Possible.UI.Forms.Label label18;
		private Possible.UI.Forms.PictureBox pictureBox3;
		private Possible.UI.Forms.Label lbTimeLeft;
		private System.Windows.Forms.TabPage tabBakup;
		private Possible.UI.Forms.Label label19;
		private Possible.UI.Forms.GroupBox groupBox6;
		private Possible.UI.Forms.Button btBackup;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.OpenFileDialog openBackupFile;
		private System.Windows.Forms.SaveFileDialog saveBackupFile;
		private Possible.UI.Forms.Panel panel2;
		private Possible.UI.Forms.EventTypeList eList;
		private System.Windows.Forms.TabPage tabMain;
		private Possible.UI.Forms.CheckBox chkDoYouKnow;
		private Possible.UI.Forms.Label label20;
		private Possible.UI.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.TabPage tabPlugins;
		private Possible.UI.Forms.Label label21;
		private Possible.UI.Forms.Label label22;
		private Possible.UI.Forms.ComboBox cbPolicyRemind;
		private Possible.UI.Forms.Label label23;
		private Possible.UI.Forms.Label lbVersion;
		private Possible.UI.Forms.GroupBox groupFooter;
		private Design.Editor editFooter;
		private Possible.UI.Forms.Label label26;
		private Possible.UI.Forms.Label lbLastBackup;
		private Possible.UI.Forms.Label label24;
		private Possible.UI.Forms.Button btRestore;
		private System.Windows.Forms.SplitContainer splitContainer4;
		private System.Windows.Forms.Button btNewPlugin;
		private System.Windows.Forms.OpenFileDialog ofdPlugins;
		private Possible.UI.Forms.Panel panel3;
		private Possible.UI.Forms.CheckBox chkListEmailAsk;
		private WeldeLio.AppModules.Settings.OwnerSettings ownerSettings1;
		private Possible.UI.Forms.CheckBox cbDoubleClickRunSkype;
		private Possible.UI.Forms.Button btActivate;
		private System.Windows.Forms.TabPage tabdiagnosticData;
		private WeldeLio.AppModules.Settings.DiagnosticInformationsSend diagnosticInformationsSend1;
		private Possible.UI.Forms.CheckBox cbReminderRunOnStartup;

		/// <summary>
		/// Only the designer container is disposed here, and it owns toolbarIcons because that list
		/// was created with this.components. The child controls are disposed by base.Dispose
		/// through the form's Controls collection.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Besides layout, this attaches every CheckedChanged, SelectedIndexChanged, Enter, Leave
		/// and Click handler used below. It also adds the Brak/Plain/Base64 items, whose positions
		/// are the indices that LoadMail reads and btMailSave_Click stores.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Settings));
			this.toolbarIcons = new System.Windows.Forms.ImageList(this.components);
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.openBackupFile = new System.Windows.Forms.OpenFileDialog();
			this.saveBackupFile = new System.Windows.Forms.SaveFileDialog();
			this.ofdPlugins = new System.Windows.Forms.OpenFileDialog();
			this.splitContainer1 = new Possible.UI.Forms.SplitContainer();
			this.tabSettings = new Possible.UI.Forms.TabControl();
			this.tabMain = new System.Windows.Forms.TabPage();
			this.cbDoubleClickRunSkype = new Possible.UI.Forms.CheckBox();
			this.chkListEmailAsk = new Possible.UI.Forms.CheckBox();
			this.lbVersion = new Possible.UI.Forms.Label();
			this.label23 = new Possible.UI.Forms.Label();
			this.label22 = new Possible.UI.Forms.Label();
			this.cbPolicyRemind = new Possible.UI.Forms.ComboBox();
			this.label21 = new Possible.UI.Forms.Label();
			this.label20 = new Possible.UI.Forms.Label();
			this.pictureBox4 = new Possible.UI.Forms.PictureBox();
			this.chkDoYouKnow = new Possible.UI.Forms.CheckBox();
			this.tabRegistration = new System.Windows.Forms.TabPage();
			this.btActivate = new Possible.UI.Forms.Button();
			this.lbTimeLeft = new Possible.UI.Forms.Label();
			this.label18 = new Possible.UI.Forms.Label();
			this.pictureBox3 = new Possible.UI.Forms.PictureBox();
			this.btRegister = new Possible.UI.Forms.Button();
			this.label15 = new Possible.UI.Forms.Label();
			this.tabPageEventTypes = new System.Windows.Forms.TabPage();
			this.tableLayoutPanel1 = new Possible.UI.Forms.TableLayoutPanel();
			this.panel1 = new Possible.UI.Forms.Panel();
			this.label12 = new Possible.UI.Forms.Label();
			this.label11 = new Possible.UI.Forms.Label();
			this.label10 = new Possible.UI.Forms.Label();
			this.panel2 = new Possible.UI.Forms.Panel();
			this.eList = new Possible.UI.Forms.EventTypeList();
			this.panel3 = new Possible.UI.Forms.Panel();
			this.tabPageUsers = new System.Windows.Forms.TabPage();
			this.ownerSettings1 = new WeldeLio.AppModules.Settings.OwnerSettings();
			this.tabPageMail = new System.Windows.Forms.TabPage();
			this.groupFooter = new Possible.UI.Forms.GroupBox();
			this.editFooter = new Design.Editor();
			this.groupBox4 = new Possible.UI.Forms.GroupBox();
			this.numMailPort = new Possible.UI.Forms.NumericUpDown();
			this.label13 = new Possible.UI.Forms.Label();
			this.label9 = new Possible.UI.Forms.Label();
			this.tbEmail = new Possible.UI.Forms.TextBox();
			this.label8 = new Possible.UI.Forms.Label();
			this.cbMailAuthorization = new Possible.UI.Forms.ComboBox();
			this.tbMailPassword = new Possible.UI.Forms.TextBox();
			this.label7 = new Possible.UI.Forms.Label();
			this.tbMailLogin = new Possible.UI.Forms.TextBox();
			this.label6 = new Possible.UI.Forms.Label();
			this.tbMailServer = new Possible.UI.Forms.TextBox();
			this.label5 = new Possible.UI.Forms.Label();
			this.label4 = new Possible.UI.Forms.Label();
			this.pictureBox2 = new Possible.UI.Forms.PictureBox();
			this.btMailSave = new Possible.UI.Forms.Button();
			this.tabPlugins = new System.Windows.Forms.TabPage();
			this.splitContainer4 = new System.Windows.Forms.SplitContainer();
			this.btNewPlugin = new System.Windows.Forms.Button();
			this.tabBakup = new System.Windows.Forms.TabPage();
			this.groupBox6 = new Possible.UI.Forms.GroupBox();
			this.btRestore = new Possible.UI.Forms.Button();
			this.label26 = new Possible.UI.Forms.Label();
			this.lbLastBackup = new Possible.UI.Forms.Label();
			this.label24 = new Possible.UI.Forms.Label();
			this.btBackup = new Possible.UI.Forms.Button();
			this.label19 = new Possible.UI.Forms.Label();
			this.tabdiagnosticData = new System.Windows.Forms.TabPage();
			this.diagnosticInformationsSend1 = new WeldeLio.AppModules.Settings.DiagnosticInformationsSend();
			this.btOk = new Possible.UI.Forms.Button();
			this.cbReminderRunOnStartup = new Possible.UI.Forms.CheckBox();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.tabSettings.SuspendLayout();
			this.tabMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.tabRegistration.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.tabPageEventTypes.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tabPageUsers.SuspendLayout();
			this.tabPageMail.SuspendLayout();
			this.groupFooter.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMailPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.tabPlugins.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			this.tabBakup.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.tabdiagnosticData.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolbarIcons
			// 
			this.toolbarIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolbarIcons.ImageStream")));
			this.toolbarIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.toolbarIcons.Images.SetKeyName(0, "");
			this.toolbarIcons.Images.SetKeyName(1, "");
			this.toolbarIcons.Images.SetKeyName(2, "");
			this.toolbarIcons.Images.SetKeyName(3, "");
			this.toolbarIcons.Images.SetKeyName(4, "");
			this.toolbarIcons.Images.SetKeyName(5, "");
			this.toolbarIcons.Images.SetKeyName(6, "system-installer.png");
			this.toolbarIcons.Images.SetKeyName(7, "address-book-new.png");
			this.toolbarIcons.Images.SetKeyName(8, "system-users.png");
			this.toolbarIcons.Images.SetKeyName(9, "internet-mail.png");
			this.toolbarIcons.Images.SetKeyName(10, "document-save.png");
			this.toolbarIcons.Images.SetKeyName(11, "go-bottom.png");
			this.toolbarIcons.Images.SetKeyName(12, "go-top.png");
			this.toolbarIcons.Images.SetKeyName(13, "view-refresh.png");
			this.toolbarIcons.Images.SetKeyName(14, "utilities-system-monitor.ico");
			this.toolbarIcons.Images.SetKeyName(15, "AgentUbezpieczeniowy-2.ico");
			this.toolbarIcons.Images.SetKeyName(16, "network-wired.png");
			// 
			// folderBrowserDialog1
			// 
			this.folderBrowserDialog1.Description = "Proszę wskazać katalog z programem WinRar";
			this.folderBrowserDialog1.ShowNewFolderButton = false;
			// 
			// openBackupFile
			// 
			this.openBackupFile.FileName = "openFileDialog1";
			// 
			// ofdPlugins
			// 
			this.ofdPlugins.FileName = "*.aup";
			this.ofdPlugins.Filter = "Wtyczka programu policy-desk.example|*.aup";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.tabSettings);
			this.splitContainer1.Panel2.Controls.Add(this.btOk);
			this.splitContainer1.Size = new System.Drawing.Size(666, 536);
			this.splitContainer1.SplitterDistance = 455;
			this.splitContainer1.TabIndex = 1;
			// 
			// tabSettings
			// 
			this.tabSettings.Controls.Add(this.tabMain);
			this.tabSettings.Controls.Add(this.tabRegistration);
			this.tabSettings.Controls.Add(this.tabPageEventTypes);
			this.tabSettings.Controls.Add(this.tabPageUsers);
			this.tabSettings.Controls.Add(this.tabPageMail);
			this.tabSettings.Controls.Add(this.tabPlugins);
			this.tabSettings.Controls.Add(this.tabBakup);
			this.tabSettings.Controls.Add(this.tabdiagnosticData);
			this.tabSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabSettings.ImageList = this.toolbarIcons;
			this.tabSettings.Location = new System.Drawing.Point(0, 0);
			this.tabSettings.Name = "tabSettings";
			this.tabSettings.SelectedIndex = 0;
			this.tabSettings.Size = new System.Drawing.Size(666, 455);
			this.tabSettings.TabIndex = 1;
			// 
			// tabMain
			// 
			this.tabMain.Controls.Add(this.cbReminderRunOnStartup);
			this.tabMain.Controls.Add(this.cbDoubleClickRunSkype);
			this.tabMain.Controls.Add(this.chkListEmailAsk);
			this.tabMain.Controls.Add(this.lbVersion);
			this.tabMain.Controls.Add(this.label23);
			this.tabMain.Controls.Add(this.label22);
			this.tabMain.Controls.Add(this.cbPolicyRemind);
			this.tabMain.Controls.Add(this.label21);
			this.tabMain.Controls.Add(this.label20);
			this.tabMain.Controls.Add(this.pictureBox4);
			this.tabMain.Controls.Add(this.chkDoYouKnow);
			this.tabMain.ImageKey = "AgentUbezpieczeniowy-2.ico";
			this.tabMain.Location = new System.Drawing.Point(4, 29);
			this.tabMain.Name = "tabMain";
			this.tabMain.Size = new System.Drawing.Size(658, 422);
			this.tabMain.TabIndex = 6;
			this.tabMain.Text = "Program";
			this.tabMain.UseVisualStyleBackColor = true;
			this.tabMain.Click += new System.EventHandler(this.tabMain_Click);
			// 
			// cbDoubleClickRunSkype
			// 
			this.cbDoubleClickRunSkype.AutoSize = true;
			this.cbDoubleClickRunSkype.Location = new System.Drawing.Point(13, 222);
			this.cbDoubleClickRunSkype.Name = "cbDoubleClickRunSkype";
			this.cbDoubleClickRunSkype.Size = new System.Drawing.Size(228, 17);
			this.cbDoubleClickRunSkype.TabIndex = 15;
			this.cbDoubleClickRunSkype.Text = "Dwuklik na adresie email uruchamia Skype";
			this.cbDoubleClickRunSkype.UseVisualStyleBackColor = true;
			this.cbDoubleClickRunSkype.CheckedChanged += new System.EventHandler(this.cbDoubleClickRunSkype_CheckedChanged);
			// 
			// chkListEmailAsk
			// 
			this.chkListEmailAsk.AutoSize = true;
			this.chkListEmailAsk.Location = new System.Drawing.Point(13, 199);
			this.chkListEmailAsk.Name = "chkListEmailAsk";
			this.chkListEmailAsk.Size = new System.Drawing.Size(260, 17);
			this.chkListEmailAsk.TabIndex = 14;
			this.chkListEmailAsk.Text = "Pytaj przed uruchomieniem programu pocztowego";
			this.chkListEmailAsk.UseVisualStyleBackColor = true;
			this.chkListEmailAsk.CheckedChanged += new System.EventHandler(this.chkListEmailAsk_CheckedChanged);
			// 
			// lbVersion
			// 
			this.lbVersion.AutoSize = true;
			this.lbVersion.Location = new System.Drawing.Point(227, 53);
			this.lbVersion.Name = "lbVersion";
			this.lbVersion.Size = new System.Drawing.Size(0, 13);
			this.lbVersion.TabIndex = 13;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(131, 53);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(90, 13);
			this.label23.TabIndex = 12;
			this.label23.Text = "Wersja programu:";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(258, 170);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(53, 13);
			this.label22.TabIndex = 11;
			this.label22.Text = "dni przed.";
			// 
			// cbPolicyRemind
			// 
			this.cbPolicyRemind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPolicyRemind.FormattingEnabled = true;
			this.cbPolicyRemind.Location = new System.Drawing.Point(191, 167);
			this.cbPolicyRemind.Name = "cbPolicyRemind";
			this.cbPolicyRemind.Size = new System.Drawing.Size(61, 21);
			this.cbPolicyRemind.TabIndex = 10;
			this.cbPolicyRemind.SelectedIndexChanged += new System.EventHandler(this.cbPolicyRemind_SelectedIndexChanged);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(10, 170);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(181, 13);
			this.label21.TabIndex = 9;
			this.label21.Text = "Przypomnienia o rocznicach polis na ";
			// 
			// label20
			// 
			this.label20.Location = new System.Drawing.Point(131, 12);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(236, 41);
			this.label20.TabIndex = 8;
			this.label20.Text = "Tutaj dokonasz wszelkich ogólnych ustawień programu Agent Ubezpieczeniowy.";
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = WeldeLio.Properties.Resources.AgentUbezpieczeniowy2;
			this.pictureBox4.Location = new System.Drawing.Point(13, 12);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(112, 112);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox4.TabIndex = 7;
			this.pictureBox4.TabStop = false;
			// 
			// chkDoYouKnow
			// 
			this.chkDoYouKnow.AutoSize = true;
			this.chkDoYouKnow.Location = new System.Drawing.Point(13, 140);
			this.chkDoYouKnow.Name = "chkDoYouKnow";
			this.chkDoYouKnow.Size = new System.Drawing.Size(294, 17);
			this.chkDoYouKnow.TabIndex = 0;
			this.chkDoYouKnow.Text = "Pokazuj okno porad \"Czy wiesz, że...\" przy uruchomieniu";
			this.chkDoYouKnow.UseVisualStyleBackColor = true;
			this.chkDoYouKnow.CheckedChanged += new System.EventHandler(this.chkDoYouKnow_CheckedChanged);
			// 
			// tabRegistration
			// 
			this.tabRegistration.Controls.Add(this.btActivate);
			this.tabRegistration.Controls.Add(this.lbTimeLeft);
			this.tabRegistration.Controls.Add(this.label18);
			this.tabRegistration.Controls.Add(this.pictureBox3);
			this.tabRegistration.Controls.Add(this.btRegister);
			this.tabRegistration.Controls.Add(this.label15);
			this.tabRegistration.ImageKey = "system-installer.png";
			this.tabRegistration.Location = new System.Drawing.Point(4, 29);
			this.tabRegistration.Name = "tabRegistration";
			this.tabRegistration.Size = new System.Drawing.Size(658, 422);
			this.tabRegistration.TabIndex = 3;
			this.tabRegistration.Text = "Licencja";
			this.tabRegistration.UseVisualStyleBackColor = true;
			// 
			// btActivate
			// 
			this.btActivate.Image = WeldeLio.Properties.Resources.bookmark_new;
			this.btActivate.Location = new System.Drawing.Point(8, 202);
			this.btActivate.Name = "btActivate";
			this.btActivate.Size = new System.Drawing.Size(295, 35);
			this.btActivate.Skin = null;
			this.btActivate.Special = null;
			this.btActivate.TabIndex = 9;
			this.btActivate.Text = "Aktywuj program";
			this.btActivate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btActivate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btActivate.UseSkinning = false;
			this.btActivate.UseVisualStyleBackColor = true;
			this.btActivate.Click += new System.EventHandler(this.btActivate_Click);
			// 
			// lbTimeLeft
			// 
			this.lbTimeLeft.Location = new System.Drawing.Point(137, 62);
			this.lbTimeLeft.Name = "lbTimeLeft";
			this.lbTimeLeft.Size = new System.Drawing.Size(388, 63);
			this.lbTimeLeft.TabIndex = 8;
			this.lbTimeLeft.Text = "Musisz zarejestrować produkt aby go aktywować";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(139, 12);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(390, 41);
			this.label18.TabIndex = 7;
			this.label18.Text = "Tutaj dokonasz wszelkich operacji, dzięki którym Twoja aplikacja będzie działała pewnie, szybko i sprawnie. ";
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = WeldeLio.Properties.Resources.system_installer;
			this.pictureBox3.Location = new System.Drawing.Point(13, 12);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(120, 112);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 6;
			this.pictureBox3.TabStop = false;
			// 
			// btRegister
			// 
			this.btRegister.Image = WeldeLio.Properties.Resources.bookmark_new;
			this.btRegister.Location = new System.Drawing.Point(10, 161);
			this.btRegister.Name = "btRegister";
			this.btRegister.Size = new System.Drawing.Size(295, 35);
			this.btRegister.Skin = null;
			this.btRegister.Special = null;
			this.btRegister.TabIndex = 3;
			this.btRegister.Text = "Zarejestruj program";
			this.btRegister.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btRegister.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btRegister.UseSkinning = false;
			this.btRegister.UseVisualStyleBackColor = true;
			this.btRegister.Click += new System.EventHandler(this.btRegister_Click);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label15.Location = new System.Drawing.Point(6, 136);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(164, 17);
			this.label15.TabIndex = 0;
			this.label15.Text = "Rejestracja programu";
			this.label15.Click += new System.EventHandler(this.label15_Click);
			// 
			// tabPageEventTypes
			// 
			this.tabPageEventTypes.Controls.Add(this.tableLayoutPanel1);
			this.tabPageEventTypes.ImageKey = "address-book-new.png";
			this.tabPageEventTypes.Location = new System.Drawing.Point(4, 29);
			this.tabPageEventTypes.Name = "tabPageEventTypes";
			this.tabPageEventTypes.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageEventTypes.Size = new System.Drawing.Size(658, 422);
			this.tabPageEventTypes.TabIndex = 2;
			this.tabPageEventTypes.Text = "Zdarzenia";
			this.tabPageEventTypes.UseVisualStyleBackColor = true;
			this.tabPageEventTypes.Enter += new System.EventHandler(this.tabPageEventTypes_Enter);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(652, 416);
			this.tableLayoutPanel1.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.label11);
			this.panel1.Controls.Add(this.label10);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(428, 22);
			this.panel1.TabIndex = 8;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(206, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(142, 13);
			this.label12.TabIndex = 2;
			this.label12.Text = "Powiadomienie (ilość godzin)";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(34, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(40, 13);
			this.label11.TabIndex = 1;
			this.label11.Text = "Nazwa";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(-3, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(31, 13);
			this.label10.TabIndex = 0;
			this.label10.Text = "Kolor";
			// 
			// panel2
			// 
			this.panel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panel2.Controls.Add(this.eList);
			this.panel2.Location = new System.Drawing.Point(3, 31);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(352, 272);
			this.panel2.TabIndex = 14;
			// 
			// eList
			// 
			this.eList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.eList.Location = new System.Drawing.Point(0, 0);
			this.eList.Name = "eList";
			this.eList.Size = new System.Drawing.Size(352, 272);
			this.eList.TabIndex = 14;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(437, 31);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(212, 382);
			this.panel3.TabIndex = 15;
			// 
			// tabPageUsers
			// 
			this.tabPageUsers.Controls.Add(this.ownerSettings1);
			this.tabPageUsers.ImageKey = "system-users.png";
			this.tabPageUsers.Location = new System.Drawing.Point(4, 29);
			this.tabPageUsers.Name = "tabPageUsers";
			this.tabPageUsers.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageUsers.Size = new System.Drawing.Size(658, 422);
			this.tabPageUsers.TabIndex = 0;
			this.tabPageUsers.Text = "Dane agenta";
			this.tabPageUsers.UseVisualStyleBackColor = true;
			this.tabPageUsers.Enter += new System.EventHandler(this.tabPage1_Enter);
			// 
			// ownerSettings1
			// 
			this.ownerSettings1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ownerSettings1.Location = new System.Drawing.Point(3, 3);
			this.ownerSettings1.Name = "ownerSettings1";
			this.ownerSettings1.Size = new System.Drawing.Size(652, 416);
			this.ownerSettings1.TabIndex = 0;
			// 
			// tabPageMail
			// 
			this.tabPageMail.Controls.Add(this.groupFooter);
			this.tabPageMail.Controls.Add(this.groupBox4);
			this.tabPageMail.Controls.Add(this.label4);
			this.tabPageMail.Controls.Add(this.pictureBox2);
			this.tabPageMail.Controls.Add(this.btMailSave);
			this.tabPageMail.ImageKey = "internet-mail.png";
			this.tabPageMail.Location = new System.Drawing.Point(4, 29);
			this.tabPageMail.Name = "tabPageMail";
			this.tabPageMail.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageMail.Size = new System.Drawing.Size(658, 422);
			this.tabPageMail.TabIndex = 1;
			this.tabPageMail.Text = "Poczta";
			this.tabPageMail.UseVisualStyleBackColor = true;
			this.tabPageMail.Enter += new System.EventHandler(this.tabPageMail_Enter);
			this.tabPageMail.Leave += new System.EventHandler(this.tabPageMail_Leave);
			// 
			// groupFooter
			// 
			this.groupFooter.Controls.Add(this.editFooter);
			this.groupFooter.Location = new System.Drawing.Point(3, 186);
			this.groupFooter.Name = "groupFooter";
			this.groupFooter.Size = new System.Drawing.Size(530, 120);
			this.groupFooter.TabIndex = 7;
			this.groupFooter.TabStop = false;
			this.groupFooter.Text = "Stopka";
			// 
			// editFooter
			// 
			this.editFooter.BodyHtml = "";
			this.editFooter.BodyText = "";
			this.editFooter.Location = new System.Drawing.Point(3, 19);
			this.editFooter.Name = "editFooter";
			this.editFooter.Size = new System.Drawing.Size(521, 95);
			this.editFooter.TabIndex = 0;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.numMailPort);
			this.groupBox4.Controls.Add(this.label13);
			this.groupBox4.Controls.Add(this.label9);
			this.groupBox4.Controls.Add(this.tbEmail);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Controls.Add(this.cbMailAuthorization);
			this.groupBox4.Controls.Add(this.tbMailPassword);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.tbMailLogin);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.tbMailServer);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Location = new System.Drawing.Point(3, 72);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(530, 108);
			this.groupBox4.TabIndex = 6;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Poczta wychodząca";
			// 
			// numMailPort
			// 
			this.numMailPort.Location = new System.Drawing.Point(63, 73);
			this.numMailPort.Maximum = new decimal(new int[] {
			65000,
			0,
			0,
			0});
			this.numMailPort.Name = "numMailPort";
			this.numMailPort.Size = new System.Drawing.Size(165, 20);
			this.numMailPort.TabIndex = 13;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 75);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(29, 13);
			this.label13.TabIndex = 12;
			this.label13.Text = "Port:";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 24);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(35, 13);
			this.label9.TabIndex = 11;
			this.label9.Text = "Email:";
			// 
			// tbEmail
			// 
			this.tbEmail.Location = new System.Drawing.Point(63, 21);
			this.tbEmail.Name = "tbEmail";
			this.tbEmail.Size = new System.Drawing.Size(165, 20);
			this.tbEmail.TabIndex = 1;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(256, 76);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(86, 13);
			this.label8.TabIndex = 9;
			this.label8.Text = "Uwierzytelnianie:";
			// 
			// cbMailAuthorization
			// 
			this.cbMailAuthorization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMailAuthorization.FormattingEnabled = true;
			this.cbMailAuthorization.Items.AddRange(new object[] {
			"Brak",
			"Plain",
			"Base64"});
			this.cbMailAuthorization.Location = new System.Drawing.Point(346, 73);
			this.cbMailAuthorization.Name = "cbMailAuthorization";
			this.cbMailAuthorization.Size = new System.Drawing.Size(165, 21);
			this.cbMailAuthorization.TabIndex = 5;
			this.cbMailAuthorization.SelectedIndexChanged += new System.EventHandler(this.cbMailAuthorization_SelectedIndexChanged);
			// 
			// tbMailPassword
			// 
			this.tbMailPassword.Enabled = false;
			this.tbMailPassword.Location = new System.Drawing.Point(346, 47);
			this.tbMailPassword.Name = "tbMailPassword";
			this.tbMailPassword.PasswordChar = '*';
			this.tbMailPassword.Size = new System.Drawing.Size(165, 20);
			this.tbMailPassword.TabIndex = 4;
			this.tbMailPassword.UseSystemPasswordChar = true;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(257, 47);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(39, 13);
			this.label7.TabIndex = 4;
			this.label7.Text = "Hasło:";
			// 
			// tbMailLogin
			// 
			this.tbMailLogin.Location = new System.Drawing.Point(63, 47);
			this.tbMailLogin.Name = "tbMailLogin";
			this.tbMailLogin.Size = new System.Drawing.Size(165, 20);
			this.tbMailLogin.TabIndex = 3;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 47);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(36, 13);
			this.label6.TabIndex = 2;
			this.label6.Text = "Login:";
			// 
			// tbMailServer
			// 
			this.tbMailServer.Location = new System.Drawing.Point(346, 21);
			this.tbMailServer.Name = "tbMailServer";
			this.tbMailServer.Size = new System.Drawing.Size(165, 20);
			this.tbMailServer.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(257, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(43, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Serwer:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(78, 6);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(297, 64);
			this.label4.TabIndex = 5;
			this.label4.Text = "W ustawieniach poczty możesz ustawić dane serwera pocztowego (obsługującego protokół SMTP), dzięki czemu będziesz w stanie wysyłać pocztę do swoich klientów bezpośrednio z poziomu aplikacji.";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(8, 6);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(64, 64);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox2.TabIndex = 4;
			this.pictureBox2.TabStop = false;
			// 
			// btMailSave
			// 
			this.btMailSave.Image = WeldeLio.Properties.Resources.floppy_unmount;
			this.btMailSave.Location = new System.Drawing.Point(548, 159);
			this.btMailSave.Name = "btMailSave";
			this.btMailSave.Size = new System.Drawing.Size(102, 50);
			this.btMailSave.Skin = null;
			this.btMailSave.Special = null;
			this.btMailSave.TabIndex = 6;
			this.btMailSave.Text = "Zapisz";
			this.btMailSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btMailSave.UseSkinning = false;
			this.btMailSave.UseVisualStyleBackColor = true;
			this.btMailSave.Click += new System.EventHandler(this.btMailSave_Click);
			// 
			// tabPlugins
			// 
			this.tabPlugins.Controls.Add(this.splitContainer4);
			this.tabPlugins.ImageKey = "network-wired.png";
			this.tabPlugins.Location = new System.Drawing.Point(4, 29);
			this.tabPlugins.Name = "tabPlugins";
			this.tabPlugins.Padding = new System.Windows.Forms.Padding(3);
			this.tabPlugins.Size = new System.Drawing.Size(658, 422);
			this.tabPlugins.TabIndex = 7;
			this.tabPlugins.Text = "Wtyczki";
			this.tabPlugins.UseVisualStyleBackColor = true;
			// 
			// splitContainer4
			// 
			this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer4.IsSplitterFixed = true;
			this.splitContainer4.Location = new System.Drawing.Point(3, 3);
			this.splitContainer4.Name = "splitContainer4";
			this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer4.Panel2.Controls.Add(this.btNewPlugin);
			this.splitContainer4.Size = new System.Drawing.Size(652, 416);
			this.splitContainer4.SplitterDistance = 382;
			this.splitContainer4.TabIndex = 2;
			// 
			// btNewPlugin
			// 
			this.btNewPlugin.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btNewPlugin.Image = WeldeLio.Properties.Resources.network_wired;
			this.btNewPlugin.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btNewPlugin.Location = new System.Drawing.Point(0, 4);
			this.btNewPlugin.Name = "btNewPlugin";
			this.btNewPlugin.Size = new System.Drawing.Size(652, 26);
			this.btNewPlugin.TabIndex = 1;
			this.btNewPlugin.Text = "Dodaj nową wtyczkę";
			this.btNewPlugin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btNewPlugin.UseVisualStyleBackColor = true;
			this.btNewPlugin.Click += new System.EventHandler(this.btNewPlugin_Click);
			// 
			// tabBakup
			// 
			this.tabBakup.Controls.Add(this.groupBox6);
			this.tabBakup.Controls.Add(this.label19);
			this.tabBakup.ImageKey = "document-save.png";
			this.tabBakup.Location = new System.Drawing.Point(4, 29);
			this.tabBakup.Name = "tabBakup";
			this.tabBakup.Padding = new System.Windows.Forms.Padding(3);
			this.tabBakup.Size = new System.Drawing.Size(658, 422);
			this.tabBakup.TabIndex = 4;
			this.tabBakup.Text = "Kopie";
			this.tabBakup.UseVisualStyleBackColor = true;
			this.tabBakup.Enter += new System.EventHandler(this.tabBakup_Enter);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.btRestore);
			this.groupBox6.Controls.Add(this.label26);
			this.groupBox6.Controls.Add(this.lbLastBackup);
			this.groupBox6.Controls.Add(this.label24);
			this.groupBox6.Controls.Add(this.btBackup);
			this.groupBox6.Location = new System.Drawing.Point(3, 51);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(381, 211);
			this.groupBox6.TabIndex = 8;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Wykonywanie i przywracanie archiwum bazy danych";
			// 
			// btRestore
			// 
			this.btRestore.ImageKey = "go-top.png";
			this.btRestore.ImageList = this.toolbarIcons;
			this.btRestore.Location = new System.Drawing.Point(6, 114);
			this.btRestore.Name = "btRestore";
			this.btRestore.Size = new System.Drawing.Size(369, 59);
			this.btRestore.Skin = null;
			this.btRestore.Special = null;
			this.btRestore.TabIndex = 11;
			this.btRestore.Text = "Przywróć kopię bezpieczeństwa";
			this.btRestore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btRestore.UseSkinning = false;
			this.btRestore.UseVisualStyleBackColor = true;
			this.btRestore.Click += new System.EventHandler(this.btRestore_Click);
			// 
			// label26
			// 
			this.label26.Location = new System.Drawing.Point(6, 114);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(369, 29);
			this.label26.TabIndex = 10;
			this.label26.Text = "Uwaga: uruchomienie aplikacji spowoduje zamknięcie Agenta Ubezpieczeniowego!";
			// 
			// lbLastBackup
			// 
			this.lbLastBackup.AutoSize = true;
			this.lbLastBackup.Location = new System.Drawing.Point(194, 27);
			this.lbLastBackup.Name = "lbLastBackup";
			this.lbLastBackup.Size = new System.Drawing.Size(53, 13);
			this.lbLastBackup.TabIndex = 9;
			this.lbLastBackup.Text = "brak kopii";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label24.Location = new System.Drawing.Point(6, 27);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(187, 13);
			this.label24.TabIndex = 8;
			this.label24.Text = "Ostatnia kopia bezpieczeństwa:";
			// 
			// btBackup
			// 
			this.btBackup.ImageKey = "go-bottom.png";
			this.btBackup.ImageList = this.toolbarIcons;
			this.btBackup.Location = new System.Drawing.Point(6, 49);
			this.btBackup.Name = "btBackup";
			this.btBackup.Size = new System.Drawing.Size(369, 59);
			this.btBackup.Skin = null;
			this.btBackup.Special = null;
			this.btBackup.TabIndex = 7;
			this.btBackup.Text = "Utwórz kopię bezpieczeństwa";
			this.btBackup.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btBackup.UseSkinning = false;
			this.btBackup.UseVisualStyleBackColor = true;
			this.btBackup.Click += new System.EventHandler(this.btBackup_Click);
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(6, 12);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(384, 36);
			this.label19.TabIndex = 6;
			this.label19.Text = "W zakładce kopie możesz wykonywać kopię bezpieczeństwa bazy danych oraz przywracać całą bazę.";
			// 
			// tabdiagnosticData
			// 
			this.tabdiagnosticData.Controls.Add(this.diagnosticInformationsSend1);
			this.tabdiagnosticData.Location = new System.Drawing.Point(4, 29);
			this.tabdiagnosticData.Name = "tabdiagnosticData";
			this.tabdiagnosticData.Padding = new System.Windows.Forms.Padding(3);
			this.tabdiagnosticData.Size = new System.Drawing.Size(658, 422);
			this.tabdiagnosticData.TabIndex = 8;
			this.tabdiagnosticData.Text = "Diagnostyka";
			this.tabdiagnosticData.UseVisualStyleBackColor = true;
			// 
			// diagnosticInformationsSend1
			// 
			this.diagnosticInformationsSend1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.diagnosticInformationsSend1.Location = new System.Drawing.Point(3, 3);
			this.diagnosticInformationsSend1.Name = "diagnosticInformationsSend1";
			this.diagnosticInformationsSend1.Size = new System.Drawing.Size(652, 416);
			this.diagnosticInformationsSend1.TabIndex = 0;
			// 
			// btOk
			// 
			this.btOk.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btOk.Image = WeldeLio.Properties.Resources.floppy_unmount;
			this.btOk.Location = new System.Drawing.Point(0, 0);
			this.btOk.Name = "btOk";
			this.btOk.Size = new System.Drawing.Size(666, 77);
			this.btOk.Skin = null;
			this.btOk.Special = null;
			this.btOk.TabIndex = 0;
			this.btOk.Text = "Zamknij";
			this.btOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btOk.UseSkinning = false;
			this.btOk.UseVisualStyleBackColor = true;
			this.btOk.Click += new System.EventHandler(this.btOk_Click);
			// 
			// cbReminderRunOnStartup
			// 
			this.cbReminderRunOnStartup.AutoSize = true;
			this.cbReminderRunOnStartup.Location = new System.Drawing.Point(13, 245);
			this.cbReminderRunOnStartup.Name = "cbReminderRunOnStartup";
			this.cbReminderRunOnStartup.Size = new System.Drawing.Size(255, 17);
			this.cbReminderRunOnStartup.TabIndex = 16;
			this.cbReminderRunOnStartup.Text = "Uruchamiaj przypominacza przy starcie programu";
			this.cbReminderRunOnStartup.UseVisualStyleBackColor = true;
			this.cbReminderRunOnStartup.CheckedChanged += new System.EventHandler(this.cbReminderRunOnStartup_CheckedChanged);
			// 
			// Settings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(666, 536);
			this.Controls.Add(this.splitContainer1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Settings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ustawienia";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.tabSettings.ResumeLayout(false);
			this.tabMain.ResumeLayout(false);
			this.tabMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.tabRegistration.ResumeLayout(false);
			this.tabRegistration.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.tabPageEventTypes.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.tabPageUsers.ResumeLayout(false);
			this.tabPageMail.ResumeLayout(false);
			this.groupFooter.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMailPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.tabPlugins.ResumeLayout(false);
			this.splitContainer4.Panel2.ResumeLayout(false);
			this.splitContainer4.ResumeLayout(false);
			this.tabBakup.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.tabdiagnosticData.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Only closes the window. Options handled by change events are already stored, but mail
		/// fields not saved with btMailSave are dropped.
		/// </summary>
		private void btOk_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void tabPage1_Enter(object sender, EventArgs e)
		{

		}


		/// <summary>
		/// This handler also fires when LoadMail assigns SelectedIndex, so the password box's
		/// enabled state follows the stored method as soon as the tab loads.
		/// </summary>
		private void cbMailAuthorization_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 0 is "Brak" (none). Any other method needs a password.
			if (cbMailAuthorization.SelectedIndex > 0)
			{
				tbMailPassword.Enabled = true;
			}
			else
			{
				tbMailPassword.Enabled = false;
			}
		}

		/// <summary>
		/// The password text is set before the combo index, so the index change that follows
		/// enables or disables a box that already holds the stored password.
		/// </summary>
		private void LoadMail()
		{

			tbEmail.Text = Data.Settings.Get("MailEmail");
			tbMailServer.Text = Data.Settings.Get("MailServer");
			tbMailLogin.Text = Data.Settings.Get("MailLogin");
			tbMailPassword.Text = Data.Settings.Get("MailPassword");
			string auth = Data.Settings.Get("MailAuthorization");
			string port = Data.Settings.Get("MailPort");
			editFooter.BodyHtml = Data.Settings.Get("MailFooter");
			if (auth != "")
			{
				// Stores the combo index, not the text, so reordering the designer items
				// Brak/Plain/Base64 changes the meaning of saved values. A non-numeric value makes
				// int.Parse throw.
				cbMailAuthorization.SelectedIndex = int.Parse(auth);
			}
			else
			{
				cbMailAuthorization.SelectedIndex = 0;
			}

			// The port shown comes from MailUtil.GetPortNumber, not from the stored MailPort
			// value. NumericUpDown throws if the value is outside 0..65000.
			numMailPort.Value = MailUtil.GetPortNumber();

		}

		/// <summary>
		/// Example: with Plain selected (index 1) and an empty login, only the error message
		/// appears and nothing is stored. With Brak (index 0) and an empty server, all seven keys
		/// are written.
		/// </summary>
		private void btMailSave_Click(object sender, EventArgs e)
		{

			// With no authentication (index 0 or nothing selected) anything is saved, even empty
			// fields. With authentication, all of email, server, login and password must be
			// filled. The port is never checked.
			if (
					(
						tbEmail.Text != "" &&
						tbMailServer.Text != "" &&
						tbMailLogin.Text != "" &&
						cbMailAuthorization.SelectedIndex > 0 &&
						tbMailPassword.Text != ""
					) ||
					(cbMailAuthorization.SelectedIndex < 1)
				)
			{
				Data.Settings.Set("MailEmail", tbEmail.Text);
				Data.Settings.Set("MailServer", tbMailServer.Text);
				Data.Settings.Set("MailLogin", tbMailLogin.Text);
				Data.Settings.Set("MailPassword", tbMailPassword.Text);
				// numMailPort has no decimal places set, so a port of 587 is stored as "587".
				Data.Settings.Set("MailPort", numMailPort.Value.ToString());
				// The index is stored as text, so Plain becomes "1", which LoadMail turns back
				// into the index with int.Parse.
				Data.Settings.Set("MailAuthorization", cbMailAuthorization.SelectedIndex.ToString());
				Data.Settings.Set("MailFooter", editFooter.BodyHtml);

				MessageBox.Show(
						WeldeLio.Properties.Resources.DataWrittenOk,
						"",
						MessageBoxButtons.OK,
						MessageBoxIcon.Information
					);
			}
			else
			{
				MessageBox.Show(
					WeldeLio.Properties.Resources.SettingsWriteAllData,
					"",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error
				);
			}

		}

		/// <summary>
		/// Reloads from the store on every entry, so unsaved edits are lost when the user leaves
		/// the tab and comes back. Mono raises Enter again on focus moves inside the tab, so only
		/// the first Enter after a Leave reloads.
		/// </summary>
		private void tabPageMail_Enter(object sender, EventArgs e)
		{
			if (!_mailLoaded)
				LoadMail();
			_mailLoaded = true;
		}

		private void tabPageMail_Leave(object sender, EventArgs e)
		{
			_mailLoaded = false;
		}

		private void tabBakup_Enter(object sender, EventArgs e)
		{

		}

		private void tabPageEventTypes_Enter(object sender, EventArgs e)
		{
			// Filled only while the list is empty, so re-entering the tab does not add duplicates.
			// Edits to event types made elsewhere while the window is open are not picked up.
			if (eList.Get().Count == 0)
			{
				CalendarEventType[] items = CalendarEventType.FindAll();
				EventTypeItem etItem;
				foreach (CalendarEventType etype in items)
				{
					etItem = new EventTypeItem();
					etItem.EventTypeId = etype.Id;
					etItem.EventTypeName = etype.TypeName;
					// Alpha stays opaque. Any stored component outside 0..255 makes Color.FromArgb
					// throw.
					etItem.EventTypeColor = Color.FromArgb(etype.TypeBackColorR, etype.TypeBackColorG, etype.TypeBackColorB);
					// Every item is marked read-only, and the remind hours are only displayed.
					// Nothing in this form writes event-type changes back to CalendarEventType.
					etItem.EventReadOnly = true;
					etItem.EventRemindHours = etype.EventTypeRemindHours;
					eList.Add(etItem);
				}
			}
		}

		/// <summary>
		/// The Register and Activate visibility is set once in LoadMainSettings and is not
		/// recomputed after this dialog closes.
		/// </summary>
		private void btRegister_Click(object sender, EventArgs e)
		{
			RegistrationForm registerForm = new RegistrationForm(false);
			registerForm.ShowDialog();
		}

		/// <summary>
		/// Called only from the constructor. The "yyyy-MM-dd HH:mm" format gives a 24-hour time
		/// without seconds.
		/// </summary>
		private void LastBackup()
		{
			DateTime tmp = AppUtils.LastBackup();
			// DateTime.MinValue means no backup yet, so the label keeps its designer text.
			if (tmp != DateTime.MinValue)
			{
				lbLastBackup.Text = tmp.ToString("yyyy-MM-dd HH:mm");
			}
		}

		/// <summary>
		/// When BackupStart returns false, the dialog stays open and its result is left unchanged.
		/// </summary>
		private void btBackup_Click(object sender, EventArgs e)
		{
			// Under Mono the main window does not close while this modal window is open over it:
			// Abort tells the opener to close it once this window has closed.
			if (AppUtils.BackupStart(true))
				DialogResult = DialogResult.Abort;
		}

		/// <summary>
		/// Backup.exe is looked for next to the running executable. The current Program.VERSION is
		/// passed along with the --agent and --dorestore flags.
		/// </summary>
		private void btRestore_Click(object sender, EventArgs e)
		{
			string backupFile = System.IO.Path.Combine(Application.StartupPath, "Backup.exe");
			if (System.IO.File.Exists(backupFile))
			{
				ProcessStartInfo p = new ProcessStartInfo();
				p.FileName = backupFile;
				p.Arguments = string.Format("--version={0} --agent --dorestore", Program.VERSION);

				// The restore tool is started without waiting, and the main window closes at once,
				// as label26 warns.
				Process.Start(p);

				Program.mainApp.Close();
				// Setting DialogResult on a form shown with ShowDialog also closes this window.
				DialogResult = DialogResult.Abort;
			}
			else
			{
				MessageBox.Show("Nie znaleziono aplikacji zarządzającej kopiami bezpieczeństwa!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

		}

		private void btRestoreBackup_Click(object sender, EventArgs e)
		{

			// FilterIndex is 1-based, so 2 preselects the "*.aub" entry of the filter string.
			openBackupFile.InitialDirectory = Application.StartupPath;
			openBackupFile.FileName = "";
			openBackupFile.Filter = "Wszystkie pliki (*.*)|*.*|Pliki backup (*.aub)|*.aub";
			openBackupFile.FilterIndex = 2;

			DialogResult result = openBackupFile.ShowDialog();
			if (result == DialogResult.OK)
			{
				try
				{
					Backup backup = new Backup();
					// The base path is the dialog's initial directory, which is the startup
					// folder, not the folder of the chosen file. A path without a trailing
					// backslash gets one appended.
					string newPath = openBackupFile.InitialDirectory;
					if (newPath[newPath.Length - 1] != '\\')
						newPath = newPath + "\\";

					if (!Directory.Exists(Application.StartupPath + @"\backup"))
						Directory.CreateDirectory(Application.StartupPath + @"\backup");

					if (!Directory.Exists(Application.StartupPath + @"\backup\old\"))
						Directory.CreateDirectory(Application.StartupPath + @"\backup\old\");
					//try to backup before restore
					backup.MakeBackup(newPath, Application.StartupPath + @"\backup\old\", DateTime.Now.ToOADate().ToString().Replace(",", "") + ".aub");

					// If RestoreData returns false, no message is shown. Exceptions from creating
					// folders, making the archive or restoring all land in the catch below and
					// show their message.
					if (backup.RestoreData(newPath, openBackupFile.FileName, true))
					{
						MessageBox.Show("Dane przywrocone pomyslnie", "Operacja zakonczona pomyslnie", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

		}

		private void btRestore_ClickOLD(object sender, EventArgs e)
		{
			Backup backup = new Backup();
			try
			{
				// The restore takes the last name in the array that Directory.GetFiles returns. An
				// empty folder makes list[list.Length - 1] index -1 and throw
				// IndexOutOfRangeException, and a missing folder throws
				// DirectoryNotFoundException. Both are caught below.
				string[] list = Directory.GetFiles(Application.StartupPath + @"\backup\old");
				if (backup.RestoreData(Application.StartupPath, list[list.Length - 1], true))
				{
					MessageBox.Show("Dane przywrocone pomyslnie", "Operacja zakonczona pomyslnie", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btAdvices_Click(object sender, EventArgs e)
		{
			var das = new DoYouKnowThat();
			das.ShowDialog();
		}

		private void chkDoYouKnow_CheckedChanged(object sender, EventArgs e)
		{
			Data.Settings item = Data.Settings.FindByKey("Advices");
			// The record is created on first change, so a missing key is not an error.
			if (item == null)
			{
				item = new Data.Settings();
				item.Key = "Advices";
			}

			// Stores lowercase "true" or "false", the exact text that LoadMainSettings compares
			// against.
			if (chkDoYouKnow.Checked)
			{
				item.Value = "true";
			}
			else
			{
				item.Value = "false";
			}


			item.Save();
		}

		private void cbPolicyRemind_SelectedIndexChanged(object sender, EventArgs e)
		{
			Data.Settings item = Data.Settings.FindByKey("PolicyRemind");
			if (item == null)
			{
				item = new Data.Settings();
				item.Key = "PolicyRemind";
			}

			// Saved as the plain number of days, e.g. "30", which is what Convert.ToInt32 reads
			// back on load.
			item.Value = cbPolicyRemind.SelectedItem.ToString();
			item.Save();
		}

		private void tabMain_Click(object sender, EventArgs e)
		{

		}

		private void btNewPlugin_Click(object sender, EventArgs e)
		{
			// Example: picking a file named X.aup copies it to the plugins folder under the
			// startup path as X.aup.
			if (ofdPlugins.ShowDialog() == DialogResult.OK)
			{
				if (File.Exists(ofdPlugins.FileName))
				{
					if (!Directory.Exists(Application.StartupPath + @"\plugins")) 
					{
						Directory.CreateDirectory(Application.StartupPath + @"\plugins");
					}

					// A plugin with the same file name is overwritten. It takes effect only after
					// a restart.
					File.Copy(ofdPlugins.FileName, String.Format(@"{0}\plugins\{1}", Application.StartupPath, Path.GetFileName(ofdPlugins.FileName)), true);
					if (MessageBox.Show("Wtyczka została przygotowana do instalacji - aby dokończyć instalację musisz uruchomić ponownie Agenta!\nCzy zrobić to teraz?", "Ponowne uruchomienie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Answering No leaves the copied file in place and this dialog open. Yes
						// asks the main window to restart and then closes this dialog through
						// Abort, as the backup button does.
						Program.mainApp.Restart();
						DialogResult = DialogResult.Abort;
					}
				}
			}


		}

		private void chkListEmailAsk_CheckedChanged(object sender, EventArgs e)
		{
			// Lower-cased to "true"/"false" so the exact "false" check on load matches.
			Data.Settings.Set("EmailAskOpen", chkListEmailAsk.Checked.ToString().ToLower());
		}

        private void cbDoubleClickRunSkype_CheckedChanged(object sender, EventArgs e)
        {
			// This also runs during LoadMainSettings, when the constructor sets Checked from the
			// stored property.
			Data.Settings.PhoneDoubleClickRunSkype = cbDoubleClickRunSkype.Checked;
        }

		private void label15_Click(object sender, EventArgs e)
		{

		}

		private void btActivate_Click(object sender, EventArgs e)
		{
			// Opened modally, and nothing on this form is refreshed after it closes.
			ActivationForm activationForm = new ActivationForm();
			activationForm.ShowDialog();
		}

		private void cbReminderRunOnStartup_CheckedChanged(object sender, EventArgs e)
		{
			// As with the Skype option, this runs once at load time too and writes the value that
			// was just read.
			Data.Settings.ReminderRunOnStartup = cbReminderRunOnStartup.Checked;
		}

	}
}
