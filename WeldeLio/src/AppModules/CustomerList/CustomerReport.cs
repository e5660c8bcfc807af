/*
 * Lets the user pick which columns of the parent's dgvReport grid the customer report shows, the
 * output format, and whether all or only the selected customers are used. The constructor builds
 * one checkbox per report column, each named with that column's index. On OK, SaveFilters writes
 * the ticks back to the column visibility and the parent stores the layout. Both buttons end in
 * CloseForm, which fills ReportAll and Type for the caller to read after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WeldeLio.AppModules.CustomerList
{
    public partial class CustomerReport : Form
    {

        private WeldeLio.CustomerList parent;
        private bool _reportAll;
        private string _type;
        public string Type
        {
            get { return _type; }
        }

        public bool ReportAll
        {
            get { return _reportAll; }
        }


        public CustomerReport(WeldeLio.CustomerList parent)
        {
            this.parent = parent;
            InitializeComponent();
            gbFormat.Visible = true;
            // With no selected rows, only the all-customers option stays available.
            if (parent.dgvClients.SelectedRows.Count == 0)
                rbSelected.Enabled = false;
            if (parent.dgvClients.Rows.Count == 0)
            {
                btApply.Enabled = false;
                btApply.Text = "brak klientów";
            }
            AddCheckBoxes(PrepareFilters());
        }

        private FilterEntity[] PrepareFilters()
        {
            List<FilterEntity> filters = new List<FilterEntity>();
            for (int i = 0; i < (parent.dgvReport.Columns).Count; i++)
            {
                filters.Add(new FilterEntity(parent.dgvReport.Columns[i].HeaderText, parent.dgvReport.Columns[i].DataPropertyName, parent.dgvReport.Columns[i].Visible));
            }
            return filters.ToArray();
        }

        private void SaveFilters()
        {
            // Expects gbFilters to hold only the checkboxes from AddCheckBoxes, because each one's
            // Name is parsed as a dgvReport column index.
            foreach (Possible.UI.Forms.CheckBox control in gbFilters.Controls)
            {
                parent.dgvReport.Columns[int.Parse(control.Name)].Visible = control.Checked;
            }
        }

        /// <summary>
        /// Places checkboxes two to a row. Even indexes sit at x=15 and move y down by 20; odd ones
        /// sit 130 px to the right at the same y. A label over 15 characters gets height 30 and
        /// adds 5 to y. A long label in the previous pair adds 15 more. With short names, indexes 0
        /// and 1 sit at y=20 and index 2 at y=40.
        /// </summary>
        private void AddCheckBoxes(FilterEntity[] inputFilters)
        {
            int x_position = 15;
            int y_position = 0;

            for (int i = 0; i < inputFilters.Length; i++)
            {
                Possible.UI.Forms.CheckBox cb = new Possible.UI.Forms.CheckBox();
                cb.Width = 100;
                cb.Text = inputFilters[i].Name;
                cb.Name = "" + i;
                if (cb.Text.Length > 15)
                {
                    y_position += 5;
                    cb.Height = 30;
                }
                if (i % 2 == 0)
                {
                    if (i > 1)
                    {
                        if (inputFilters[i - 2].Name.Length > 15 || inputFilters[i - 1].Name.Length > 15)
                            y_position += 15;
                    }
                    y_position += 20;
                    cb.Location = new System.Drawing.Point(x_position, y_position);
                }
                else
                {
                    cb.Location = new System.Drawing.Point(x_position + 130, y_position);
                }
                cb.Checked = inputFilters[i].Visible;
                gbFilters.Controls.Add(cb);
            }
        }

        private void btApply_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            SaveFilters();
            parent.ColumnsSave("CustomerListReportColumns", parent.dgvReport);
            CloseForm();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            CloseForm();
        }

        private void CloseForm()
        {
            // Runs on Cancel as well, so ReportAll and Type always match the radio buttons at
            // close.
            _reportAll = rbAll.Checked;
            _type = rbPDF.Checked ? "PDF" : "XLS";
            this.Close();
        }
    }
}
