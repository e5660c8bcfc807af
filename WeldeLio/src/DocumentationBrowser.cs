using System;
using System.IO;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Pomoc w formacie PDF: otwiera instrukcję programu (doc\instrukcja.pdf w katalogu programu)
    /// w domyślnej przeglądarce plików PDF, a gdy jej nie ma, mówi o tym.
    /// </summary>
    public partial class DocumentationBrowser : Form
    {
        public static string ManualPath = Path.Combine(Path.Combine(Application.StartupPath, "doc"), "instrukcja.pdf");

        public DocumentationBrowser()
        {
            InitializeComponent();
        }

        private void DocumentationBrowser_Load(object sender, EventArgs e)
        {
            if (!File.Exists(ManualPath))
            {
                lbInfo.Text = "Brak pliku instrukcji: " + ManualPath;
                return;
            }
            lbInfo.Text = "Otwieram instrukcję: " + ManualPath;
            AppUtils.OpenWWWPage(ManualPath);
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
