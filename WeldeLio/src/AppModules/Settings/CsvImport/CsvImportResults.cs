/*
 * Shows a list of messages in a grid: the constructor keeps the list, and the Load handler wired
 * in InitializeComponent copies each string into a one-column DataTable bound to the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Possible.UI.Forms;

namespace WeldeLio.AppModules.Settings.CsvImport
{
    public class CsvImportResults : Form
    {
        private IContainer components;
        private Button bOk;
        private DataGridView errorGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn Error;
        List<string> _importList;
        
        public CsvImportResults(List<string> importList)
        {
            InitializeComponent();
            // The list is read only on Load, so a null list throws there and an empty one leaves
            // the grid with just its header.
            _importList = importList;
        }

        private void CsvImportResults_Load(object sender, EventArgs e)
        {
            DataTable importErrors = new DataTable();
            // This name must match the grid column's DataPropertyName, or the text will not show
            // in that column.
            importErrors.Columns.Add("message");
            DataRow row;

            foreach (string error in _importList)
            {
                row = importErrors.NewRow();
                row["message"] = error;

                importErrors.Rows.Add(row);
            }
            errorGrid.DataSource = importErrors;
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bOk = new Button();
            this.errorGrid = new DataGridView();
            this.Error = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.errorGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // bOk
            // 
            this.bOk.Location = new System.Drawing.Point(282, 237);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(75, 23);
            this.bOk.Skin = null;
            this.bOk.Special = null;
            this.bOk.TabIndex = 0;
            this.bOk.Text = "Ok";
            this.bOk.UseSkinning = false;
            this.bOk.UseVisualStyleBackColor = true;
            this.bOk.Click += new EventHandler(this.bOk_Click);
            // 
            // errorGrid
            // 
            this.errorGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.errorGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Error});
            this.errorGrid.Location = new System.Drawing.Point(5, 3);
            this.errorGrid.Name = "errorGrid";
            this.errorGrid.Size = new System.Drawing.Size(644, 228);
            this.errorGrid.TabIndex = 1;
            // 
            // Error
            // 
            this.Error.DataPropertyName = "message";
            this.Error.HeaderText = "Błąd importu";
            this.Error.Name = "Error";
            this.Error.Width = 600;
            // 
            // CsvImportResults
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 266);
            this.Controls.Add(this.errorGrid);
            this.Controls.Add(this.bOk);
            this.Name = "CsvImportResults";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wyniki importu";
            this.TopMost = true;
            this.Load += new EventHandler(this.CsvImportResults_Load);
            ((ISupportInitialize)(this.errorGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
