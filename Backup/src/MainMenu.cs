/*
 * Lets the user create a backup of the startup folder or restore one, each through a file dialog
 * that opens in the startup folder. A restore first saves the current data to backup\old under the
 * startup folder, then extracts the chosen archive over the startup folder with the version check
 * on. When constructed with an auto flag, the matching action runs at once and the hosting form is
 * asked to close afterwards.
 */
#region Using
using System;
using System.Windows.Forms;
using System.IO;

#endregion

namespace Backup
{
    public partial class MainMenu : UserControl
    {
        Backup backup;
        bool make_backup_now;
        bool make_restore_now;
        Form parent_form;

        public MainMenu(Form parentform, bool autobackup, bool autorestore)
        {
            InitializeComponent();
            parent_form = parentform;
            make_backup_now = autobackup;
            make_restore_now = autorestore;
            // Program.AgentVersion comes from the command line before the window opens; it is the
            // version written and checked.
            this.backup = new Backup(Program.AgentVersion);

            saveFile.InitialDirectory = Application.StartupPath;
            openFile.InitialDirectory = Application.StartupPath;

            if (make_backup_now)
            {
                this.btBackup_Click(null, null);
            }
            if (make_restore_now)
            {
                this.btLoad_Click(null, null);
            }
            if (make_backup_now || make_restore_now)
            {
                // BeginInvoke queues the close instead of closing the form while the constructor
                // is still running.
                parent_form.BeginInvoke(new MethodInvoker(parent_form.Close));
            }
        }

        private void LockControls(bool makelock)
        {
            this.btBackup.Enabled = !makelock;
            this.btLoad.Enabled = !makelock;
        }

        private void btBackup_Click(object sender, EventArgs e)
        {
            saveFile.FileName = string.Format("backup_au_{0}.aub", DateTime.Now.ToString("yyyy_MM_dd_HH_mm"));
            if (saveFile.ShowDialog(parent_form) == DialogResult.OK)
            {
                this.LockControls(true);
                // The source is the dialog's initial directory, the startup folder; the path the
                // user picks only decides where the archive is written.
                backup.MakeBackup(saveFile.InitialDirectory, Path.GetDirectoryName(saveFile.FileName), Path.GetFileName(saveFile.FileName));

                MessageBox.Show(parent_form, "Kopia zapasowa została sporządzona pomyślnie!", "Sukces", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Program.SaveBackupInfo(saveFile.FileName);
                this.LockControls(false);
            }
        }

        private void btLoad_Click(object sender, EventArgs e)
        {
            if (openFile.ShowDialog(parent_form) == DialogResult.OK)
            {
                this.LockControls(true);
                string inpdir = openFile.InitialDirectory;

                if (inpdir[inpdir.Length - 1] != '\\')
                {
                    inpdir += "\\";
                }

                if (!Directory.Exists(String.Format("{0}\\backup", Application.StartupPath)))
                {
                    Directory.CreateDirectory(String.Format("{0}\\backup", Application.StartupPath));
                }
                if (!Directory.Exists(String.Format("{0}\\backup\\old\\", Application.StartupPath)))
                {
                    Directory.CreateDirectory(String.Format("{0}\\backup\\old\\", Application.StartupPath));
                }
                // Safety copy named after the OLE date number with commas stripped, e.g. 12345,25
                // becomes "1234525.aub". Under a dot-decimal culture the dot stays in the name.
                backup.MakeBackup(inpdir, String.Format("{0}\\backup\\old\\", Application.StartupPath), DateTime.Now.ToOADate().ToString().Replace(",", "") + ".aub");


                // A version mismatch or a missing version.aud shows a message and extracts
                // nothing; the safety copy is kept either way.
                if (backup.RestoreData(inpdir, openFile.FileName, true))
                {
                    MessageBox.Show(parent_form, "Kopia zapasowa została przywrócona!", "Sukces", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                this.LockControls(false);
            }
        }
    }
}
