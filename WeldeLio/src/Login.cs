/*
 * A password-only sign-in dialog that checks the typed password against the stored owner password,
 * shows progress and errors in the information label, and can email the stored password to the
 * configured address over SMTP. A correct password sets DialogResult to Yes, which closes the form
 * when it is shown with ShowDialog. The constructor presets No, so any other way of closing
 * reports No. The hide, close and show-main helpers stop both timers first and marshal their UI
 * work onto the form's thread with Invoke. HideLogin disables the inputs and relies on time_close
 * to hide the form once the main window reports it is visible.
 */
using DotNetOpenMail;
using DotNetOpenMail.SmtpAuth;
using WeldeLio.Data;
using WeldeLio.Properties;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace WeldeLio
{
    public partial class Login : Form
    {
        public enum MsgType { Information, Error }
        private delegate void ShowDialogCallback(IWin32Window parent);
        private delegate void HideCloseCallback();
        private delegate void MessageCallback(string text, MsgType type);
        /// <summary>
        /// Created only by HideLogin. HideLoginWindow, CloseLogin and ShowMainWindow all call Stop
        /// on it, so they need HideLogin to have run first or they throw a NullReferenceException.
        /// </summary>
        private Timer time_close;
        private Timer time_focus;
        /// <summary>
        /// Counts time_focus ticks, so the form is re-activated exactly once.
        /// </summary>
        private int focuscount = 0;
        public Login()
        {
            InitializeComponent();
            lbInformation.Text = "";
            // Default result, so closing the dialog without a successful login reports No to
            // whoever called ShowDialog.
            DialogResult = DialogResult.No;
            time_focus = new Timer();
            time_focus.Tick += new EventHandler(time_focus_Tick);
            time_focus.Interval = 500;
            time_focus.Start();
            // Marks the creating thread as a foreground thread, so the process stays alive while
            // that thread runs.
            System.Threading.Thread.CurrentThread.IsBackground = false;
            WindowState = FormWindowState.Normal;
            BringToFront();

        }

        private void time_focus_Tick(object sender, EventArgs e)
        {
            // The first tick (about 500 ms after construction) brings focus back to the form. The
            // second tick takes the else branch and stops the timer.
            if(++focuscount < 2)
            {
                this.Activate();
            }
            else
                time_focus.Stop();
        }
        private void btLogin_Click(object sender, EventArgs e)
        {
            DoLogin();
        }
        private void tbPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is Enter. Pressing it in the password box runs the same click path as
            // the login button.
            if (e.KeyChar == 13) btLogin.PerformClick();
        }
        public void Message(string text, MsgType type)
        {
            // Can be called from any thread. Off the UI thread it re-enters itself through Invoke
            // and blocks until the label is updated.
            if (lbInformation.InvokeRequired)
            {
                MessageCallback d = new MessageCallback(Message);
                Invoke(d, new object[] { text, type });
            }
            else
            {
                lbInformation.Text = text;
                if (type == MsgType.Information)
                    lbInformation.ForeColor = Color.Black;
                else if (type == MsgType.Error)
                    lbInformation.ForeColor = Color.Red;

            }
        }
        private void HideLogin()
        {
            btLogin.Enabled = false;
            btClose.Enabled = false;
            tbPassword.Enabled = false;
            Logging.Debug("[login] Waiting to close form");

            // A new timer is created on each call. The actual hide happens in time_close_Tick,
            // which polls every 200 ms.
            time_close = new Timer();
            time_close.Interval = 200;
            time_close.Tick += new EventHandler(time_close_Tick);
            time_close.Start();
        }
        private void HideLoginWindow()
        {
            time_close.Stop();
            time_focus.Stop();
            if (this.InvokeRequired)
            {
                HideCloseCallback d = delegate()
                {
                    ShowInTaskbar = false;
                    Update();
                    Hide();
                };
                Invoke(d);
            }
            else
            {
                ShowInTaskbar = false;
                Update();
                Hide();
            }
        }
        private void CloseLogin()
        {
            time_close.Stop();
            time_focus.Stop();
            if (this.InvokeRequired)
            {
                HideCloseCallback d = delegate()
                {
                    this.Close();
                };
                Invoke(d);
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Keeps the login form on screen until Program.mainApp reports its form as visible, then
        /// stops and disposes this timer before hiding.
        /// </summary>
        private void time_close_Tick(object sender, EventArgs e)
        {
            if (Program.mainApp.FormIsVisible)
            {
                Logging.Debug("[login] Main form is visible - closing login form");
                time_close.Stop();
                time_close.Dispose();
                HideLoginWindow();
            }
        }
        private void ShowMainWindow()
        {
            time_close.Stop();
            time_focus.Stop();
                    

        	// From another thread it reuses the existing Program.mainApp. On the UI thread it
        	// first creates a new WeldeLioMain. Either way ShowDialog blocks until the main window
        	// closes.
        	if (this.InvokeRequired)
            {
                ShowDialogCallback d = delegate(IWin32Window parent)
                {
                    Program.mainApp.LoginForm = this;
                    Program.mainApp.ShowDialog();
                };
                Invoke(d, new object[] {this});
            }
            else
            {
                Program.mainApp = new WeldeLioMain();
                Program.mainApp.LoginForm = this;
                Program.mainApp.ShowDialog();
            }
        }
        private void DoLogin()
        {
            Message(Resources.LoginMsgLoging, MsgType.Information);
            // Both sides are trimmed, so a stored "abc " matches a typed " abc".
            if (Data.Settings.Get("OwnerPassword").Trim() == tbPassword.Text.Trim())
            {
                Message(Resources.LoginMsgLoging, MsgType.Information);
                // Repaints now, so the message is drawn before the dialog closes on the result
                // change below.
                Update();

                DialogResult = DialogResult.Yes;
            }
            else
            {
                Message(Resources.LoginMsgWrongLogin, MsgType.Error);
            }


        }
        
        private void Login_Shown(object sender, EventArgs e)
        {
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        private void Login_Activated(object sender, EventArgs e)
        {
        }

        private void bRemember_Click(object sender, EventArgs e)
        {
            try
            {
                String email = Data.Settings.Get("Email");
                String pass = Data.Settings.Get("OwnerPassword");
                // The address only needs to be non-empty and contain '@'. For example, "user" is
                // rejected, while "a@b" is accepted.
                if (email.Length > 0 && email.Contains("@"))
                {
                    MessageBox.Show(String.Format("Naciśnij OK aby wysłać hasło na email: {0} ", email));
                    EmailMessage mailMessage = new EmailMessage();
                    mailMessage.FromAddress = new EmailAddress("pomoc@insurance-office.example");
                    mailMessage.AddToAddress(new EmailAddress(email));
                    mailMessage.Subject = "Hasło do programu Polisa Pro";
                    mailMessage.TextPart = new TextAttachment(String.Format("Hasło to: {0} ", pass));

                    // The server host and login credentials come from settings, and the port comes
                    // from MailUtil.
                    SmtpServer smtpServer = new SmtpServer(Data.Settings.Get("MailServer"), MailUtil.GetPortNumber());
                    smtpServer.SmtpAuthToken = new SmtpAuthToken(Data.Settings.Get("MailLogin"), Data.Settings.Get("MailPassword"));
                    // UTF-8 on the content, headers and text part keeps the Polish characters in
                    // the subject and body intact.
                    mailMessage.ContentType = "utf-8";
                    mailMessage.HeaderCharSet = Encoding.UTF8;
                    mailMessage.TextPart.CharSet = Encoding.UTF8;
                    if (mailMessage.Send(smtpServer))
                    {
                        MessageBox.Show("Hasło zostało wysłane prawidłowo");
                    }else
                    {
                        MessageBox.Show("Nie udało się wysłać hasła! Prosimy spróbować później");
                    }
                }
                else
                {
                    MessageBox.Show(String.Format("Hasło nie może być wysłane na adres email {0} ponieważ jest on nieprawidłowy", email));

                }

            }catch(Exception ex)
            {
                Logging.Error("Password email reminder: Send password error", ex);
            }

        }
	}
}
