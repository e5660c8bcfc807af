using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Possible.UI.Forms;

namespace WeldeLio
{
    /// <summary>
    /// 'Kolumny' of the customer list: ticks which columns of the grid are shown. The check
    /// column and the fields the list always hides are not offered.
    /// </summary>
    public partial class ChooseColumns : Possible.UI.Forms.Form
    {
        /// <summary>
        /// Items are added in the same order as columns, so list index i stands for columns[i].
        /// </summary>
        public ChooseColumns(RichDataGridView grid, List<string> hiddenFields)
        {
            InitializeComponent();
            this.grid = grid;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.Name != "check" && !hiddenFields.Contains(column.DataPropertyName))
                    columns.Add(column);
            }
            columns.Sort(delegate(DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            foreach (DataGridViewColumn column in columns)
            {
                clbColumns.Items.Add(column.HeaderText, column.Visible);
            }
        }

        private RichDataGridView grid;

        private List<DataGridViewColumn> columns = new List<DataGridViewColumn>();

        /// <summary>
        /// The grid with the chosen columns shown.
        /// </summary>
        public RichDataGridView VisibleColumns
        {
            get { return grid; }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < columns.Count; i++)
            {
                columns[i].Visible = clbColumns.GetItemChecked(i);
            }
            this.Close();
        }
    }
}
