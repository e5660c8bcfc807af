/*
 * Entry point that turns command-line arguments into settings on a bug-report form and then shows
 * that form. Each "--" flag selects which form property the plain values after it are written to,
 * until the next recognized flag. Exceptions raised on the UI thread are routed to a handler
 * registered before any window exists.
 */
using System;
using System.Windows.Forms;

namespace BugReport
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            //sprawdzenie parametrów
            Application.ThreadException += Application_ThreadException;
            // SetCompatibleTextRenderingDefault must run before the first window is created, which
            // is why the form is only constructed further down.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // With no arguments a usage box is shown and the program exits without creating the
            // form.
            if (args.Length < 1)
            {
                MessageBox.Show("Program uruchomiony bez argumentów.\n\nDostępne argumenty:\n--application\tNazwa aplikacji\n--version\t\tWersja aplikacji\n--os\t\tSystem operacyjny\n--file\t\tPliki do wysłania\n--email\t\tAdres email, na który zostanie wysłany błąd", "Błąd!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            BugReport Form = new BugReport();
            // A value of -1 means no flag has been seen yet, so any value given before the first
            // flag falls to the default case and is dropped.
            int CurrentParam = -1;
            for (int i = 0; i < args.Length; i++)
            {
                // Flags are matched without regard to case. An unrecognized flag leaves
                // CurrentParam as it was, so the values after it still go to the previous flag's
                // property. For example, "--file a.log b.log --os Win" adds both files and sets
                // the system to "Win".
                if (args[i].StartsWith("--"))
                    switch (args[i].ToLower())
                    {
                        case "--application":
                            CurrentParam = 1;
                            break;
                        case "--version":
                            CurrentParam  = 2;
                            break;
                        case "--os":
                            CurrentParam  = 3;
                            break;
                        case "--file":
                            CurrentParam  = 4;
                            break;
                        case "--email":
                            CurrentParam  = 5;
                            break;
                        case "--customerid":
                            CurrentParam  = 6;
                            break;
                        case "--firstrundate":
                            CurrentParam  = 7;
                            break;
                        case "--lastrun":
                            CurrentParam = 8;
                            break;
                        case "--regdone":
                            CurrentParam = 9;
                            break;
                        default:
                            break;
                    }
                else
                    switch (CurrentParam)
                    {
                        case 1:
                            Form.Application = args[i];
                            break;
                        case 2:
                            Form.Version = args[i];
                            break;
                        case 3:
                            Form.OperatingSystem = args[i];
                            break;
                        // Only --file accumulates values; every other property is overwritten, so
                        // if a flag is given several values, the last one wins.
                        case 4:
                            Form.Files.Add(args[i]);
                            break;
                        case 5:
                            Form.Email = args[i];
                            break;
                        case 6:
                            Form.CustomerId = args[i];
                            break;
                        case 7:
                            Form.FirstRunDate = args[i];
                            break;
                        case 8:
                            Form.LastRun = args[i];
                            break;
                        case 9:
                            Form.RegDone = args[i];
                            break;
                        default:
                            break;
                    }
            }
            // Run shows the form and blocks until it closes.
            Application.Run(Form);
        }

        /// <summary>
        /// Subscribed in Main before Run, so UI-thread exceptions reach this handler instead of the
        /// default error dialog.
        /// </summary>
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
        }

    }
}
