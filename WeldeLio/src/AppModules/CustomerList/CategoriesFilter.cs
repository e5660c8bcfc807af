/*
 * Lets the user choose which stored Categories records are visible, through a checkable combo
 * list. The list is filled from every record, with those whose Visible flag is nonzero checked,
 * and it is rebuilt on Load and each time the control becomes visible. Any change writes the
 * checked state back to every record and then invokes Refresh so the owner can re-query.
 */
using System;
using System.Windows.Forms;
using WeldeLio.Data;
using Castle.ActiveRecord;
using Possible.UI.Forms;

namespace WeldeLio.AppModules.CustomerList
{
    public partial class CategoriesFilter : UserControl
    {
        /// <summary>
        /// Refresh is a plain delegate field invoked directly in ccb_OnChange, so the owner must
        /// assign it before the user changes the list.
        /// </summary>
        public EventHandler Refresh;
        public CategoriesFilter()
        {
            InitializeComponent();
        }
        /*---------------------------------------------------------------------------------*/
        private void ccb_OnChange(object sender, Possible.UI.Forms.CheckedListBox list)
        {
            // Every item is saved on each change, not only the toggled one: checked becomes
            // Visible = 1, unchecked 0.
            for (int i = 0; i < ccb.Items.Count; i++)
            {
                if (ccb.GetItemCheckState(i) == CheckState.Checked)
                {
                    Categories c = (Categories)ccb.Items[i];
                    c.Visible = 1;
                    c.Save();
                }
                else
                {
                    Categories c = (Categories)ccb.Items[i];
                    c.Visible = 0;
                    c.Save();
                }
            }
            Refresh(this, EventArgs.Empty);
        }
        /*---------------------------------------------------------------------------------*/
        private void LoadCategories()
        {
            // Skipped at design time so the designer never queries the database.
            if (DesignMode == false)
            {
                ccb.Text = "widoczne kategorie";
                ccb.ListHeight = 200;
                ccb.ListWidth = this.Width;
                // Clearing first stops repeated reloads from duplicating items.
                ccb.Items.Clear();
                Categories[] categories = Categories.FindAll();
                for (int i = 0; i < categories.Length; i++)
                {
                    // Any nonzero Visible counts as checked; only 0 leaves an item unchecked.
                    if (categories[i].Visible != 0)
                    {
                        ccb.Items.Add(categories[i], true);
                    }
                    else
                    {
                        ccb.Items.Add(categories[i], false);
                    }
                    ccb.DisplayMember = "name";
                }
            }
        }
        /*---------------------------------------------------------------------------------*/
        private void CategoriesFilter_Load(object sender, EventArgs e)
        {
            LoadCategories();
        }
        /*---------------------------------------------------------------------------------*/
        private void CategoriesFilter_VisibleChanged(object sender, EventArgs e)
        {
            // Reloading when shown makes the list match the stored Visible values each time it
            // appears.
            if (this.Visible == true)
            {
                LoadCategories();
            }
        }
    }
}
