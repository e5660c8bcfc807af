using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Xsl;

namespace WeldeLio
{
    /// <summary>
    /// Shows a report (the customer report of the card, the events report, the day tasks) as a
    /// web page: the report's XML is saved in the Report folder and turned into HTML by the
    /// report's XSL stylesheet from the same folder.
    /// </summary>
    public partial class ReportView : Possible.UI.Forms.Form
    {
        public ReportView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes Report\xmlFileName, transforms it with Report\xslFileName into a page of the
        /// same name (.htm) and shows that page. The stylesheets leave the placeholder style_data
        /// where Report.css goes, as the phone pages do.
        /// </summary>
        public void Display(string xml, string xmlFileName, string xslFileName)
        {
            string dir = Path.Combine(Application.StartupPath, "Report");
            Directory.CreateDirectory(dir);
            string xmlFile = Path.Combine(dir, xmlFileName);
            File.WriteAllText(xmlFile, xml, Encoding.UTF8);

            XslCompiledTransform transform = new XslCompiledTransform();
            transform.Load(Path.Combine(dir, xslFileName));
            MemoryStream output = new MemoryStream();
            transform.Transform(xmlFile, null, output);
            output.Position = 0;
            string html = new StreamReader(output, Encoding.UTF8).ReadToEnd();
            html = html.Replace("style_data", File.ReadAllText(Path.Combine(dir, "Report.css"), Encoding.UTF8));

            string htmlFile = Path.Combine(dir, Path.GetFileNameWithoutExtension(xmlFileName) + ".htm");
            File.WriteAllText(htmlFile, html, Encoding.UTF8);
            wbReport.Navigate(htmlFile);
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
