/*
 * Checks a web service for a newer version of the product and, if there is one, downloads the
 * update archive and hands it to an external installer before closing the application. The
 * constructor runs the button handler at once; it reads the stored key and version and starts a
 * background thread for the check. That thread compares versions, asks up to ten times for an
 * update file name, then starts an asynchronous download into the roaming application-data folder.
 * The completion handler retries failed downloads and finally launches the installer, while
 * CanClose, cleared during this work, makes closing the window ask first and cancel the download.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Threading;
using System.Diagnostics;
using System.IO;
using Possible.UI.Forms;
using NHibernate.Criterion;
using WeldeLio.Data;

namespace WeldeLio
{
    public partial class Update : Form
    {
        private delegate void EmptyDelegate();
        private string filename = "";
        private AgentUbezpieczeniowy.AgentUbezpieczeniowy ws;
        private WebClient client;
        /// <summary>
        /// Counts failed download attempts across completion callbacks; it is never reset, so
        /// retries stop once it reaches 5.
        /// </summary>
        private int dowLicznik = 0;
        /// <summary>
        /// Kept in a field so a retry in the completion handler downloads the same address again.
        /// </summary>
        private Uri uri = null;
        /// <summary>
        /// Folder that receives update.zip; it is created on demand just before the download
        /// starts.
        /// </summary>
        string userHomePathUpdates = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\auupdates";
        private bool CanClose = true;
        public Update()
        {
            InitializeComponent();
            ws = new WeldeLio.AgentUbezpieczeniowy.AgentUbezpieczeniowy();
            progressStatus.Maximum = 100;
            // Starts the check as soon as the form is built, passing null event args.
            btButton_Click(this, null);
        }

        private void btButton_Click(object sender, EventArgs e)
        {
            btUpdate.Visible = false;
            Updates upd = Updates.Get(Program.ProductName);
            // With no stored record nothing is checked: a red message is shown and no thread is
            // started.
            if (upd == null)
            {
                Logging.Error("Błąd klucza i wersji", null);
                Message("Błąd klucza i wersji", 1);
                return;
            }
            // The service calls block, so they run off the UI thread; for that reason every UI
            // change in RunUpdate goes through Message or OnUi.
            Thread thread = new Thread(delegate()
            {
                RunUpdate(upd);
            });
            thread.Start();
        }

        private void RunUpdate(Updates prod)
        {
            try
            {
                Message("Sprawdzam, czy dostępna jest nowsza wersja programu...");
                CanClose = false;
                OnUi(delegate() { btUpdate.Visible = false; });
                string newerVersion = ws.Version(Program.ProductName);
                // Example: the service returns "2.1.0" and the stored version is "2.0.9"; the
                // majors are equal and 1 > 0, so a download follows.
                if (IsNewer(newerVersion, prod.Version))
                {
                    Message("Dostępna jest nowsza wersja!");
                    // Seeded with the error prefix so the loop runs at least once. It stops at the
                    // first reply that does not start with "-ERROR", or after ten calls; a good
                    // reply is used as the file name.
                    string response = "-ERROR";
                    for (int i = 0; i < 10 && response.StartsWith("-ERROR"); i++)
                    {
                        response = ws.GetUpdates(Program.ProductName, prod.Key, prod.Version);
                    }
                    if (!response.StartsWith("-ERROR"))
                    {
                        filename = response;
                        client = new WebClient();
                        client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
                        client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
                        string UPDATE_URL = "https://ws.updates.example/";
                        //wolanie pliku przez http
                        string overriddenUri = Data.Settings.Get("UpdateURL");
                        // A non-empty UpdateURL setting replaces the built-in base address; the
                        // file name is appended to it directly, with no separator added.
                        if (overriddenUri != "")
                        {
                            UPDATE_URL = overriddenUri;
                        }
                        uri = new Uri(UPDATE_URL + response);
                        if (!Directory.Exists(userHomePathUpdates)) Directory.CreateDirectory(userHomePathUpdates);
                        // Returns at once; progress and the result arrive through the two handlers
                        // attached above, and CanClose stays false until completion.
                        client.DownloadFileAsync(uri, userHomePathUpdates + @"\update.zip");
                    }
                    else
                    {
                        Message("Wystąpił błąd podczas pobierania aplikacji: " + response, 1);
                        Logging.Debug("Błąd pozyskania aktualizacji: " + response);
                        CanClose = true;
                        OnUi(delegate() { progressStatus.Value = 0; });
                    }
                }
                else
                {
                    Message("Brak nowszej wersji");
                    CanClose = true;
                }
            }
            catch (Exception s)
            {
                // Any exception thrown during the version check, the request loop or the start of
                // the download ends up here and makes closing allowed again.
                Message("Nie można połączyć się z centrum aktualizacji.", 1);
                Logging.Error("Błąd pozyskania aktualizacji: (nie mozna polaczyc sie z webserwisem) ", s);
                CanClose = true;
                OnUi(delegate() { progressStatus.Value = 0; });
            }
        }

        //ZAKONCZONO POBIERANIE
        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // OnClosing calls CancelAsync only after the user agreed to close, so the handler just
            // allows the close to go ahead.
            if (e.Cancelled)
            {
                CanClose = true;
                return;
            }
            if (e.Error != null)
            {
                // Example: the first failure raises the counter to 1 and retries; the fifth raises
                // it to 5, which is not below 5, so the handler gives up after five attempts in
                // all.
                dowLicznik++;
                if (dowLicznik < 5)
                {
                    OnUi(delegate() { progressStatus.Value = 0; });
                    client.DownloadFileAsync(uri, userHomePathUpdates + @"\update.zip");
                }
                else
                {
                    Message("Błąd przy pobieraniu aktualizacji. Proszę spróbować ponownie.", 1);
                    Logging.Error("Błąd przy pobieraniu aktualizacji: ",null);
                    // Deletes the partial archive left by the failed attempts.
                    if (File.Exists(Path.Combine(userHomePathUpdates, @"update.zip")))
                        File.Delete(userHomePathUpdates + @"\update.zip");
                    CanClose = true;
                }
            }
            else
            {
                CanClose = true;
                // The updater is a separate program that this product does not ship.
                if (!File.Exists(Path.Combine(System.Windows.Forms.Application.StartupPath, "PossibleUpdate.exe")))
                {
                    Message("Aktualizacja została pobrana, ale brak programu PossibleUpdate.exe, który ją instaluje.", 1);
                    return;
                }
                // Kills the first running process with this name before the installer starts; any
                // error from Kill is ignored.
                Process[] pr = Process.GetProcessesByName("Remainder");
                if (pr != null && pr.Length > 0) try { pr[0].Kill(); } catch { }
                // The archive path is wrapped in quotes so a profile folder with spaces stays one
                // argument, followed by the --noinput switch.
                Process.Start(new ProcessStartInfo()
                {
                    FileName = System.Windows.Forms.Application.StartupPath + @"\PossibleUpdate.exe",
                    Arguments = "\"" + userHomePathUpdates + "\\update.zip\" --noinput "
                });
                CloseApplication();
            }
        }

        //AKTUALIZACJA PASKA POSTEPU POBIERANIA
        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // The download reports progress off the UI thread, so the bar is updated through
            // Invoke.
            if (InvokeRequired)
            {
                Invoke((EmptyDelegate)delegate() { progressStatus.Value = e.ProgressPercentage; });
            }
            else
            {
                progressStatus.Value = e.ProgressPercentage;//procent pobranego updejta
            }
        }

        private void Message(string mess)
        {
            Message(mess, 0);
        }

        /// <summary>
        /// Invoke waits for the action to finish on the UI thread, so the caller continues only
        /// after the control has changed.
        /// </summary>
        private void OnUi(EmptyDelegate action)
        {
            if (InvokeRequired)
                Invoke(action);
            else
                action();
        }

        private void Message(string mess, int type)
        {
            // When called from the worker thread it calls itself again on the UI thread and
            // returns; type 1 shows red text, any other value black.
            if (InvokeRequired)
            {
                Invoke((EmptyDelegate)delegate() { Message(mess, type); });
                return;
            }
            switch (type)
            {
                case 1: lbStatus.ForeColor = System.Drawing.Color.Red; break;
                default: lbStatus.ForeColor = System.Drawing.Color.Black; break;
            }
            lbStatus.Text = mess;
        }

        //SPRAWDZ CZY JEST NOWSZY UPDATE
        public static bool IsNewer(string newer, string version)
        {
            // Only the first three dot-separated parts are compared as numbers, so a fourth part
            // is ignored and fewer than three in either string means not newer. Example: "1.10.0"
            // against "1.9.5" gives 10 > 9, which is true, although a plain string comparison
            // would rank it lower.
            string[] sNewer = newer.Split('.');
            string[] sVersion = version.Split('.');
            if (sNewer.Length < 3 || sVersion.Length < 3) return false;
            int[] iNewer = new int[3];
            int[] iVersion = new int[3];
            for (int i = 0; i < 3; i++)
            {
                iNewer[i] = int.Parse(sNewer[i]);
                iVersion[i] = int.Parse(sVersion[i]);
            }
            if ((iNewer[0] > iVersion[0])
                || ((iNewer[0] == iVersion[0]) && (iNewer[1] > iVersion[1]))
                || ((iNewer[0] == iVersion[0]) && (iNewer[1] == iVersion[1]) && (iNewer[2] > iVersion[2])))
                return true;
            return false;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // While work is running the user must confirm. Yes cancels the download, and its
            // completion then sees Cancelled and sets CanClose; No sets e.Cancel so the form stays
            // open.
            if (!CanClose)
            {
                if (System.Windows.Forms.MessageBox.Show("Trwa aktualizacja. Czy chcesz ją anulować i zamknąc okno?", "", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    if(client != null)
                        client.CancelAsync();
                    base.OnClosing(e);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                base.OnClosing(e);
            }
        }

        private void CloseApplication()
        {
            // Closes the main application form on the UI thread, then ends the application's
            // message loop.
            if (InvokeRequired)
            {
                Invoke((EmptyDelegate)delegate() { ApplicationForm.Close(); });
            }
            else
            {
                ApplicationForm.Close();
            }
            System.Windows.Forms.Application.Exit();
        }
    }
}
