using System;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Okno błędu w trybie DebugMode: pokazuje treść błędu zapisanego do logu.
    /// </summary>
    public partial class ErrorDebugShow : Form
    {
        public ErrorDebugShow(string text)
        {
            InitializeComponent();
            tbError.Text = text;
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
