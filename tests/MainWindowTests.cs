// The main window of WeldeLio.exe built as Program.Main builds it (on a copy of the built database, DataTestDb):
// every toolbar button, tray item and menu item through the handler its Designer wires, the licence check at
// start (no web service answering) and the backup question on closing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WeldeLio.Tests
{
    /// <summary>
    /// Shares the "Data" collection with the mailing tests, so the two never run at the same time
    /// against the database copy.
    /// </summary>
    [Collection("Data")]
    public class MainWindowTests
    {
        /// <summary>
        /// Used to reach the window's private fields, handlers and worker.
        /// </summary>
        const BindingFlags All = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// Kept static because xUnit builds an instance for each test, so the main window and its
        /// licence check are made only once.
        /// </summary>
        static WeldeLioMain main;
        static List<string> startWindows;
        static Control startScreen;

        public MainWindowTests()
        {
            DataTestDb.Open();
            // The WinForms context makes BackgroundWorker completions come back to this thread,
            // where DoEvents runs them.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            if (main != null) return;
            // The reminder thread is the calendar's job (CalendarTests).
            WeldeLio.Data.Settings.ReminderRunOnStartup = false;
            // Every window shown while the program starts is closed and answered No; their type
            // names are kept for the first test.
            startWindows = Opened(() => main = Start());
            startScreen = main.activeControl;
        }

        /// <summary>A main window as Program.Main makes it, once its licence check has ended. The web service is
        /// pointed at a port where nothing answers, so the check falls back to the Updates table.</summary>
        static WeldeLioMain Start()
        {
            // The application settings are reached through reflection, and the web service address
            // is read from them under the key below.
            var settings = (ApplicationSettingsBase)typeof(WeldeLioMain).Assembly.GetType("WeldeLio.Properties.Settings").GetProperty("Default").GetValue(null, null);
            const string key = "WeldeLio_AgentUbezpieczeniowy_AgentUbezpieczeniowy";
            // The original address is kept so the finally block can restore it for the rest of the
            // run.
            object url = settings[key];
            settings[key] = "http://127.0.0.1:8739/ws/AgentUbezpieczeniowy.asmx";
            try
            {
                var w = new WeldeLioMain();
                var worker = (BackgroundWorker)w.GetType().GetField("worker", All).GetValue(w);
                // Waits at most 400 × 50 ms = 20 s for the licence check. DoEvents lets the
                // worker's completion run on this thread.
                for (int i = 0; i < 400 && worker.IsBusy; i++) { Application.DoEvents(); Thread.Sleep(50); }
                return w;
            }
            finally { settings[key] = url; }
        }

        static T Field<T>(string name) { return (T)typeof(WeldeLioMain).GetField(name, All).GetValue(main); }

        /// <summary>Runs run and closes every window it opens (answering a question: No); returns their types.</summary>
        static List<string> Opened(Action run, DialogResult answer = DialogResult.No)
        {
            // Windows that were already open are left alone, so only what run opens gets answered.
            var before = Application.OpenForms.Cast<Form>().ToList();
            var seen = new List<Form>();
            using (var t = new System.Windows.Forms.Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Visible && !before.Contains(f)).ToArray())
                    {
                        if (!seen.Contains(f)) seen.Add(f);
                        // Setting DialogResult ends a ShowDialog with that answer; a modeless
                        // window is closed instead.
                        if (f.Modal) f.DialogResult = answer; else f.Close();
                    }
                };
                t.Start();
                run();
                // Pumps 15 × 20 ms = 300 ms after run returns, so modeless windows opened late
                // still get seen and closed.
                for (int i = 0; i < 15; i++) { Application.DoEvents(); Thread.Sleep(20); }
            }
            foreach (Form f in seen) f.Dispose();
            // Type names are listed once each, in the order they first appeared.
            return seen.Select(f => f.GetType().Name).Distinct().ToList();
        }

        [Fact]
        public void StartsOnTheDesktopAndTheUnregisteredCopyIsAskedToRegister()
        {
            Assert.IsType<MainWindowsPanel>(startScreen);
            // Start showed the program's message box, which is the registration prompt.
            Assert.Contains("MessageBoxForm", startWindows);               // "Zarejestruj program bezpłatnie już dziś!"
            Assert.False(Field<ToolBarButton>("tbbPlugins").Enabled);      // 'Kalkulatory' wait for the registration
            Assert.Contains("wersja darmowa", main.Text);
        }

        // Registered as RegistrationForm stores it once the maker's service confirms: the product's row with no
        // licence key. 'Kalkulatory' stays on; the plug-in installed in bin/plugins opens from it and counts.
        [Fact]
        public void ARegisteredCopyOpensTheCalculatorFromKalkulatory()
        {
            // A row with an empty key, stored before the start, makes the new window's check treat
            // the copy as registered but without a licence.
            var row = new WeldeLio.Data.Updates { Name = "AgentUbezpieczeniowy", Version = "1.1.63", Key = "", InstallDate = DateTime.Now, ActivationDate = DateTime.Now };
            row.Save();
            // The static licence flags are saved because Start overwrites them; the finally block
            // puts them back for the shared window.
            bool[] flags = { WeldeLioMain.IsUpdateAvailable, WeldeLioMain.IsAgentRegistered, WeldeLioMain.IsAgentLicenceFilled, WeldeLioMain.IsAgentLicenceOk };
            WeldeLioMain registered = null;
            try
            {
                Opened(() => registered = Start());
                Assert.Contains("wersja darmowa", registered.Text);     // the check has ended: registered, no licence
                // the test host does not run from bin/: the plug-ins are loaded from bin/plugins as the
                // constructor loads plugins\ beside WeldeLio.exe
                var host = (PlugHost)typeof(WeldeLioMain).Assembly.GetType("WeldeLio.Program").GetField("PluginHost").GetValue(null);
                // Loads the plug-ins from bin/plugins with the "aup" argument.
                host.Initialize(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins"), "aup");
                var plugins = (ToolBarButton)typeof(WeldeLioMain).GetField("tbbPlugins", All).GetValue(registered);
                Assert.True(plugins.Enabled);
                plugins.DropDownMenu.MenuItems.Cast<MenuItem>().First(m => m.Text == "Kalkulator Inwestycyjny").PerformClick();
                Form calc = Application.OpenForms.Cast<Form>().Single(f => f.Name == "InvestmentCalc");
                Func<string, Control> c = name => calc.Controls.Find(name, true)[0];
                // 100 a year for 2 years at 10 %: (100*1.1+100)*1.1 = 231, and back
                ((ComboBox)c("cbFrequency")).SelectedIndex = 3;
                c("tbPeriodYears").Text = "2"; c("tbYearRefund").Text = "10"; c("mbStartMoney").Text = "0"; c("mbCollection").Text = "100";
                ((Button)c("btCount")).PerformClick();
                Assert.Equal(231m, decimal.Parse(c("mbStock").Text));
                ((RadioButton)c("rbCollection")).Checked = true;
                ((Button)c("btCount")).PerformClick();
                Assert.Equal(100m, decimal.Parse(c("mbCollection").Text));
                calc.Close();
            }
            finally
            {
                // The row is deleted so that other tests see an unregistered copy again.
                row.Delete();
                registered?.Dispose();
                WeldeLioMain.IsUpdateAvailable = flags[0]; WeldeLioMain.IsAgentRegistered = flags[1];
                WeldeLioMain.IsAgentLicenceFilled = flags[2]; WeldeLioMain.IsAgentLicenceOk = flags[3];
            }
        }

        [Fact]
        public void EveryToolbarButtonShowsItsScreen()
        {
            var toolbar = Field<ToolBar>("tbWeldeLio");
            // Calls the toolbar handler as a click would, inside Opened, so any window the button
            // shows is answered and closed.
            Func<string, List<string>> press = name => Opened(() => typeof(WeldeLioMain).GetMethod("toolBar1_ButtonClick", All)
                .Invoke(main, new object[] { toolbar, new ToolBarButtonClickEventArgs(Field<ToolBarButton>(name)) }));
            var screens = new Dictionary<string, Type> { { "tbbCustomerList", typeof(CustomerList) }, { "tbbEvents", typeof(Events) },
                { "tbbEventReport", typeof(EventReport) }, { "tbbNews", typeof(MainWindowsPanel) }, { "tbbMailing", typeof(Mailing) },
                { "tbbReports", typeof(Reports) }, { "tbbPDA", typeof(SynchronizationPocketPC) } };
            foreach (var s in screens)
            {
                press(s.Key);
                Assert.IsType(s.Value, main.activeControl);
            }
            // Payments opens a window, not a screen.
            Assert.Contains("PaymentsReport", press("tbbPayments"));
            press("tbbSettings");                                      // hidden, does nothing
            // The settings button leaves the last screen, the PDA screen, in place.
            Assert.IsType<SynchronizationPocketPC>(main.activeControl);
            press("tbbMinimize");
            Assert.Equal(FormWindowState.Minimized, main.WindowState);
            // The window is restored so later tests work on a normal window.
            main.WindowState = FormWindowState.Normal;
        }

        [Fact]
        public void TrayAndMenuItemsOpenTheirScreensAndWindows()
        {
            var screens = new Dictionary<string, Type> { { "tsmCustomersList", typeof(CustomerList) }, { "tsmEvents", typeof(Events) },
                { "tsmEventsReport", typeof(EventReport) }, { "tsmNews", typeof(MainWindowsPanel) }, { "tsmMailing", typeof(Mailing) },
                { "tsmReports", typeof(Reports) }, { "tsmPhone", typeof(SynchronizationPocketPC) } };
            foreach (var s in screens)
            {
                Opened(Field<ToolStripMenuItem>(s.Key).PerformClick);
                Assert.IsType(s.Value, main.activeControl);
            }
            // The "Dodatki" item is disabled, so it is not clicked.
            Assert.False(Field<ToolStripMenuItem>("tsmAddOns").Enabled);   // 'Dodatki' (the plug-in manager) is switched off
            var windows = new Dictionary<string, string> { { "tsmSettings", "Settings" }, { "tsmImport", "ImportWizard" },
                { "tsmReportTrouble", "Contactform" }, { "tsmHelp", "DocumentationBrowser" },
                { "ustawieniaToolStripMenuItem", "Settings" }, { "zgToolStripMenuItem", "Contactform" },
                { "pomocWFormaciePDFToolStripMenuItem", "DocumentationBrowser" }, { "sprawdźAktualizacjeToolStripMenuItem", "Update" },
                { "importKlientowZCSVToolStripMenuItem", "ImportWizard" }, { "importKlientówZOutlookaToolStripMenuItem", "OutlookImport" },
                { "zamówienieProgramuToolStripMenuItem", "AuOrder" } };
            foreach (var w in windows)
                Assert.True(Opened(Field<ToolStripMenuItem>(w.Key).PerformClick).Contains(w.Value), w.Key);
        }

        [Fact]
        public void AKeyTheServiceRefusesIsToldAndTheActivationWindowOpens()
        {
            bool[] flags = { WeldeLioMain.IsUpdateAvailable, WeldeLioMain.IsAgentRegistered, WeldeLioMain.IsAgentLicenceFilled, WeldeLioMain.IsAgentLicenceOk };
            try
            {
                // the check's result: no update, registered, key filled, key refused
                var result = new RunWorkerCompletedEventArgs("False|True|True|False", null, false);
                // Answers OK so that the message box closes and the activation window that follows
                // can open.
                List<string> opened = Opened(() => typeof(WeldeLioMain).GetMethod("worker_RunWorkerCompleted", All).Invoke(main, new object[] { null, result }), DialogResult.OK);
                Assert.Equal(new[] { "MessageBoxForm", "ActivationForm" }, opened);
            }
            finally
            {
                WeldeLioMain.IsUpdateAvailable = flags[0]; WeldeLioMain.IsAgentRegistered = flags[1];
                WeldeLioMain.IsAgentLicenceFilled = flags[2]; WeldeLioMain.IsAgentLicenceOk = flags[3];
            }
        }

        [Fact]
        public void ClosingAWeekWithoutBackupAsksAndTheBackupStartsAfterExit()
        {
            Type program = typeof(WeldeLioMain).Assembly.GetType("WeldeLio.Program");
            FieldInfo startBackup = program.GetField("startBackup");
            bool registered = WeldeLioMain.IsAgentRegistered;
            WeldeLioMain.IsAgentRegistered = true;
            try
            {
                MethodInfo closing = typeof(WeldeLioMain).GetMethod("WeldeLioMain_FormClosing", All);
                // no lastbackup file beside the program: the question comes; Yes leaves Backup.exe to Program.Main
                using (var t = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    // Every modal window is answered Yes.
                    t.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) f.DialogResult = DialogResult.Yes; };
                    t.Start();
                    closing.Invoke(main, new object[] { main, new FormClosingEventArgs(CloseReason.UserClosing, false) });
                }
                // Answering Yes only sets startBackup; the backup itself is left to Program.Main
                // after exit.
                Assert.True((bool)startBackup.GetValue(null));
                // Closing again still asks the question, and Opened answers No, which clears
                // startBackup.
                Assert.Contains("MessageBoxForm", Opened(() => closing.Invoke(main, new object[] { main, new FormClosingEventArgs(CloseReason.UserClosing, false) })));
                Assert.False((bool)startBackup.GetValue(null));
                // an unregistered copy is not asked
                WeldeLioMain.IsAgentRegistered = false;
                Assert.Empty(Opened(() => closing.Invoke(main, new object[] { main, new FormClosingEventArgs(CloseReason.UserClosing, false) })));
            }
            finally { WeldeLioMain.IsAgentRegistered = registered; startBackup.SetValue(null, false); }
        }
    }
}
