/*
 * Shows a receipt held in an XML file through a local ReportViewer report. The constructor reads
 * the file into a DataSet and binds its Data and Policy tables to the viewer's LocalReport, which
 * starts with Agent.rdlc from the Data folder. SetFile can swap that definition, and Report hands
 * out the same LocalReport, until the form loads. Load then renders, so the order is to construct,
 * optionally change the report, then show.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using WeldeLio;
using Microsoft.Reporting.WinForms;
using System.Xml.Serialization;
using System.Xml.XPath;


namespace WeldeLio.AppModules {
    /// <summary>
    /// Shows a receipt from an XML file through a local ReportViewer report.
    /// </summary>
    public class PrintForm : Form {

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ReportViewer rptViewer;
        private Possible.UI.Forms.Button btClose;

        private LocalReport g_rep;

        private string _file = "";


        /// <summary>
        /// Swaps the report definition for a file from the Data folder. The data sources added in
        /// the constructor remain, so the new definition must use Agent_Data and Agent_Policy.
        /// </summary>
        public string SetFile {
            set {
                // The value is joined to the Data folder as is. For example, "Other.rdlc" becomes
                // StartupPath\Data\Other.rdlc.
                g_rep.ReportPath = Application.StartupPath + "\\Data\\"+value;
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            tableLayoutPanel1 = new TableLayoutPanel();
            rptViewer = new ReportViewer();
            btClose = new Possible.UI.Forms.Button();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();

            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(rptViewer, 0, 0);
            tableLayoutPanel1.Controls.Add(btClose, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(786, 512);
            tableLayoutPanel1.TabIndex = 0;

            rptViewer.Dock = DockStyle.Fill;
            rptViewer.Location = new Point(3, 3);
            rptViewer.Name = "rptViewer";
            rptViewer.Size = new Size(780, 457);
            rptViewer.TabIndex = 1;

            btClose.Anchor = AnchorStyles.None;
            btClose.Image = WeldeLio.Properties.Resources.system_log_out;
            btClose.ImageAlign = ContentAlignment.TopCenter;
            btClose.Location = new Point(363, 466);
            btClose.Name = "btClose";
            btClose.Size = new Size(60, 43);
            btClose.Skin = null;
            btClose.Special = null;
            btClose.TabIndex = 2;
            btClose.Text = "Zamknij";
            btClose.TextAlign = ContentAlignment.BottomCenter;
            btClose.UseSkinning = false;
            btClose.UseVisualStyleBackColor = true;
            btClose.Click += new EventHandler(btClose_Click);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(786, 512);
            Controls.Add(tableLayoutPanel1);
            Name = "PrintForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Wydruk rachunku";
            Load += new EventHandler(PrintForm_Load);
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        public PrintForm(string fileName) {
            InitializeComponent();

            // Local mode makes the viewer render from ReportPath and DataSources on LocalReport
            // instead of asking a report server.
            rptViewer.ProcessingMode = ProcessingMode.Local;

            LocalReport rep = rptViewer.LocalReport;

            rep.ReportPath = Application.StartupPath + "\\Data\\Agent.rdlc";

            // With no schema loaded, ReadXml infers the tables from the file's element structure.
            DataSet ds = new System.Data.DataSet();
            // The XML must yield tables named Data and Policy. A missing table leaves that data
            // source with a null value.
            ds.ReadXml(fileName);

            ReportDataSource data = new ReportDataSource();
            // The name must match a dataset name declared in the report definition, or the report
            // cannot find its rows.
            data.Name = "Agent_Data";
            data.Value = ds.Tables["Data"];
            rep.DataSources.Add(data);

            ReportDataSource policy = new ReportDataSource();
            policy.Name = "Agent_Policy";
            policy.Value = ds.Tables["Policy"];
            rep.DataSources.Add(policy);

            // Kept so SetFile and Report act on the viewer's own LocalReport.
            g_rep = rep;
        }
        /// <summary>
        /// The caller gets the viewer's own LocalReport, so changes made before Show are used by
        /// the render in Load.
        /// </summary>
        public LocalReport Report {
            get {
                return g_rep;
            }
        }

        private void PrintForm_Load(object sender, EventArgs e) {
            // Rendering waits until Load, so a SetFile made between construction and Show still
            // takes effect.
            rptViewer.RefreshReport();
        }

        private void btClose_Click(object sender, EventArgs e) {
            Close();
        }
    }



}
