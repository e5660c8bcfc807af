using System;
using System.Windows.Forms;

namespace WeldeLio.AppModules.AuOrder
{
    /// <summary>
    /// Zakup programu: jak kupić program, jego aktualna cena i przejście do sklepu.
    /// </summary>
    public partial class AuOrder : Form
    {
        public AuOrder()
        {
            InitializeComponent();
            lbPrice.Text = String.Format("Aktualna cena programu: {0} zł (jeszcze przez {1} dni).", AppUtils.ActualPrice(), AppUtils.DaysOfActualPrice());
        }

        private void bShop_Click(object sender, EventArgs e)
        {
            AppUtils.OpenWWWPage("http://www.program-site.example/zakup.aspx");
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
