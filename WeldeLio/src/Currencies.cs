using System;
using System.Windows.Forms;
using Possible.UI.Forms;

namespace WeldeLio
{
    /// <summary>
    /// The list of currencies of property policies (the data class WeldeLio.Data.Currencies):
    /// add, rename and delete. Data.Currencies refuses to delete a currency a policy uses.
    /// </summary>
    public partial class Currencies : Possible.UI.Forms.Form
    {
        // -2 - 'Nowa waluta'
        private int Index = -2;

        private Data.Currencies[] currencies;

        public Currencies()
        {
            InitializeComponent();
            LoadData();
        }

        private void LoadData()
        {
            currencies = Data.Currencies.FindAll();
            listItems.DataSource = currencies;
            listItems.DisplayMember = "Name";
            // Binding selects the first row; the form starts on a new entry.
            listItems.SelectedIndex = -1;
            tbName.Text = "";
            Index = -2;
        }

        private void listItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            Index = listItems.SelectedIndex;
            if (Index != -1)
            {
                tbName.Text = currencies[Index].Name;
            }
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            listItems.SelectedIndex = -1;
            tbName.Text = "";
            Index = -2;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            if (tbName.Text.Trim().Length == 0)
                return;
            Data.Currencies currency = Index > -1 ? currencies[Index] : new Data.Currencies();
            currency.Name = tbName.Text.Trim();
            currency.Save();
            LoadData();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            if (Index < 0)
                return;
            if (MessageBox.Show(String.Format("Usunąć walutę '{0}'?", currencies[Index].Name), "",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                currencies[Index].Delete();
            }
            catch (Exception)
            {
                // Data.Currencies.BeforeDelete throws while a property policy uses the currency.
                MessageBox.Show(Properties.Resources.DictionaryCanNotBeDeleted, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            LoadData();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
