/*
 * Edits the list of collection types: all records are loaded into the list box, the text box holds
 * the name being edited, and the Index field tells Save whether to insert or update. Selecting or
 * double-clicking a row copies its name into the box and its position into Index, and New resets
 * Index to -2. Save and a confirmed Delete write through the data class and then call LoadData,
 * which reloads the array and starts a new entry again.
 */
using System;
using System.Windows.Forms;
using WeldeLio.Data;
using Possible.UI.Forms;

namespace WeldeLio
{
    public partial class CustomerCollectionTypeList : Possible.UI.Forms.Form
    {
        // -2 - 'Utwórz nowy'
        private int Index = -2;
        
        /// <summary>
        /// Holds the records bound to the list, so a list position is also an index into this
        /// array; it is replaced on every LoadData.
        /// </summary>
        private Data.CollectionType[] type;

        public CustomerCollectionTypeList()
        {
            InitializeComponent();
            LoadData();
            Index = -2;
        }

        private void LoadData()
        {
            type = WeldeLio.Data.CollectionType.FindAll();
            listCollection.DataSource = type;
            listCollection.DisplayMember = "Name";
            // Binding selects the first row; the form starts on a new entry.
            listCollection.SelectedIndex = -1;
            tbCollection.Text = "";
            // Setting SelectedIndex to -1 raises SelectedIndexChanged, which sets Index to -1;
            // this reset must come after it, or Save would do nothing until a row or New is
            // chosen.
            Index = -2;
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            tbCollection.Text = "";
            Index = -2;
        }

        private void listCategories_DoubleClick(object sender, EventArgs e)
        {
            Index = listCollection.SelectedIndex;

            if (Index != -1)
            {
                tbCollection.Text = type[Index].Name;                
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            // The in-use check and the deletion apply to the row highlighted in the list; -1 (no
            // selection) does not index the array, so both run only for a real row.
            int selected = listCollection.SelectedIndex;
            if (selected > -1 && Data.PolicyYears.IsCollectionUsed(type[selected].Id))
            {
                MessageBox.Show(Properties.Resources.DictionaryCanNotBeDeleted, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (selected > -1)
            {
                string question = String.Format("Wybrano '{0}'\n{1}", listCollection.Text, Properties.Resources.CustomerCollectionTypeListDeleteConfirmation);
                if (MessageBox.Show(question, "", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    type[listCollection.SelectedIndex].Delete();
                    LoadData();
                }
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            WeldeLio.Data.CollectionType collectiontype = new WeldeLio.Data.CollectionType();

            collectiontype.Name = tbCollection.Text;

            bool saveObject = false;

            // Index selects the case: -2 inserts a record without an Id, 0 or more copies that
            // row's Id so the save targets it, and -1 (no row and no new entry) saves nothing.
            // Example: choosing the third row sets Index to 2, and Save writes the box text under
            // type[2].Id.
            if (Index == -2)
            {
                saveObject = true;
            }
            else if (Index != -1)
            {
                saveObject = true;
                collectiontype.Id = type[Index].Id;
            }

            if (saveObject)
            {
                try
                {
                    // A failed save is reported and the list is not reloaded.
                    collectiontype.Save();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Nie udało się zapisać pozycji: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                
                // Odświeżenie danych                
                LoadData();
            }
        }

        private void listCollection_SelectedIndexChanged(object sender, EventArgs e)
        {
            Index = listCollection.SelectedIndex;

            // With no row selected, the text box keeps whatever it holds.
            if (Index != -1)
            {
                tbCollection.Text = type[Index].Name;
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
