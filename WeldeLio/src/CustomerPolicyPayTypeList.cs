/*
 * Edits the stored payment types: the list box is bound to the array read by PayType.FindAll, and
 * the shared Index field tracks which entry the name box edits. Picking a row copies its name into
 * the box. Save writes that name to the picked type or to a new one. Delete asks first and is
 * refused while a policy year uses the type. Each save or delete reloads the list and resets the
 * form to a new entry.
 */
using System;
using System.Windows.Forms;
using WeldeLio.Data;
using Possible.UI.Forms;

namespace WeldeLio
{
    /// <summary>
    /// The list of payment types (PayType) chosen on motor policies and policy years: add,
    /// rename and delete. A type still used by a policy year is not deleted.
    /// </summary>
    public partial class CustomerPolicyPayTypeList : Possible.UI.Forms.Form
    {
        // -2 - 'Nowy rodzaj'
        private int Index = -2;

        /// <summary>
        /// Bound to the list box, so a list position indexes this array directly; each reload
        /// replaces it.
        /// </summary>
        private PayType[] types;

        public CustomerPolicyPayTypeList()
        {
            InitializeComponent();
            LoadData();
        }

        private void LoadData()
        {
            types = PayType.FindAll();
            listItems.DataSource = types;
            listItems.DisplayMember = "Name";
            // Binding selects the first row; the form starts on a new entry.
            listItems.SelectedIndex = -1;
            tbName.Text = "";
            // Set after the selection reset, whose change handler has just stored -1. Any negative
            // value means a new entry.
            Index = -2;
        }

        private void listItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            Index = listItems.SelectedIndex;
            if (Index != -1)
            {
                tbName.Text = types[Index].Name;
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
            // A blank or whitespace-only name is ignored with no message.
            if (tbName.Text.Trim().Length == 0)
                return;
            // With nothing selected a new PayType is created; otherwise the selected object is
            // changed in place.
            PayType type = Index > -1 ? types[Index] : new PayType();
            type.Name = tbName.Text.Trim();
            type.Save();
            LoadData();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            if (Index < 0)
                return;
            // Checked by the type's Id before the confirmation is shown.
            if (PolicyYears.IsPayTypeUsed(types[Index].Id))
            {
                MessageBox.Show(Properties.Resources.DictionaryCanNotBeDeleted, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (MessageBox.Show(String.Format("Usunąć rodzaj płatności '{0}'?", types[Index].Name), "",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                types[Index].Delete();
                LoadData();
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
