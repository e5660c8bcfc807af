// A plain stand-in for Microsoft ReportViewer (namespace Microsoft.Reporting.WinForms), a report
// renderer that can't be had: only the members the program calls (WeldeLio AppModules/PrintForm.cs,
// CheckItemReporting.cs, CustomerList.cs). No RDLC layout is rendered: the viewer says so and shows
// the report file, its parameters and the rows of its data sources as plain text.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode
    {
        Local
    }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportParameter
    {
        internal readonly string Name, Value;

        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource> { }

    /// <summary>A local (RDLC) report: its file, data sources and parameters.</summary>
    public class LocalReport
    {
        private readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();
        internal readonly List<ReportParameter> Parameters = new List<ReportParameter>();

        public string ReportPath { get; set; }

        public ReportDataSourceCollection DataSources { get { return dataSources; } }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters)
            {
                Parameters.RemoveAll(q => q.Name == p.Name);
                Parameters.Add(p);
            }
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox text = new TextBox();
        private readonly LocalReport localReport = new LocalReport();

        public ReportViewer()
        {
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Both;
            text.WordWrap = false;
            text.Dock = DockStyle.Fill;
            Controls.Add(text);
        }

        public ProcessingMode ProcessingMode { get; set; }

        public LocalReport LocalReport { get { return localReport; } }

        /// <summary>Shows the report's parameters and data as text (no layout is rendered).</summary>
        public void RefreshReport()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Podgląd wydruku nie jest dostępny: brak modułu Microsoft ReportViewer, raport nie zostanie złożony.");
            sb.AppendLine("Raport: " + localReport.ReportPath);
            foreach (ReportParameter p in localReport.Parameters)
                sb.AppendLine(p.Name + ": " + p.Value);
            foreach (ReportDataSource ds in localReport.DataSources)
            {
                sb.AppendLine();
                sb.AppendLine("[" + ds.Name + "]");
                DataTable table = ds.Value as DataTable;
                if (table != null)
                    foreach (DataRow row in table.Rows)
                    {
                        foreach (DataColumn c in table.Columns)
                            sb.AppendLine(c.ColumnName + ": " + row[c]);
                        sb.AppendLine();
                    }
                else if (ds.Value is IEnumerable && !(ds.Value is string))
                    foreach (object o in (IEnumerable) ds.Value)
                        sb.AppendLine(o == null ? "" : o.ToString());
                else
                    sb.AppendLine(ds.Value == null ? "(brak danych)" : ds.Value.ToString());
            }
            text.Text = sb.ToString().Replace("\n", "\r\n").Replace("\r\r\n", "\r\n");
        }
    }
}
