using System;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Ekran startowy pokazywany podczas otwierania bazy danych. Zamyka się sam, gdy
    /// Program.splash zostanie wyłączone.
    /// </summary>
    public partial class SplashScreen : Form
    {
        public SplashScreen()
        {
            InitializeComponent();
            lbVersion.Text = "wersja " + Program.VERSION;
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            if (Program.splash == false)
            {
                timerClose.Stop();
                this.Close();
            }
        }
    }
}
