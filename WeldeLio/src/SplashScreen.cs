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
        // A thread timer: the splash runs its own message loop on a worker thread.
        private System.Threading.Timer closeTimer;

        public SplashScreen()
        {
            InitializeComponent();
            lbVersion.Text = "wersja " + Program.VERSION;
        }

        private void SplashScreen_Load(object sender, EventArgs e)
        {
            closeTimer = new System.Threading.Timer(CheckClose, null, 200, 200);
        }

        private void CheckClose(object state)
        {
            // Asked again at every tick until the window is gone: a modal box shown on this thread
            // meanwhile can swallow a close.
            if (Program.splash == false && this.IsHandleCreated)
                this.BeginInvoke(new MethodInvoker(this.Close));
        }

        private void SplashScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            closeTimer.Dispose();
        }
    }
}
