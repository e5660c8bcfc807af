// Tests of the settings, licence, update check and CSV import windows of WeldeLio.exe, on the test database and
// against the web-service stand-in (stubs/AgentUbezpieczeniowy.Server) started on 127.0.0.1:8732.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WeldeLio.AppModules.Settings;
using WeldeLio.AppModules.Settings.CsvImport;
using WeldeLio.Data;
using Xunit;

using static WeldeLio.Tests.TestUtil;
namespace WeldeLio.Tests
{
    using Settings = WeldeLio.Data.Settings;

    /// <summary>
    /// Shares the test database with the other Data tests, so these run one after another.
    /// </summary>
    [Collection("Data")]
    public class SettingsTests
    {
        /// <summary>
        /// One folder per test run, given to the local server as its data folder; the update test
        /// writes a version file into it.
        /// </summary>
        static readonly string WsFolder = Path.Combine(Path.GetTempPath(), "weldelio-ws-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Guarded by the type lock so the server starts and the URL is set once, though xUnit
        /// builds a new instance for every test.
        /// </summary>
        static bool wsStarted;

        public SettingsTests()
        {
            DataTestDb.Open();
            lock (typeof(SettingsTests))
                if (!wsStarted)
                {
                    Directory.CreateDirectory(WsFolder);
                    // The server runs on a background thread so it cannot keep the test process
                    // alive; the half-second sleep gives it time to start listening.
                    new Thread(() => global::AgentUbezpieczeniowy.Server.Program.Main(new[] { "http://127.0.0.1:8732/", WsFolder })) { IsBackground = true }.Start();
                    Thread.Sleep(500);
                    // the program's web-service URL setting, pointed at the stand-in
                    var settings = (System.Configuration.ApplicationSettingsBase)typeof(WeldeLioMain).Assembly.GetType("WeldeLio.Properties.Settings").GetProperty("Default").GetValue(null, null);
                    settings["WeldeLio_AgentUbezpieczeniowy_AgentUbezpieczeniowy"] = "http://127.0.0.1:8732/ws/AgentUbezpieczeniowy.asmx";
                    wsStarted = true;
                }
        }

        /// <summary>Runs the action, closing the windows it opens on this thread (message boxes); returns how many.</summary>
        static int Closing(Action action)
        {
            int closed = 0;
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            using (var t = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // At each tick every visible new form owned by this thread is closed and counted;
                // the timer ticks only inside message loops the action runs, such as a message
                // box's.
                t.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.InvokeRequired && !before.Contains(f)).ToArray()) { closed++; f.Close(); } };
                t.Start();
                action();
            }
            return closed;
        }

        /// <summary>
        /// Pumps messages every 20 ms until done holds or 20 seconds pass; it returns quietly on
        /// timeout, so the caller's assertion reports the failure.
        /// </summary>
        static void Until(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
        }

        [Fact]
        public void OutlookImportWithoutOutlookImportsNothing()
        {
            var import = new WeldeLio.AppModules.Settings.OutlookImport.OutlookImport();
            Closing(() => import.Show());   // Outlook is not installed: the connection error is shown, the window closed
            // A second import attempt must open no window at all.
            Assert.Equal(0, Closing(() => Call(import, "bImport_Click")));
        }

        [Fact]
        public void OwnerDataAndPasswordAreStoredAndTheLoginAsksForThePassword()
        {
            var owner = new OwnerSettings();
            Call(owner, "OwnerSettings_Load");
            Get<TextBox>(owner, "tbForeName").Text = "Anna";
            Get<TextBox>(owner, "tbCity").Text = "Kraków";
            Get<TextBox>(owner, "tbPassword").Text = "tajne";
            Get<CheckBox>(owner, "cbPasswordAsk").Checked = true;
            // Saving shows exactly one message box; values are stored as strings, the check box as
            // "true".
            Assert.Equal(1, Closing(() => Call(owner, "btSave_Click")));
            Assert.Equal("Anna", Settings.Get("ForeName"));
            Assert.Equal("Kraków", Settings.Get("City"));
            Assert.Equal("true", Settings.Get("OwnerPasswordAsk"));

            var login = new Login();
            // A wrong password must not give DialogResult.Yes; the password saved above must.
            Get<TextBox>(login, "tbPassword").Text = "zle";
            Call(login, "btLogin_Click");
            Assert.NotEqual(DialogResult.Yes, login.DialogResult);
            Get<TextBox>(login, "tbPassword").Text = "tajne";
            Call(login, "btLogin_Click");
            Assert.Equal(DialogResult.Yes, login.DialogResult);
            // Restores the setting so it does not carry over to other tests on the shared
            // database.
            Settings.Set("OwnerPasswordAsk", "false");
        }

        [Fact]
        public void MailSettingsTypedOnTheMailTabAreSaved()
        {
            var window = new WeldeLio.Settings();
            // Shown first, since Focus has no effect on controls that are not visible.
            window.Show();
            window.ToTab("Mail");
            // Each box is focused before it is filled and the save button last, in the order a
            // user would visit them.
            Get<Control>(window, "tbEmail").Focus();
            Get<Control>(window, "tbEmail").Text = "agent@localhost";
            Get<Control>(window, "tbMailServer").Focus();
            Get<Control>(window, "tbMailServer").Text = "127.0.0.1";
            Get<Control>(window, "btMailSave").Focus();
            // Exactly one message box confirms the save.
            Assert.Equal(1, Closing(() => Get<Button>(window, "btMailSave").PerformClick()));
            window.Close();
            Assert.Equal("127.0.0.1", Settings.Get("MailServer"));
            Assert.Equal("agent@localhost", Settings.Get("MailEmail"));
        }

        [Fact]
        public void TheStandInRefusesActivationAndRegistrationSoTheCopyStaysUnregistered()
        {
            var activation = new ActivationForm();
            Get<TextBox>(activation, "tbKey").Text = "ABCD-1234-EFGH";
            Call(activation, "bActivate_Click");
            // The status label must show the server's refusal text for the key.
            Assert.Equal("Klucz licencyjny jest nieprawidłowy.", Get<Label>(activation, "lbStatus").Text);

            var registration = new RegistrationForm(false);
            Get<TextBox>(registration, "tbForeName").Text = "Anna";
            Get<TextBox>(registration, "tbLastName").Text = "Nowak";
            Get<TextBox>(registration, "tbEmail").Text = "anna@localhost";
            Call(registration, "bRegister_Click");
            Assert.Equal("Serwer producenta odrzucił rejestrację.", Get<Label>(registration, "lbStatus").Text);

            // No licence record may exist for the product after both refusals; the update test
            // deletes its own record so this holds.
            Assert.Null(Updates.Get("AgentUbezpieczeniowy"));
        }

        [Fact]
        public void TheUpdateWindowAsksTheStandInForANewerVersion()
        {
            // The server reports 1.1.63, the same version as the installed record below, so no
            // newer version exists.
            File.WriteAllText(Path.Combine(WsFolder, "AgentUbezpieczeniowy.version"), "1.1.63");
            Updates installed = new Updates();
            installed.Name = "AgentUbezpieczeniowy"; installed.Version = "1.1.63"; installed.Key = "";
            installed.InstallDate = installed.ActivationDate = DateTime.Now;
            installed.Create();
            try
            {
                var update = new Update();
                Label status = Get<Label>(update, "lbStatus");
                // Messages are pumped until the status text reaches the expected value or 20
                // seconds pass, so the window's reply can be handled on this thread.
                Until(() => status.Text == "Brak nowszej wersji");
                Assert.Equal("Brak nowszej wersji", status.Text);
            }
            finally
            {
                // Deleting the record in finally keeps Updates.Get empty for the activation test.
                installed.Delete();
            }
        }

        [Fact]
        public void TheImportWizardImportsTheCustomersReadFromTheFile()
        {
            // columns in CSVCustomer's property order: names, 4 phones, e-mail, PESEL, birth date, street, post code, city, policy (6)
            string file = Path.Combine(Path.GetTempPath(), "weldelio-import-" + Guid.NewGuid().ToString("N") + ".csv");
            // Each line has 18 semicolon-separated fields and is written in the windows-1250 code
            // page, so the Polish letters take one byte each; both customers live in Gdańsk.
            File.WriteAllLines(file, new[] { "Ewa;Importowa;;;;;;85020212345;;Długa 1;80-001;Gdańsk;;;;;;", "Piotr;Importowy;;;;;;86030312345;;Krótka 2;80-002;Gdańsk;;;;;;" }, System.Text.Encoding.GetEncoding("windows-1250"));
            var wizard = new ImportWizard(ImportType.Customer);
            CsvImport import = Get<CsvImport>(wizard, "csvImport");
            wizard.Show();
            bool results = false;
            using (var t = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // Each tick fills the open-file dialog when it is visible and presses its Open
                // button, then closes every results window and records that one appeared.
                t.Tick += (s, e) =>
                {
                    // Mono's file dialog form: the file name box and the Open button
                    var name = Get<ComboBox>(import.openFileDialog, "fileNameComboBox");
                    if (name.Visible) { name.Text = file; Get<Button>(import.openFileDialog, "openSaveButton").PerformClick(); }
                    foreach (CsvImportResults f in Application.OpenForms.OfType<CsvImportResults>().ToArray()) { results = true; f.Close(); }
                };
                t.Start();
                // The file dialog is answered by the timer during button2_Click; BImport_Click
                // then imports, and Until waits for the results window.
                Call(import, "button2_Click");
                Call(import, "BImport_Click");
                Until(() => results);
            }
            wizard.Close();
            Assert.True(results);
            // Each imported customer must be found exactly once by surname, first name and number,
            // and the second must also have its address city stored.
            Assert.Single(Customer.FindAllByNameSurnamePesel("Importowa", "Ewa", "85020212345"));
            Assert.Equal("Gdańsk", Address.FindByCustomer(Assert.Single(Customer.FindAllByNameSurnamePesel("Importowy", "Piotr", "86030312345")))[0].City);
        }
    }
}
