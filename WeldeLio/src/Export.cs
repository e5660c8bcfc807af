/*
 * The constructor does the whole export: it makes sure an export folder exists under the startup
 * path, then has Customer.FindSelToXml write the given users, with Program.VERSION, to users.xml
 * in the startup folder.
 */
using System.Collections;
using System.Windows.Forms;
using Telerik.Reporting;
using WeldeLio.Data;
using System.IO;
using NHibernate;
using NHibernate.Cfg;
using Castle.ActiveRecord;


namespace WeldeLio
{
    class Export
    {
        public Export(ArrayList usersList, int count, string initialDir, string fileName)
        {
            string appDirectory = Application.StartupPath + "\\export";
            if (!Directory.Exists(appDirectory))
                Directory.CreateDirectory(appDirectory);

            Logging.Debug(string.Format("Writing XML file: {0}\\{1}",
                Application.StartupPath, "users.xml"));
            StreamWriter writer = new StreamWriter(Application.StartupPath +
                "\\users.xml");

            Customer.FindSelToXml(usersList, Application.StartupPath, writer,
                Program.VERSION);

            // Closing the writer flushes its buffered output to users.xml.
            writer.Close();
        }
    }
}
