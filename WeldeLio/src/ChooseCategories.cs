/*
 * Loads every category into a checklist, checked when its Visible value is nonzero. When the exit
 * button is clicked, each checkbox state is written back to the matching category as Visible 1 or
 * 0, every category is saved, and the form closes.
 */
using System;
using System.Windows.Forms;
using Possible.UI.Forms;

namespace WeldeLio
{
    public partial class ChooseCategories : Possible.UI.Forms.Form
    {
        public ChooseCategories(RichDataGridView dgvSource)
        {
            InitializeComponent();
            this.dgvSource = dgvSource;
            clbCategories.Items.Clear();
            // Items are added in the same order as the cat array, so list index i always refers to
            // cat[i]; btExit_Click relies on this pairing.
            for (int i = 0; i < cat.Length; i++)
            {
                if (cat[i].Visible != 0)
                    clbCategories.Items.Add(cat[i].Name, true);
                else
                    clbCategories.Items.Add(cat[i].Name, false);
            }
        }

        /// <summary>
        /// Wskazuje którego Dgv ma dotyczyć fitlrowanie
        /// </summary>
        private RichDataGridView dgvSource;

        private void btExit_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clbCategories.Items.Count; ++i)
            {
                // Every category is saved here, whether or not its checkbox changed.
                if (clbCategories.GetItemCheckState(i) == CheckState.Checked)
                {
                    cat[i].Visible = 1;
                    cat[i].Save();
                }
                else 
                {
                    cat[i].Visible = 0;
                    cat[i].Save();
                }
            }

            this.Close();
        }
    }
}
