/*
 * Runs the main window. It swaps full-size pages inside the Icons16 panel, answers the toolbar,
 * menu bar and tray menu, and collects licence and update status in the background. LoadControl
 * keeps at most one page per name in Icons16, reuses reloadable pages through ReloadData and
 * rebuilds the others through CreateNewControl, then records the page it shows in activeControl.
 * When the user leaves the customer list, the ticked customers are kept in customerList and handed
 * to the Mailing or Reports page that opens next. The constructor starts a BackgroundWorker whose
 * result string is parsed on completion into the static flags. Those flags then gate plugins,
 * registration prompts, the 50-customer limit, the registration reminder and the backup prompt on
 * closing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using Possible.UI.Forms;
using System.Windows.Forms;
using System.Globalization;

using Possible;
using WeldeLio.Data;
using WeldeLio;
using WeldeLio.AppModules.Settings.CsvImport;
using WeldeLio.AppModules.AuOrder;
using WeldeLio.AppModules.Contact;
using WeldeLio.AppModules.Payments;
using WeldeLio.AgentUbezpieczeniowy;

using WeldeLio.PossiblePlugin;
using WeldeLio.AppModules.Settings.OutlookImport;


namespace WeldeLio
{
    public partial class WeldeLioMain : Possible.UI.Forms.Form
    {    
        #region Interfejsy
        
        /// <summary>
        /// Has the same parameters as LoadControl(string, int): a page name and a customer id.
        /// </summary>
        public delegate void LoadControlHandler(string controlname, int userid);
        /// <summary>
        /// Used by ActivateMainFormDel to marshal ActivateMainForm onto the form's thread through
        /// Invoke.
        /// </summary>
        public delegate void ActivateMainFormDelegate();
        
        #endregion

        #region Pola
        /// <summary>
        /// Shared status flags start optimistic (no update, registered, licence filled and valid)
        /// until worker_RunWorkerCompleted overwrites them. Because they are static, every instance
        /// of this form and any other class reads the same values. FormClosing and
        /// SetupRegistrationForms depend on them being set.
        /// </summary>
        public static bool IsUpdateAvailable = false;
        public static bool IsAgentRegistered = true;
        public static bool IsAgentLicenceFilled = true;
        public static bool IsAgentLicenceOk = true;

        /// <summary>
        /// The customer list page that was active the last time LoadControl navigated away from it.
        /// </summary>
        public CustomerList CList;
        /// <summary>
        /// The page currently shown inside Icons16. It is null until the first LoadControl, so
        /// IsCustomerListSet must only run after IsActiveControleSet is true.
        /// </summary>
        public Control activeControl = null;
        /// <summary>
        /// Customers ticked on the customer list, captured when leaving it for Mailing or Reports;
        /// otherwise it is reset to an empty list. SetActiveCustomersMailing and
        /// SetActiveCustomersReport read it, and both skip the work when it is null.
        /// </summary>
        private List<WeldeLio.Data.Customer> customerList;
        /// <summary>
        /// Set by SetIsComingFromCalendar. While it is non-null, loading the Events page opens this
        /// calendar entry for editing instead of just showing the page.
        /// </summary>
        private WeldeLio.Data.Calendar ComingFromCalnedar;
        
        //for CustomerData and events
        public int UserId = -1;

        private Timer update;

        /// <summary>
        /// Runs worker_DoWork off the UI thread; it is created and started once, by
        /// InitializeBackground.
        /// </summary>
        private System.ComponentModel.BackgroundWorker worker;
        
        /// <summary>
        /// Becomes true only at the end of the constructor, after the first page has been loaded.
        /// </summary>
        public bool FormIsVisible = false;
        /// <summary>
        /// loginTimer_Tick polls this field and hides the form as soon as something assigns it.
        /// </summary>
        public Login LoginForm;
        public Timer loginTimer;

        /// <summary>
        /// The MainWindowsPanel built by CreateNewControl, kept so the toolbar and tray handlers
        /// can refresh its events with UpdateEvents.
        /// </summary>
        private MainWindowsPanel remainder;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Order matters here. Components exist first, then the optional reminder thread and owner
        /// login run (a refused login ends the process before anything else), plugins fill the
        /// Kalkulatory drop-down, the background status check starts, and the start page is loaded.
        /// </summary>
        public WeldeLioMain()
        {
            InitializeComponent();

            Logging.Debug("[main] Login window");

            // The thread handle is stored in Program.tReminder so that WeldeLioMain_FormClosing
            // can abort it.
            if (WeldeLio.Data.Settings.ReminderRunOnStartup)
            {
                Program.tReminder = new System.Threading.Thread(new System.Threading.ThreadStart(Reminder.rThread));
                Program.tReminder.Start();
            }

            // The owner login runs only when the stored setting is exactly the string "true".
            if (WeldeLio.Data.Settings.Get("OwnerPasswordAsk") == "true")
            {
                Program.splash = false;

                // Polls every 100 ms while a splash has started but not finished, so the modal
                // login only appears after the splash is done.
                while (Program.splashStarted && Program.splashFinished == false) 
                { 
                    Logging.Debug("[program] Waiting...");
                    System.Threading.Thread.Sleep(100); 
                }
                

                Login l = new Login();
                l.ShowDialog();
                // Any result other than Yes, including closing the dialog, ends the whole process
                // immediately with exit code 0.
                if (l.DialogResult != DialogResult.Yes)
                {
            
                    // Exit from application 
                    Environment.Exit(0);
                }
            }
            

            Logging.Debug("[main] Initialized");
            // This empty menu becomes the plugins button drop-down. PluginHost_AddPluginMenu
            // appends to tbbPlugins.DropDownMenu, so the menu must be assigned before the host is
            // initialized.
            ContextMenu contextMenu = new ContextMenu();

            tbbPlugins.DropDownMenu = contextMenu;

            //Load plugins

            Program.PluginHost.AddPluginMenu += new PlugHost.AddPluginMenuDelegate(PluginHost_AddPluginMenu);
            // The handler is attached before Initialize so that any AddPluginMenu the host raises
            // while loading from the plugins folder under the start-up path reaches the drop-down.
            Program.PluginHost.Initialize(System.IO.Path.Combine(Application.StartupPath, "plugins\\"), "aup");

            try
            {
                // Opens the machine-wide Run key for writing and removes a "Reminder" value if one
                // is there. Any exception, including a null key or missing rights, is logged and
                // start-up continues.
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                if (key.GetValue("Reminder") != null)
                    key.DeleteValue("Reminder");
            }
            catch
            {
                Logging.Debug("Reminder initialization errro - are You visted?");
            }

            // Only starts the status check; the flags and the prompts that depend on them arrive
            // later in worker_RunWorkerCompleted, on the UI thread.
            InitializeBackground();

           
            
            // An empty CustomerId setting is normalised to "-1", the same "no customer" value the
            // LoadControl overload passes.
            if(WeldeLio.Data.Settings.Get("CustomerId") == "")
                WeldeLio.Data.Settings.Set("CustomerId", "-1");

            // The MainWindowsPanel page is built and shown first; it also fills remainder.
            LoadControl("MainWindowsPanel");

            Logging.Debug("[main] Setting that form is visible");
            FormIsVisible = true;

            // Ticks every 500 ms until LoginForm is assigned; loginTimer_Tick then stops and
            // disposes it.
            loginTimer = new Timer();
            loginTimer.Interval = 500;
            loginTimer.Tick += new EventHandler(loginTimer_Tick);
            loginTimer.Start();
        }

        internal void ActivateMainForm()
        {
            // Forwards to ActivateMainApp, which only gives the form focus.
            ActivateMainApp();
        }

        private void ActivateMainApp()
        {            
            Focus();
        }

        public void ActivateMainFormDel()
        {
            // Invoke blocks the caller until ActivateMainForm has run on the thread that owns the
            // form, so this method can be called from other threads.
            Invoke(new ActivateMainFormDelegate(ActivateMainForm));
        }

        private void loginTimer_Tick(object sender, EventArgs e)
        {
            // While LoginForm is null each tick does nothing. The first tick that finds it stops
            // the timer, repaints and hides the login form, and releases the timer, so this runs
            // at most once.
            if (LoginForm != null)
            {
                loginTimer.Stop();

                LoginForm.Update();                
                LoginForm.Hide();

                loginTimer.Dispose();
            }
        }

        void PluginHost_AddPluginMenu(PossiblePlugin.IPlugin plug)
        {
            // Each plugin supplies its own menu item. A null return means the plugin adds no entry
            // to the drop-down.
            System.Windows.Forms.MenuItem plugMenu = plug.RegisterMenu();
            if (plugMenu != null)
                tbbPlugins.DropDownMenu.MenuItems.Add(plugMenu);

            plugMenu = null;
        }

        /// <summary>
        /// Dispatches on the clicked button's Name, and the order of the checks matters. Any name
        /// containing "settings" in any case is ignored. The plugins button only opens its
        /// drop-down. Instrukcja and Import do nothing. The remaining names either map explicitly
        /// or have "tbb" stripped to form a page name, so tbbEvents loads "Events" and
        /// tbbEventReport loads "EventReport".
        /// </summary>
        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {           
            if (e.Button.Name.ToLower().Contains("settings"))
                return;

            if (e.Button.Name.Equals("tbbPlugins"))
            {            
                // The drop-down opens at the bottom-left corner of the plugins button, in toolbar
                // coordinates.
                tbbPlugins.DropDownMenu.GetContextMenu().Show(tbWeldeLio, new Point(tbbPlugins.Rectangle.Left, 
                    tbbPlugins.Rectangle.Bottom));
                return;
            }

            if (e.Button.Name.Equals("tbbInstrukcja"))
            {
                return;
            }

            if (e.Button.Name.Equals("tbbImport"))
            {
                return;
            }

            if (e.Button.Name.Equals("tbbMinimize"))
            {
                // Setting Minimized raises WeldeLioMain_Resize, which hides the form so that only
                // the tray icon remains.
                WindowState = FormWindowState.Minimized;
                return;
            }

            if (e.Button.Name.Equals("tbbLogout"))
                Application.Exit();

            if (e.Button.Name.Equals("tbbNews"))
            {
                // The home page is reloaded and its event list refreshed through remainder, which
                // exists once CreateNewControl has built the panel.
                LoadControl("MainWindowsPanel");

                if (remainder != null)
                    remainder.UpdateEvents();

                return;
            }
            else
                if (e.Button.Name.Equals("tbbCustomerList"))
                {
                    // "tbbCustomerList" becomes "CustomerList", and the current UserId is passed
                    // so the list can select that customer again.
                    LoadControl(e.Button.Name.Replace("tbb", ""), this.UserId);
                    return;
                }
                else
                    if (e.Button.Name.Equals("tbbPDA"))
                    {
                        // Mapped explicitly because stripping "tbb" from "tbbPDA" would give
                        // "PDA", which no page type matches.
                        LoadControl("SynchronizationPocketPC");                                                                                             
                        return;
                    }
                    else 
                        if (e.Button.Name.Equals("tbbPayments"))
                        {
                            try
                            {
                                // Payments opens as a separate window rather than a page in
                                // Icons16. A failure while creating or showing it is logged and
                                // the current page stays visible.
                                PaymentsReport paymentsReport = new PaymentsReport();
                                paymentsReport.Show();
                            }
                            catch(Exception exception)
                            {
                                Logging.Error("Payments error", exception);
                            }  
                        }
                    else
                    {                        
                            // Reached by every other button, which becomes the page name with
                            // "tbb" removed; for example tbbMailing loads "Mailing" and tbbReports
                            // loads "Reports".
                            LoadControl(e.Button.Name.Replace("tbb", ""));
                    }
        }

        #endregion

        #region Public Methods
        public void SetIsComingFromCalendar(WeldeLio.Data.Calendar cal)
        {
            // Stays set until something replaces it; every later load of Events consults it.
            ComingFromCalnedar = cal;
        }
      
        /// <summary>
        /// Opens the customer details as a separate form, not as a page. UserId is assigned before
        /// CustomerData is built with this form as its argument.
        /// </summary>
        public void LoadCustomerWindow(int userid)
        {
            Icons16.SuspendLayout();

            Logging.Debug("[main] Control load 'CustomerWindow' with id = '" + userid.ToString() + "'");
            UserId = userid;
            CustomerData cw = new CustomerData(this);
            cw.Show(); 
	   
	        Icons16.ResumeLayout();
        }

        public void LoadControl(string controlname)
        {
            // -1 stands for "no customer", which LoadControl(string, int) writes into UserId.
            LoadControl(controlname, -1);
        }
        
        /// <summary>
        /// Core navigation. It hides the current page, captures ticked customers when leaving the
        /// customer list, finds or builds the requested page, then shows the first child of Icons16
        /// whose full type name contains the requested name. Mailing, Events, Reports and
        /// CustomerList get extra set-up based on where the user came from.
        /// </summary>
        public void LoadControl(string controlname, int userid)
        {
            Icons16.SuspendLayout();

            if (activeControl != null)
            {
                activeControl.Hide();
            }

            Logging.Debug("[main] Control load '" + controlname + "' with id = '" + userid.ToString() + "'");
            
            CustomerList cl;

            // IsCustomerListActive tests activeControl for null before IsCustomerListSet reads its
            // type, so the first call (activeControl null) skips this block.
            if (IsCustomerListActive())
            {
                cl = (CustomerList)activeControl;
                // 'Wydruki' prints for the ticked customers too (SetActiveCustomersReport).
                if (cl.toMailing || controlname == "Reports")
                {
                    customerList = cl.GetSelectedCustomers();
                }
                else
                {
                    customerList = new List<WeldeLio.Data.Customer>();
                }

                CList = cl;
                cl.toMailing = false;
            }

            UserId = userid;


            //Get control if was initialized
            int index = Icons16.Controls.IndexOfKey(controlname);



            if (index != -1)
            {

                PossibleUserControl contr = (PossibleUserControl)Icons16.Controls[index];
                // A reloadable page is reused and refreshed. A non-reloadable page (Plugins is
                // built that way) is discarded and created again from scratch.
                if (contr.Reloadable)
                {
                    contr.ReloadData();
                }
                else
                {
                    Icons16.Controls.RemoveAt(index);
                    CreateNewControl(controlname);
                }
            }
            else
            {
                // For a name CreateNewControl has no case for, such as "customerdata", nothing is
                // added, the loop below finds no match, and activeControl stays the hidden
                // previous page.
                CreateNewControl(controlname);
            }

            if (IsActiveControleSet())
            {
                activeControl.Hide();               
            }

            // The match is a case-insensitive substring test on the full type name, so "Reports"
            // matches a type named WeldeLio.Reports. The first matching child in collection order
            // wins.
            controlname = controlname.ToLower();

            foreach (Control c in Icons16.Controls)
            {
                if (c.GetType().ToString().ToLower().Contains(controlname))
                {                  
                    // activeControl still points at the previous page at this point, so
                    // IsCustomerListSet here means "coming from the customer list".
                    if ((c.GetType().Name == "Mailing") && (IsCustomerListSet()))
                    {
                        if (customerList != null && customerList.Count > 0)
                        {
                            DialogResult d = MessageBox.Show(WeldeLio.Properties.Resources.CustomerListMailingAddConfirmation,
                            "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
                        
                            // Yes adds the captured customers' addresses to the mailing. Cancel,
                            // when the previous page is the customer list, shows that list again
                            // and stops. No shows Mailing without adding anyone.
                            if (d == DialogResult.Yes)
                            {                            
                                Mailing ml = (Mailing)c;
                                SetActiveCustomersMailing(ml);
                            }
                            else 
                                if (d == DialogResult.Cancel && IsCustomerListActive())
                                {
                                    SetActiveControl(activeControl);
                                    break;
                                }
                       }
                    }
                    else if ((c.GetType().Name == "Events") && (ComingFromCalnedar != null))
                    {
                        // The appointment editor is opened with the calendar entry, its customer
                        // id and its own id. The break skips the generic SetActiveControl below
                        // because the page has already been shown.
                        Events e = (Events)c;
                        SetActiveControl(c);
                        e.StartEditAppointment(ComingFromCalnedar, new CalendarEvent(this), ComingFromCalnedar.CustomerId, ComingFromCalnedar.Id);
                        break;
                    }
                    else if ((c.GetType().Name == "Reports") && (IsCustomerListSet()))
                    {
                        // Reports opened from the customer list receive the ticked customers as
                        // their selection.
                        Reports rp = (Reports)c;
                        SetActiveCustomersReport(rp);
                    }
                    else if ((c.GetType().Name == "CustomerList") && (this.UserId > 0))
                    {
                        // Only a positive UserId is passed to the list as its current customer;
                        // the -1 default leaves the list's own selection alone.
                        CustomerList cl2 = (CustomerList)c;
                        cl2.CurrentCustomerId = this.UserId;
                    }


                    SetActiveControl(c);
                    break;
                }
            }

            // Balances the SuspendLayout at the top of this method, so every path through it must
            // reach this line.
            Icons16.ResumeLayout();
        }

        private void SetActiveControl(Control c)
        {

            
            // The scroll offset is reset before showing so that a reused page does not keep an old
            // scroll position.
            c.AutoScrollOffset = new Point(0, 0);
            c.Show();
            activeControl = c;

        }

        private bool IsActiveControleSet()
        {
            return (activeControl != null);
        }

        private bool IsCustomerListActive()
        {
            return (IsActiveControleSet() && IsCustomerListSet());
        }

        private bool IsCustomerListSet()
        {
            // Compares the type's short name, not the instance. It throws when activeControl is
            // null, so callers check IsActiveControleSet first.
            return (activeControl.GetType().Name == "CustomerList");
        }
        
        /// <summary>
        /// Adds each captured customer's e-mail as a "To" recipient, skipping null or blank
        /// addresses and addresses IsMailExists already reports. For example, customers with emails
        /// null, "  " and "a@b" lead to one AddEmail call at most. CreateNewControl also calls this
        /// on a freshly built Mailing page with whatever customerList holds.
        /// </summary>
        private void SetActiveCustomersMailing(Mailing ml)
        {
            if (customerList != null)
            {
                MailListItem mli;
                foreach (Customer c in customerList)
                {
                    if ((c.Email != null) && (c.Email.Trim().Length > 0))
                    {
                        if (ml.mlMaling.IsMailExists(c.Email) == false)
                        {
                            mli = new MailListItem();
                            mli.Text = c.Email;
                            mli.Mode = MailListItem.ModeType.To;
                            ml.AddEmail(mli);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the report's selection with the database CustomerList records for the captured
        /// customers. Customers without a record are skipped, and records are de-duplicated by Id
        /// with a linear scan. For example, captured customers 5, 7 and 5 yield at most two
        /// records.
        /// </summary>
        private void SetActiveCustomersReport(Reports rep)
        {
            if (customerList != null)
            {
                // A new list each time, so a previous selection on the reused Reports page is
                // dropped.
                rep.SelectedCustomers = new List<WeldeLio.Data.CustomerList>();

                WeldeLio.Data.CustomerList rlc;
                bool inList;

                foreach (Customer c in customerList)
                {
                    //search for real CustomerList objent from database
                    rlc = WeldeLio.Data.CustomerList.FindByCustomerId(c.Id);
                    if (rlc != null)
                    {
                        inList = false;

                        foreach (WeldeLio.Data.CustomerList custL in rep.SelectedCustomers)
                        {
                            if (rlc.Id == custL.Id)
                            {
                                inList = true;
                                break;
                            }
                        }

                        if (inList == false)
                        {
                            rep.SelectedCustomers.Add(rlc);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a page by case-insensitive name, docks it to fill Icons16, and adds it hidden;
        /// LoadControl decides which page to show. Unknown names and "customerdata" add nothing.
        /// </summary>
        private void CreateNewControl(string controlname)
        {

            Logging.Debug("[main] Creating control '" + controlname + "'");

            switch (controlname.ToLower())
            {
                case "customerlist":
                    CustomerList l = new CustomerList();
                    l.Dock = DockStyle.Fill;
                    l.MainParent = this;
                    l.Reloadable = true;
                    l.Hide();
                    // The customer list loads its data at creation; the other pages load theirs
                    // through their own code or a later ReloadData.
                    l.ReloadData();
                    Icons16.Controls.Add(l);
                    
                    break;

                case "customerdata":                    
                    break;

                case "events":
                    Events e = new Events();
                    e.Dock = DockStyle.Fill;
                    e.MainParent = this;
                    e.Reloadable = true;
                    e.Hide();
                    Icons16.Controls.Add(e);
                    
                    break;

                case "eventreport":
                    EventReport er = new EventReport();
                    er.Dock = DockStyle.Fill;
                    er.MainParent = this;
                    er.Reloadable = true;
                    er.Hide();
                    Icons16.Controls.Add(er);
                    break;

                case "mailing":
                    Mailing ml = new Mailing();
                    ml.Dock = DockStyle.Fill;
                    ml.MainParent = this;
                    ml.Reloadable = true;
                    // A new Mailing page is pre-filled from customerList before it is first shown.
                    SetActiveCustomersMailing(ml);
                    ml.Hide();
                    Icons16.Controls.Add(ml);
                    break;

                case "reports":
                    Reports rp = new Reports();
                    rp.Dock = DockStyle.Fill;
                    rp.MainParent = this;
                    rp.Reloadable = true;
                    rp.Hide();
                    Icons16.Controls.Add(rp);
                    break;

                case "synchronizationpocketpc":
                    SynchronizationPocketPC pc = new SynchronizationPocketPC();                    
                    pc.Dock = DockStyle.Fill;
                    pc.MainParent = this;
                    pc.Reloadable = true;
                    pc.Hide();
                    Icons16.Controls.Add(pc);
                    break;

                case "mainwindowspanel":
                    // The panel receives this form and is remembered in remainder so its events
                    // can be refreshed later.
                    MainWindowsPanel mwp = new MainWindowsPanel(this);
                    remainder = mwp;
                    mwp.Dock = DockStyle.Fill;
                    mwp.Reloadable = true;
                    mwp.Hide();
                    Icons16.Controls.Add(mwp);
                    break;

                case "plugins":
                    WeldeLio.Plugins pn = new Plugins();
                    pn.Dock = DockStyle.Fill;
                    // Not reloadable, so each LoadControl("Plugins") removes the old instance and
                    // creates a new one. No MainParent is assigned.
                    pn.Reloadable = false;
                    pn.Hide();
                    Icons16.Controls.Add(pn);
                    break;                
            }
        }
        #endregion

        #region Przycisnięcie X
        /// <summary>
        /// Runs on every close request. It aborts the reminder thread, then, when no update is
        /// pending, asks about a backup if none has ever been made or the last was more than 7 days
        /// ago and the program is registered. For example, a backup 8 days old gives TotalDays 8
        /// &gt; 7 and a prompt, while exactly 7.0 days does not. A Yes only sets
        /// Program.startBackup; the close itself is never cancelled.
        /// </summary>
        private void WeldeLioMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Program.tReminder != null)
                Program.tReminder.Abort();
            // Reset first so that a close without the prompt, or with No, leaves no backup
            // requested.
            Program.startBackup = false;

            bool weekTest = false;
            if (IsUpdateAvailable == false)
            {
                DateTime lastBackup = AppUtils.LastBackup();

                if (lastBackup != DateTime.MinValue)
                {
                    TimeSpan timeFromLastBackup = DateTime.Now.Subtract(lastBackup);
                    if (timeFromLastBackup.TotalDays > 7)
                        {
                            weekTest = true;
                        }
                }
                else
                {
                    // DateTime.MinValue from LastBackup counts as "never backed up".
                    weekTest = true;
                }

                if ((weekTest == true) && (IsAgentRegistered))
                {
                    DialogResult result = MessageBox.Show("Dawno nie była wykonywana kopia bezpieczeństwa programu. Czy wykonać ją teraz?",
                    "Czy wykonać kopię bezpieczeństwa?", MessageBoxButtons.YesNo);

                    if (result == DialogResult.Yes)
                    {
                        Program.startBackup = true;
                        return;
                    }
                }
                else
                {
                    Program.startBackup = false;
                }
            }
        }
        #endregion

        #region AppUpdate
        
        /// <summary>
        /// No progress reports and no cancellation. The check runs once, and its result string
        /// comes back through RunWorkerCompleted on the UI thread.
        /// </summary>
        private void InitializeBackground()
        {
            Logging.Debug("[main] Initializing background process");
            worker = new System.ComponentModel.BackgroundWorker();
            worker.WorkerReportsProgress = false;
            worker.WorkerSupportsCancellation = false;
            worker.DoWork += new System.ComponentModel.DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Parses the "a|b|c|d" string from worker_DoWork into the static flags, for example
        /// "False|True|True|True". bool.ToString produces "True" and "False", which
        /// Convert.ToBoolean reads back. The prompts then run in a fixed order: plugins lock,
        /// licence check or update offer, title suffix, registration offer, customer-limit check,
        /// reminder visibility.
        /// </summary>
        void worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            String[] result = e.Result.ToString().Split('|');
            
            IsUpdateAvailable = Convert.ToBoolean(result[0]);
            IsAgentRegistered = Convert.ToBoolean(result[1]);
            IsAgentLicenceFilled = Convert.ToBoolean(result[2]);
            IsAgentLicenceOk = Convert.ToBoolean(result[3]);            

            if (IsAgentRegistered == false)
            {
                tbbPlugins.Enabled = false;
                tbbPlugins.ToolTipText = "Zarejestruj program już dziś. Po rejestracji będzie można korzystać z dodatków. Rejestracja jest całkowicie darmowa!";
            }

            // A filled but rejected licence takes priority over the update offer, so no update is
            // offered in that case. The message box has only an OK button, so the activation form
            // opens whenever this branch runs.
            if (IsAgentLicenceFilled == true && IsAgentLicenceOk == false)
            {
                DialogResult dr = MessageBox.Show("Klucz licencyjny, którego używasz jest zły lub jest używany także w innym komputerze. Aby przenieść licencję na ten komputer, kliknij Ok, w przeciwnym wypadku aplikacja zostanie zamknięta.");
                if (dr == DialogResult.OK)
                {
                    new ActivationForm(true).Show();
                }
            }
            else
            {
                if (IsAgentRegistered && IsUpdateAvailable)
                {
                    UpdateCheck();
                }
            }

            // Appended to the title set in WeldeLioMain_Load, which runs first.
            if (IsAgentLicenceOk == false)
                this.Text += " wersja darmowa - ograniczona do 50 klientów. ";

            if (IsAgentRegistered == false)
            {
                DialogResult dr = MessageBox.Show("Zarejestruj program bezpłatnie już dziś!\n\r\n\rDzięki rejestracji:\n\r\n\r- Będziesz mógł bezpłatnie aktualizować program do nowszych wersji\n\r- Otrzymasz bezpłatne kalkulatory wspierające Twoją pracę\n\r- Będziesz informowany o nowościach z rynku ubezpieczeń\n\r- Będziesz mógł skorzystać z bezpłatnej pomocy telefonicznej oraz przez e-mail\n\r\n\rCzy chcesz zarejestrować program teraz?",
                "Używasz niezarejestrowanej wersji programu!", MessageBoxButtons.YesNo);

                if (dr == DialogResult.Yes)
                    new RegistrationForm(false).ShowDialog();
            }

            // The customer limit applies when the licence is missing or invalid. With more than 50
            // customers, the activation dialog returning Abort closes the main form.
            if (IsAgentLicenceFilled == false || IsAgentLicenceOk == false)
            {
                if (Program.CustomersInUnregisteredDb() > 50)
                {
                    MessageBox.Show("Została przekroczona maksymalna liczba klientów darmowej wersji programu. Aby kontynuować proszę się zarejestrować i  wpisać klucz licencyjny.");

                    if (IsAgentRegistered == false)
                        new RegistrationForm(false).ShowDialog();

                    if (new ActivationForm(true).ShowDialog() == DialogResult.Abort)
                    {
                        Close();
                        return;
                    }
                }
            }

            // Runs last so the reminder panel and purchase menu reflect the freshly parsed
            // IsAgentLicenceFilled.
            SetupRegistrationForms(); 
        }

        #region Checking
        /// <summary>
        /// Runs on a worker thread. These locals hide the static fields of the same names, so
        /// nothing shared is written here; the values travel only through e.Result. A failed
        /// service construction or version call switches to the offline branch.
        /// </summary>
        void worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            bool IsUpdateAvailable = false;
            bool IsAgentRegistered = false;
            bool IsAgentLicenceFilled = false;
            bool IsAgentLicenceOk = false;
            WeldeLio.AgentUbezpieczeniowy.AgentUbezpieczeniowy agentService = null;
            
            Logging.Debug("[main] Connecting to webservice");
            try
            {
                agentService = new WeldeLio.AgentUbezpieczeniowy.AgentUbezpieczeniowy();
                // The version call acts as a reachability test; any exception sets agentService to
                // null.
                agentService.Version(Program.VERSION);
            }
            catch (Exception x)
            {
                Logging.Error("[main] Can't connect to webservice: ", x);                
                agentService = null;
            }

            WeldeLio.Data.Updates update;

            if (agentService != null)
            {
                Logging.Debug("[main] Enabling background process");

                Logging.Debug("[main] Process started!");

                foreach (WeldeLio.Data.Updates installed in WeldeLio.Data.Updates.FindAll())
                {
                    // An update is flagged when any installed record's server version is newer
                    // than the installed one.
                    if (WeldeLio.Update.IsNewer(agentService.Version(installed.Name), installed.Version))
                    {
                        IsUpdateAvailable = true;
                    }
                }

                update = WeldeLio.Data.Updates.Get("AgentUbezpieczeniowy");
                if (update != null)
                {
                    IsAgentRegistered = true;
                    // A key longer than 2 characters counts as filled.
                    if ((update.Key != null) && (update.Key.Length > 2))
                        IsAgentLicenceFilled = true;
                    else
                        IsAgentLicenceFilled = false;

                    if ((update.Key != null) && (update.Key.Length > 2))
                    {
                        string id = PossibleRegistration.GetMachineKey();

                        // The server decides validity from the machine key, the stored licence key
                        // and the program version. A result with no case below leaves
                        // IsAgentLicenceOk false.
                        CheckActivationResult checkActivationResult = agentService.CheckActivation_1_1_40(id, update.Key, Program.VERSION);

                        switch (checkActivationResult)
                        {
                            case CheckActivationResult.Ok:
                                IsAgentLicenceOk = true;
                                IsAgentLicenceFilled = true;
                                break;

                            case CheckActivationResult.NoLicenceKey:
                                IsAgentLicenceFilled = true;
                                IsAgentLicenceOk = false;
                                break;

                            case CheckActivationResult.WrongIdentificationCode:
                                IsAgentRegistered = true;
                                IsAgentLicenceFilled = true;
                                IsAgentLicenceOk = false;
                                break;
                        }
                    }
                }
            }
            else
            {
                // Offline, a stored key longer than 2 characters is treated as filled and valid
                // without any server check.
                IsUpdateAvailable = false;

                update = WeldeLio.Data.Updates.Get("AgentUbezpieczeniowy");

                if (update != null)
                {
                    IsAgentRegistered = true;
                }

                if ((update != null) && (update.Key != null) && (update.Key.Length > 2))
                {
                    IsAgentLicenceFilled = true;
                    IsAgentLicenceOk = true;                        
                }
                else
                {
                    IsAgentLicenceFilled = false;
                    IsAgentLicenceOk = false;                                                                    
                }
            }

            // The order here must match the indexes read in worker_RunWorkerCompleted.
            e.Result = String.Format("{0}|{1}|{2}|{3}", IsUpdateAvailable, IsAgentRegistered, IsAgentLicenceFilled, IsAgentLicenceOk);
        }
        #endregion

        /// <summary>
        /// Asks before updating. On Yes it first ends any process named "remainder", then shows the
        /// Update dialog modally with this form as its ApplicationForm. Any exception is only
        /// logged.
        /// </summary>
        private void UpdateCheck()
        {
            try
            {
                if (MessageBox.Show(this, "Dostępna jest nowa wersja programu - czy chcesz zaktualizować teraz?",
                    "Aktualizacja", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    RemainderClose();

                    Update u = new Update();
                    u.ApplicationForm = this;
                    u.ShowDialog();
                }
            }
            catch(Exception e)
            {
                Logging.Error("Update Error: ", e);
            }
            
        }

        /// <summary>
        /// Kills every process whose lower-cased name equals exactly "remainder". The inner catch
        /// skips processes whose name cannot be read or that refuse to end, so one failure does not
        /// stop the scan; the outer catch covers failures of the process enumeration itself.
        /// </summary>
        private void RemainderClose()
        {
            try
            {
                Process[] prs = Process.GetProcesses();

                String procName;
                foreach (Process tProcess in prs)
                {
                    try
                    {
                    procName = tProcess.ProcessName;
                    procName = procName.ToLower();

                    if (procName.CompareTo("remainder") == 0)
                    {
                        tProcess.Kill();
                    }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }


        public void Restart()
        {
            // Passes this process's id as the only argument to Restart.exe in the start-up folder,
            // then closes this form.
            Process p = Process.Start(System.IO.Path.Combine(Application.StartupPath, "Restart.exe"), Process.GetCurrentProcess().Id.ToString());
            this.Close();
        }

        #endregion

        #region Zdarzenia Formularza

        private void WeldeLioMain_Shown(object sender, EventArgs e)
        {
            // Clearing the flag here lets the splash end once the main window is on screen.
            Program.splash = false;

            Logging.Debug("[program] Waiting...");
            
            // The tips dialog appears only when the setting is exactly "true"; Equals is
            // case-sensitive.
            if (WeldeLio.Data.Settings.Get("Advices").Equals("true"))
            {
                DoYouKnowThat dykt = new DoYouKnowThat();
                dykt.ShowDialog(this);
            }
        }

        private void WeldeLioMain_Load(object sender, EventArgs e)
        {
            // Replaces the designer title with one carrying Program.VERSION.
            this.Text = "AgentUbezpieczeniowy.com - wersja: " + Program.VERSION;
            Activate();
        }

        #endregion

        #region Obsługaa przycisków w systrayu

        private void ntITray_MouseDoubleClick(object sender, MouseEventArgs e)
        {            
            // Double-clicking the tray icon restores the window maximized on the home page.
            LoadControl("MainWindowsPanel");
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Focus();
            Activate();
            Show();
        }

        /// <summary>
        /// Minimizing hides the window from the taskbar, leaving only the tray icon to bring it
        /// back.
        /// </summary>
        private void WeldeLioMain_Resize(object sender, EventArgs e)
        {            
            if (System.Windows.Forms.FormWindowState.Minimized == this.WindowState)
            {                
                Hide();                                
            }
        }

        /// <summary>
        /// A single click on the tray icon does the same as a double-click: home page, maximized,
        /// shown.
        /// </summary>
        private void ntITray_MouseClick(object sender, MouseEventArgs e)
        {
            LoadControl("MainWindowsPanel");
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Show();
            Activate();
        }

        private void tsmClose_Click(object sender, EventArgs e)
        {
            // Closes the whole application from the tray menu; WeldeLioMain_FormClosing still runs
            // for this form.
            Application.Exit();
        }

        private void tsmRestore_Click(object sender, EventArgs e)
        {            
            // Shows the form before maximizing; the reverse order would leave a hidden form
            // maximized.
            Show();            
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;            
        }

        private void tsmToTray_Click(object sender, EventArgs e)
        {            
            Hide();
        }

        private void tsmCustomers_Click(object sender, EventArgs e)
        {
            // Passes the current UserId so the list can select that customer again; unlike the
            // other tray items, this one only shows the window without changing WindowState.
            LoadControl("CustomerList", UserId);
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                Show();
            }
        }

        private void tsmCalendar_Click(object sender, EventArgs e)
        {
            // Loads the calendar page and refreshes the home panel's events when that panel
            // exists.
            LoadControl("Events");
            
            if (remainder != null)
                remainder.UpdateEvents();

            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                Show();
            }
        }

        private void tsmEventsReport_Click(object sender, EventArgs e)
        {
            // Most tray items load a page and then, if the window is minimized, maximize and show
            // it; this one loads EventReport.
            LoadControl("EventReport");
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                Show();
            }
        }

        private void tsmMailing_Click(object sender, EventArgs e)
        {
            LoadControl("Mailing");
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                Show();
            }
        }

        private void tsmAddOns_Click(object sender, EventArgs e)
        {
            // This tray item is created disabled by the designer; when enabled it loads the
            // rebuilt-each-time Plugins page.
            LoadControl("Plugins");
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                Show();
            }
        }

        private void tsmReports_Click(object sender, EventArgs e)
        {
            // Reports opened from the tray get the ticked customers only when the customer list is
            // the current page.
            LoadControl("Reports");
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                Show();
            }
        }

        /// <summary>
        /// A settings dialog returning Abort closes the main form. If the current page is named
        /// "Events", its start hour is applied again so the new settings take effect.
        /// </summary>
        private void tsmSettings_Click(object sender, EventArgs e)
        {
            Settings settings = new Settings();
            settings.ApplicationForm = this;
            if (settings.ShowDialog() == DialogResult.Abort)
            {
                Close();
                return;
            }

            if ((activeControl != null) && (activeControl.Name == "Events"))
            {
                ((Events)activeControl).SetStartHour();
            }

            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                Show();
            }
        }

        private void tsmPhone_Click(object sender, EventArgs e)
        {
            // Same page as the toolbar's tbbPDA button.
            LoadControl("SynchronizationPocketPC");
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                Show();
            }
        }

        private void tsmImport_Click(object sender, EventArgs e)
        {
            ImportWizard iw;
            // Opens the customer import wizard as a separate window, the same as the CSV item in
            // the Importy menu.
            iw = new ImportWizard(ImportType.Customer);
            iw.Show();
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                Show();
            }
        }

        private void tsmReportTrouble_Click(object sender, EventArgs e)
        {
            // Modal, so the window state is checked only after the contact form closes.
            Contactform cnt = new Contactform();
            cnt.ShowDialog();
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                Show();
            }
        }

        private void tsmHelp_Click(object sender, EventArgs e)
        {
            // Non-modal; the main window is restored behind it only if it was minimized.
            DocumentationBrowser doc = new DocumentationBrowser();
            doc.Show();
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                Show();
                Activate();
            }
        }

        private void tsmNews_Click(object sender, EventArgs e)
        {
            // Loads the home page, then restores and activates the window if it was minimized.
            LoadControl("MainWindowsPanel");
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                Show();
                Activate();
            }
        }

        #endregion

        #region Zdarzenia Menu w formularzu

        /// <summary>
        /// Same as the tray Settings item, without restoring the window state.
        /// </summary>
        private void ustawieniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Settings settings = new Settings();
            settings.ApplicationForm = this;
            if (settings.ShowDialog() == DialogResult.Abort)
            {
                Close();
                return;
            }

            if ((activeControl != null) && (activeControl.Name == "Events"))
            {
                ((Events)activeControl).SetStartHour();
            }
        }

        private void importKlientowZCSVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportWizard iw;
            iw = new ImportWizard(ImportType.Customer);
            iw.Show();
        }

        private void pomocWFormaciePDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the documentation browser as a separate window.
            DocumentationBrowser doc = new DocumentationBrowser();
            doc.Show();
        }

        private void zgToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal contact form opened from the menu bar.
            Contactform cnt = new Contactform();
            cnt.ShowDialog();
        }

        private void stronaWwwProgramuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the program's web page through AppUtils.OpenWWWPage.
            AppUtils.OpenWWWPage("http://www.program-site.example");            
        }

        private void jakKupićProgramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the purchase page through AppUtils.OpenWWWPage.
            AppUtils.OpenWWWPage("http://www.program-site.example/zakup.aspx");            
        }

        #endregion

        private void WeldeLioMain_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MessageBox.Show("help");
        }

        private void tbWeldeLio_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When the window is minimized, it is switched back to Maximized, the MinimizeInfo dialog
        /// is shown modally if MinimizeDialogShow is on, and the window is then minimized again.
        /// </summary>
        private void WeldeLioMain_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                Activate();
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                if (WeldeLio.Data.Settings.MinimizeDialogShow)
                {
                    MinimizeInfo mi = new MinimizeInfo();
                    mi.ShowDialog();
                }
                
                Activate();
                this.WindowState = FormWindowState.Minimized;
            }
        }

        private void importKlientówZOutlookaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // A failure while creating or showing the Outlook import window is logged and the
                // user sees nothing.
                OutlookImport o = new OutlookImport();
                o.Show();
            }
            catch (Exception x)
            {
                Logging.Error("Outlook import error", x);
            }
        }

        private void zamówienieProgramuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The purchase form opens non-modally; its menu item is visible only while the licence
            // key is not filled.
            AuOrder au = new AuOrder();
            au.Show();
        }

        /// <summary>
        /// The registration reminder and the purchase menu item are visible exactly when no licence
        /// key is filled and hidden otherwise. worker_RunWorkerCompleted calls this after parsing
        /// the flags.
        /// </summary>
        public void SetupRegistrationForms()
        {
            if (IsAgentLicenceFilled == false)
            {                
                registrationReminder1.Visible = true;                
                zamówienieProgramuToolStripMenuItem.Visible = true;                
            }
            else
            {                
                registrationReminder1.Visible = false;                
                zamówienieProgramuToolStripMenuItem.Visible = false;                
            }
        }

        private void sprawdźAktualizacjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hands the manual update check to Program.CheckForUpdates.
            WeldeLio.Program.CheckForUpdates();
        }       
    }
}
