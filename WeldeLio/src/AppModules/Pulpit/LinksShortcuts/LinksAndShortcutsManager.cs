/*
 * Manages the Links records shown on the desktop. FillList rebuilds the list view from
 * Links.FindAll on load, after each add and after each delete. It keeps each record in its item's
 * Tag, so opening and deleting act on that record. Adding gives a new record the highest existing
 * OrderNumber plus one.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using WeldeLio.Data;

namespace WeldeLio.AppModules.Pulpit.LinksShortcuts
{
    /// <summary>
    /// The desktop's links and shortcuts (the Links table): web addresses, files or programs the
    /// agent opens often. A double-click opens one through the shell; 'Dodaj' and 'Usuń' keep the
    /// list, new entries going to its end.
    /// </summary>
    public partial class LinksAndShortcutsManager : Possible.UI.Forms.PossibleUserControl
    {
        public LinksAndShortcutsManager()
        {
            InitializeComponent();
        }

        private void FillList()
        {
            lvLinks.BeginUpdate();
            lvLinks.Items.Clear();
            foreach (Links link in Links.FindAll())
            {
                ListViewItem item = lvLinks.Items.Add(link.Name);
                item.SubItems.Add(link.Url);
                // Double-click and delete cast this Tag back to the Links record.
                item.Tag = link;
            }
            lvLinks.EndUpdate();
        }

        private void LinksAndShortcutsManager_Load(object sender, EventArgs e)
        {
            FillList();
        }

        private void lvLinks_DoubleClick(object sender, EventArgs e)
        {
            if (lvLinks.SelectedItems.Count > 0)
            {
                try
                {
                    // The stored Url is handed to Process.Start; any exception is shown as a
                    // warning instead of being thrown.
                    Process.Start(((Links)lvLinks.SelectedItems[0].Tag).Url);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Nie można otworzyć: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void bBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                tbUrl.Text = openFileDialog.FileName;
                // The file name fills the name box only when it is blank, so a name already typed
                // is kept.
                if (tbName.Text.Trim().Length == 0)
                {
                    tbName.Text = System.IO.Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                }
            }
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            if (tbName.Text.Trim().Length == 0 || tbUrl.Text.Trim().Length == 0)
            {
                MessageBox.Show("Podaj nazwę i adres (lub plik) skrótu.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Starting at 0 gives the first link 1; existing orders 1, 2 and 5 give 6.
            int order = 0;
            foreach (Links l in Links.FindAll())
            {
                order = Math.Max(order, l.OrderNumber);
            }
            Links link = new Links();
            link.Name = tbName.Text.Trim();
            link.Url = tbUrl.Text.Trim();
            link.OrderNumber = order + 1;
            link.Create();
            // Inputs are cleared only after Create, then the list is reloaded to show the new
            // entry.
            tbName.Text = "";
            tbUrl.Text = "";
            FillList();
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            if (lvLinks.SelectedItems.Count > 0)
            {
                ((Links)lvLinks.SelectedItems[0].Tag).Delete();
                // Reload so the deleted record's item disappears.
                FillList();
            }
        }
    }
}
