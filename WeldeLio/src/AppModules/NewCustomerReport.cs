using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace WeldeLio.AppModules
{
    /// <summary>
    /// The customer list print ('Wydruk listy klientów'). The rows of the list, given as XML
    /// (dataSetCustomers/dataTableCustomers), become the data source of the local report
    /// Data\CustomerList.rdlc on the viewer, and each field of the report gets a parameter that
    /// says whether its column is hidden (visibleFields holds that flag). "PDF" leaves the report
    /// on the viewer, which CustomerReportShow shows; "XLS" also writes the printed fields to
    /// Report\ListaKlientow.xls (an Excel XML sheet) and opens it.
    /// </summary>
    public class NewCustomerReport
    {
        public NewCustomerReport(ReportViewer rv, string customersXml, Dictionary<string, bool> visibleFields, string[] list, string type)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(new StringReader(customersXml));
            DataTable customers = ds.Tables["dataTableCustomers"];

            rv.ProcessingMode = ProcessingMode.Local;
            LocalReport report = rv.LocalReport;
            report.ReportPath = Application.StartupPath + "\\Data\\CustomerList.rdlc";
            ReportDataSource data = new ReportDataSource();
            data.Name = "dataSetCustomers_dataTableCustomers";
            data.Value = customers;
            report.DataSources.Add(data);

            List<ReportParameter> parameters = new List<ReportParameter>();
            foreach (string field in list)
            {
                parameters.Add(new ReportParameter(field, visibleFields[field].ToString()));
            }
            report.SetParameters(parameters);

            if (type == "XLS")
            {
                string dir = Application.StartupPath + "\\Report\\";
                Directory.CreateDirectory(dir);
                File.WriteAllText(dir + "ListaKlientow.xls", GetSheet(customers, visibleFields, list), Encoding.UTF8);
                Process.Start(dir + "ListaKlientow.xls");
            }
        }

        /// <summary>
        /// A SpreadsheetML sheet: a header row of the printed fields, then one row per customer.
        /// </summary>
        private static string GetSheet(DataTable customers, Dictionary<string, bool> visibleFields, string[] list)
        {
            List<string> fields = new List<string>();
            foreach (string field in list)
            {
                if (!visibleFields[field] && customers != null && customers.Columns.Contains(field))
                    fields.Add(field);
            }

            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>\r\n");
            sb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            sb.Append("<Worksheet ss:Name=\"Klienci\"><Table>");
            AppendRow(sb, fields);
            if (customers != null)
            {
                foreach (DataRow row in customers.Rows)
                {
                    List<string> values = new List<string>();
                    foreach (string field in fields)
                        values.Add(row[field].ToString());
                    AppendRow(sb, values);
                }
            }
            sb.Append("</Table></Worksheet></Workbook>");
            return sb.ToString();
        }

        private static void AppendRow(StringBuilder sb, List<string> values)
        {
            sb.Append("<Row>");
            foreach (string value in values)
                sb.Append("<Cell><Data ss:Type=\"String\">" + SecurityElement.Escape(value) + "</Data></Cell>");
            sb.Append("</Row>\r\n");
        }
    }
}
