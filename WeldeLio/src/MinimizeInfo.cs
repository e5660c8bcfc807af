using System;
using System.Windows.Forms;
using WeldeLio.Data;

namespace WeldeLio
{
    /// <summary>
    /// Okno progarmu zostało zminimalizowane.
    /// Kliknij na ikonkę znajdującą się w prawym dolnym rogu ekranu, żeby przywołać program.
    /// </summary>
    public partial class MinimizeInfo : Form
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public MinimizeInfo()
        {
            InitializeComponent();
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking only turns the notice off. Unticking does not set MinimizeDialogShow back to
            // true.
            if (checkBox1.Checked)
            {
                Data.Settings.MinimizeDialogShow = false;
            }
        }
    }
}
