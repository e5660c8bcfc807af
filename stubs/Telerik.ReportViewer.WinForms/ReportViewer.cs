// A plain stand-in for the Telerik Reporting WinForms viewer, a report renderer that can't be had:
// only the members the program's report window (WeldeLio.TelerikReports.TelerikReportShow, used by
// WeldeLio CustomerList.cs and Program.cs) calls. No report layout is rendered: the viewer says so and
// shows the report's name and the rows of its data as plain text.
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Telerik.Reporting;

namespace Telerik.ReportViewer.WinForms
{
    public class ReportViewer : UserControl
    {
        private readonly TextBox text = new TextBox();

        public ReportViewer()
        {
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Both;
            text.WordWrap = false;
            text.Dock = DockStyle.Fill;
            Controls.Add(text);
        }

        public Report Report { get; set; }

        /// <summary>Shows the report's data as text (no layout is rendered).</summary>
        public void RefreshReport()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Podgląd raportu nie jest dostępny: brak modułu Telerik Reporting, raport nie zostanie złożony.");
            if (Report != null)
            {
                sb.AppendLine("Raport: " + Report.GetType().Name);
                object data = Report.DataSource;
                DataTable table = data as DataTable;
                if (table != null)
                    foreach (DataRow row in table.Rows)
                        sb.AppendLine(string.Join("; ", row.ItemArray));
                else if (data is IEnumerable && !(data is string))
                    foreach (object o in (IEnumerable) data)
                        sb.AppendLine(o == null ? "" : o.ToString());
                else
                    sb.AppendLine(data == null ? "(brak danych)" : data.ToString());
            }
            text.Text = sb.ToString().Replace("\n", "\r\n").Replace("\r\r\n", "\r\n");
        }
    }
}
