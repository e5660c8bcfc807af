/*
 * Starts the BugReport.exe helper from the application's startup folder and hands it a command
 * line describing this installation: product name, version, OS version, full path of the current
 * log file, a contact address, the machine key, the first and last run settings and the agent
 * registration flag. BugReportArguments builds that command line and is static, so it can be
 * called without an instance of the control. The button handler only starts the process and
 * reports a failure.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace WeldeLio.AppModules.Settings
{
    /// <summary>
    /// Wysyłanie informacji diagnostycznych do producenta: uruchamia BugReport.exe z bieżącym
    /// plikiem logu, wersją programu i stanem rejestracji.
    /// </summary>
    public partial class DiagnosticInformationsSend : UserControl
    {
        public DiagnosticInformationsSend()
        {
            InitializeComponent();
        }

        /// <summary>The arguments BugReport.exe is started with.</summary>
        public static string BugReportArguments()
        {
            // Every value is wrapped in double quotes so that values containing spaces, such as
            // the OS version text or a startup path, reach the helper as single arguments. A null
            // setting formats as an empty string.
            return String.Format("--application \"{0}\" --version \"{1}\" --os \"{2}\" --file \"{3}\" --email \"{4}\" --customerid \"{5}\" --firstrundate \"{6}\" --lastrun \"{7}\" --regdone \"{8}\"",
                Program.ProductName, Program.VERSION, Environment.OSVersion, Path.Combine(Application.StartupPath, Logging.FileName),
                "support@helpdesk.example", PossibleRegistration.GetMachineKey(), WeldeLio.Data.Settings.Get("FirstRunDate"),
                WeldeLio.Data.Settings.Get("LastRun"), WeldeLioMain.IsAgentRegistered);
        }

        private void btSend_Click(object sender, EventArgs e)
        {
            try
            {
                // This does not wait for the helper to exit. If the executable is missing or
                // cannot start, Process.Start throws and the catch below handles it.
                Process.Start(Path.Combine(Application.StartupPath, "BugReport.exe"), BugReportArguments());
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, while the user only sees a short message.
                Logging.Error("Nie można uruchomić BugReport.exe", ex);
                MessageBox.Show("Nie można uruchomić programu BugReport.exe.");
            }
        }
    }
}
