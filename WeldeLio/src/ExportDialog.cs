using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// 'Eksport' of the customer list: writes the ticked customers (users.xml with their data and
    /// the export\ copies of their attachments) into an .aue file that ImportDialog reads back.
    /// </summary>
    public partial class ExportDialog : Possible.UI.Forms.Form
    {
        private ArrayList rows;
        private int rowCount;

        public ExportDialog(CustomerList owner, ArrayList rows, int rowCount)
        {
            InitializeComponent();
            this.rows = rows;
            this.rowCount = rowCount;
            lbInfo.Text = string.Format("Eksport zaznaczonych klientów: {0} z {1}.", rows.Count, rowCount);
            btExport.Enabled = rows.Count > 0;
        }

        private void btChoose_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Pliki export (*.aue)|*.aue";
            sfd.InitialDirectory = Application.StartupPath;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                tbFile.Text = sfd.FileName;
            }
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            string fileName = tbFile.Text.Trim();
            if (fileName.Length == 0)
            {
                lbStatus.Text = "Wybierz plik, do którego zapisać klientów.";
                return;
            }
            string startupPath = Application.StartupPath;
            // users.xml and export\ are built anew for each export and removed afterwards, so no
            // other customer's data goes into the file.
            ClearExportFiles(startupPath);
            new Export(rows, rowCount, startupPath, fileName);
            new Backup().Export(startupPath + "\\", Path.GetDirectoryName(fileName) + "\\", Path.GetFileName(fileName));
            ClearExportFiles(startupPath);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private static void ClearExportFiles(string startupPath)
        {
            if (Directory.Exists(startupPath + "\\export"))
                Directory.Delete(startupPath + "\\export", true);
            if (File.Exists(startupPath + "\\users.xml"))
                File.Delete(startupPath + "\\users.xml");
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
