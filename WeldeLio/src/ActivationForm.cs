using System;
using System.Windows.Forms;
using WeldeLio.AgentUbezpieczeniowy;

namespace WeldeLio
{
    /// <summary>
    /// Aktywacja programu: klucz licencyjny jest sprawdzany przez serwis producenta
    /// (CheckActivation) dla klucza tego komputera i dopiero po potwierdzeniu zapisywany.
    /// </summary>
    public partial class ActivationForm : Form
    {
        private bool exitIfNotActivated;
        private bool activated = false;

        public ActivationForm() : this(false)
        {
        }

        /// <param name="exitIfNotActivated">zamyka program, gdy okno zostanie zamknięte bez aktywacji</param>
        public ActivationForm(bool exitIfNotActivated)
        {
            InitializeComponent();
            this.exitIfNotActivated = exitIfNotActivated;
            tbMachineKey.Text = PossibleRegistration.GetMachineKey();
        }

        private void bActivate_Click(object sender, EventArgs e)
        {
            string key = tbKey.Text.Trim();
            CheckActivationResult result;
            try
            {
                result = new WeldeLio.AgentUbezpieczeniowy.AgentUbezpieczeniowy().CheckActivation_1_1_40(tbMachineKey.Text, key, Program.VERSION);
            }
            catch (Exception x)
            {
                Logging.Error("[activation] Can't connect to webservice: ", x);
                lbStatus.Text = "Nie można połączyć się z serwerem aktywacji. Spróbuj ponownie później.";
                return;
            }
            if (result != CheckActivationResult.Ok)
            {
                lbStatus.Text = result == CheckActivationResult.WrongIdentificationCode
                    ? "Klucz licencyjny jest używany na innym komputerze."
                    : "Klucz licencyjny jest nieprawidłowy.";
                return;
            }
            WeldeLio.Data.Updates update = WeldeLio.Data.Updates.Get(Program.ProductName);
            if (update == null)
            {
                update = new WeldeLio.Data.Updates();
                update.Name = Program.ProductName;
                update.Version = Program.VERSION;
                update.InstallDate = DateTime.Now;
            }
            update.Key = key;
            update.ActivationDate = DateTime.Now;
            update.Save();
            activated = true;
            MessageBox.Show("Program został aktywowany. Dziękujemy!");
            this.Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ActivationForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Under Mono Application.Exit inside a dialog's own loop leaves the program running, so
            // a modal window returns Abort and its opener closes the main window.
            if (exitIfNotActivated && !activated)
            {
                if (Modal) DialogResult = DialogResult.Abort; else Application.Exit();
            }
        }
    }
}
