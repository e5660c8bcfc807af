/*
 * Collects the agent's name, e-mail and phone, stores them in the settings and sends them, with
 * the machine key and program version, to the registration web service. When the service confirms,
 * the product gets an Updates entry if it has none yet, and the form is marked registered and
 * closes. The FormClosed handler then uses the constructor flag and that mark to decide whether
 * the whole application exits.
 */
using System;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Bezpłatna rejestracja programu u producenta: dane agenta są zapisywane w ustawieniach
    /// i wysyłane do serwisu producenta; program jest zarejestrowany dopiero, gdy serwis
    /// potwierdzi rejestrację.
    /// </summary>
    public partial class RegistrationForm : Form
    {
        /// <summary>
        /// Set once in the constructor and read only in FormClosed.
        /// </summary>
        private bool exitIfNotRegistered;
        /// <summary>
        /// Becomes true only after the service accepts the registration; closing before that, with
        /// the exit flag set, ends the application.
        /// </summary>
        private bool registered = false;

        /// <param name="exitIfNotRegistered">zamyka program, gdy okno zostanie zamknięte bez rejestracji</param>
        public RegistrationForm(bool exitIfNotRegistered)
        {
            InitializeComponent();
            this.exitIfNotRegistered = exitIfNotRegistered;
            // The fields start from the values saved by an earlier attempt, so a retry after a
            // failed call needs no retyping.
            tbForeName.Text = Data.Settings.Get("ForeName");
            tbLastName.Text = Data.Settings.Get("LastName");
            tbEmail.Text = Data.Settings.Get("Email");
            tbPhone.Text = Data.Settings.Get("Phone");
        }

        private void bRegister_Click(object sender, EventArgs e)
        {
            // Phone is optional, and a name or e-mail made only of whitespace counts as empty.
            if (tbForeName.Text.Trim() == "" || tbLastName.Text.Trim() == "" || tbEmail.Text.Trim() == "")
            {
                lbStatus.Text = "Wpisz imię, nazwisko i adres e-mail.";
                return;
            }
            // The values are saved before the service call, so they are kept even when the call
            // fails or is refused.
            Data.Settings.Set("ForeName", tbForeName.Text.Trim());
            Data.Settings.Set("LastName", tbLastName.Text.Trim());
            Data.Settings.Set("Email", tbEmail.Text.Trim());
            Data.Settings.Set("Phone", tbPhone.Text.Trim());
            bool ok;
            try
            {
                ok = new WeldeLio.AgentUbezpieczeniowy.AgentUbezpieczeniowy().Register_1_1_40(PossibleRegistration.GetMachineKey(),
                    tbForeName.Text.Trim(), tbLastName.Text.Trim(), tbEmail.Text.Trim(), tbPhone.Text.Trim(), Program.VERSION);
            }
            catch (Exception x)
            {
                Logging.Error("[registration] Can't connect to webservice: ", x);
                lbStatus.Text = "Nie można połączyć się z serwerem rejestracji. Spróbuj ponownie później.";
                return;
            }
            if (!ok)
            {
                lbStatus.Text = "Serwer producenta odrzucił rejestrację.";
                return;
            }
            // An existing entry for the product is left unchanged; only a missing one is created.
            if (WeldeLio.Data.Updates.Get(Program.ProductName) == null)
            {
                WeldeLio.Data.Updates update = new WeldeLio.Data.Updates();
                update.Name = Program.ProductName;
                update.Version = Program.VERSION;
                update.Key = "";
                update.InstallDate = DateTime.Now;
                update.ActivationDate = DateTime.Now;
                update.Save();
            }
            // This must be set before Close, because FormClosed reads it to decide whether to
            // exit.
            registered = true;
            MessageBox.Show("Program został zarejestrowany. Dziękujemy!");
            this.Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void RegistrationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (exitIfNotRegistered && !registered)
                Application.Exit();
        }
    }
}
