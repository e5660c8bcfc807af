/*
 * Fills the form from values its caller sets on the properties, lets the user add a description,
 * and mails both to Email with Files attached. Load shows the Info text in the read-only box, and
 * Send builds the same text again for the mail body.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;

namespace BugReport
{
    /// <summary>
    /// Shows what Program was given, lets the user describe the problem and mails the report with
    /// the --file files attached to the --email address, through the SMTP host of BugReport.exe.config.
    /// </summary>
    public partial class BugReport : Form
    {
        public string Application { get; set; }
        public string Version { get; set; }
        public string OperatingSystem { get; set; }
        /// <summary>
        /// Read-only reference; callers add paths to this list rather than replacing it.
        /// </summary>
        public List<string> Files { get; } = new List<string>();
        public string Email { get; set; }
        public string CustomerId { get; set; }
        public string FirstRunDate { get; set; }
        public string LastRun { get; set; }
        public string RegDone { get; set; }

        public BugReport()
        {
            InitializeComponent();
        }

        private string Info
        {
            get
            {
                // Lines are joined with CRLF; a null property adds nothing, and an empty Files
                // list leaves the attachments line blank.
                return "Aplikacja: " + Application + "\r\nWersja: " + Version + "\r\nSystem: " + OperatingSystem
                    + "\r\nId klienta: " + CustomerId + "\r\nPierwsze uruchomienie: " + FirstRunDate
                    + "\r\nOstatnie uruchomienie: " + LastRun + "\r\nRejestracja: " + RegDone
                    + "\r\nAdresat: " + Email + "\r\nZałączniki: " + string.Join(", ", Files.ToArray());
            }
        }

        private void BugReport_Load(object sender, EventArgs e)
        {
            txtInfo.Text = Info;
        }

        private void btSend_Click(object sender, EventArgs e)
        {
            // Missing settings fall back to the loopback host and a local sender.
            string host = ConfigurationManager.AppSettings["SmtpHost"] ?? "127.0.0.1";
            string from = ConfigurationManager.AppSettings["MailFrom"] ?? "bugreport@localhost";
            // The send runs on the UI thread, so the wait cursor shows while it blocks.
            Cursor = Cursors.WaitCursor;
            int sent = new CSMTPMail.CSMTPMail(host, from).SendMail(Email, "Raport błędu: " + Application + " " + Version,
                txtDescription.Text + "\r\n\r\n" + Info, Files);
            Cursor = Cursors.Default;
            // Only a return of 1 counts as sent; any other value shows the failure text naming the
            // host.
            lblStatus.Text = sent == 1 ? "Raport został wysłany. Dziękujemy!"
                : "Nie udało się wysłać raportu (serwer " + host + "). Spróbuj ponownie później.";
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
