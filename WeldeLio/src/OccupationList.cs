/*
 * Edits the list of occupations in a dialog. The list box is bound to the array from
 * Occupation.FindAll, and Index records what the text box is editing. An Index of -2 means a new
 * entry, -1 means nothing is selected, and any other value is a position in that array. Saving
 * therefore either adds an Occupation or reuses the selected one's Id. Every save or confirmed
 * delete reloads the array and rebinds the list.
 */
using System;
using System.Windows.Forms;
using WeldeLio.Data;
using WeldeLio.Properties;

namespace WeldeLio
{
    public partial class OccupationList : Form
    {
        /// <summary>
        /// Selected indexes from the list box are used directly as positions in this array.
        /// </summary>
        Occupation[] type;
        /// <summary>
        /// Starts at -2, so a save before any selection adds a new entry.
        /// </summary>
        int Index = -2;
        public OccupationList()
        {
            InitializeComponent();
            LoadData();
        }

        private void LoadData()
        {
            type = Occupation.FindAll();
            listOccupations.DataSource = type;
            listOccupations.DisplayMember = "Name";
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            tbOccupation.Text = "";
            Index = -2;
        }

        private void listOccupations_DoubleClick(object sender, EventArgs e)
        {
            // A double-click loads the selected name for editing; SelectedIndexChanged does the
            // same for a single selection.
            Index = listOccupations.SelectedIndex;
            if (Index != -1) {
                tbOccupation.Text = type[Index].Name;
            }

        }

        /// <summary>
        /// Deletion is refused when any customer's Occupation text exactly equals the selected
        /// name, checked across all customers returned by FindAll(false).
        /// </summary>
        private void btDelete_Click(object sender, EventArgs e)
        {
            bool Ok = true;
            Customer[] custs = Customer.FindAll(false);

            if (Index != -1)
            {
                string mess=String.Format("Wybrano '{0}'\n{1}", listOccupations.Text, Resources.OccupationListDeleteConfirmation);
                if (MessageBox.Show(mess, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    foreach (Customer cust in custs)
                    {
                        if (listOccupations.Text == cust.Occupation)
                        {
                            MessageBox.Show("Zawód jest przypisany do klienta: " + cust.FirstName + " " + cust.LastName + ".\r\nAnulowano usuwanie.");
                            Ok = false;
                            break;
                        }
                    }
                    // The delete uses the list's current SelectedIndex rather than Index.
                    if (listOccupations.SelectedIndex > -1)
                    {
                        if (Ok)
                        {
                            type[listOccupations.SelectedIndex].Delete();
                        }
                    }
                    // The list is reloaded after a confirmed delete even when the delete was
                    // refused.
                    LoadData();
                }


            }
        }

        /// <summary>
        /// At Index -2 a new Occupation without an Id is saved. At a valid index it takes the
        /// selected record's Id: selecting the third entry sets Index 2, so t.Id = type[2].Id. At
        /// -1 nothing is saved.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            Occupation t = new Occupation();
            t.Name = tbOccupation.Text;
            bool save = false;
            if (Index == -2)
            {
                save = true;
            }
            else if (Index!=-1)
            {
                save = true;
                t.Id = type[Index].Id;
            }

            if (save)
            {
                t.Save();
                LoadData();
            }
            
            
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void listOccupations_SelectedIndexChanged(object sender, EventArgs e)
        {
            Occupation selected = listOccupations.SelectedItem as Occupation;
            if (selected != null)
            {
                tbOccupation.Text = selected.Name;
            }
            // Any selection change, including by keyboard, points Index at the chosen entry, so
            // the next save edits it rather than adding one.
            Index = listOccupations.SelectedIndex;
        }

    }
}
