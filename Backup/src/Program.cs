/*
 * Entry point that reads command-line switches, then either writes a backup without a window or
 * opens the backup window. A --version=value switch is required: AgentVersion keeps the value
 * "error" until it is set, and Main stops with a message if it never is. SaveBackupInfo records
 * the last backup path and time for both the console path and the window path.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Backup
{
    static class Program
    {
        public static string AgentVersion = "error";
        public static void SaveBackupInfo(string backupfilename)
        {
            // Replaces the file with a single line "path|time", where time is the current local
            // time as text.
            string finame = String.Format("{0}\\lastbackup", Application.StartupPath);
            if (File.Exists(finame))
            {
                File.Delete(finame);
            }
            StreamWriter wr = File.CreateText(finame);
            wr.WriteLine(String.Format("{0}|{1}", backupfilename, DateTime.Now.ToString()));
            wr.Close();
        }

        /// <summary>
        /// Główny punkt wejścia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool agent = false;
            bool gui = true;
            bool backup = false;
            string backupfname = "";
            bool autobackuped = false;
            bool autorestored = false;

            // Switches are matched by prefix, so "--agentX" also counts, and arguments that match
            // no switch are ignored.
            foreach (string s in args)
            {
                if (s.StartsWith("--agent"))
                {
                    agent = true;
                    continue;
                }
                if (s.StartsWith("--backup"))
                {
                    // The split must give exactly two parts: --backup="D:\b\x.aub" yields
                    // D:\b\x.aub once the quotes are removed. A bare --backup or a value
                    // containing '=' shows an error and leaves the window on.
                    string[] kp = s.Split('=');
                    if (kp.Length == 2)
                    {
                        gui = false;
                        kp[1] = kp[1].Replace("\"", "");
                        backupfname = kp[1];
                        backup = true;
                    }
                    else
                    {
                        MessageBox.Show("Aplikacja uruchomiona nieprawidłowo! Błąd w parametrze --backup.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    continue;
                }
                if (s.StartsWith("--version"))
                {
                    string[] kp = s.Split('=');
                    if (kp.Length == 2)
                    {
                        Program.AgentVersion = kp[1].Trim();
                    }
                    else
                    {
                        MessageBox.Show("Aplikacja uruchomiona nieprawidłowo! Błąd w parametrze --version.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    continue;
                }
                if (s.StartsWith("--dobackup"))
                {
                    autobackuped = true;
                    continue;
                }
                if (s.StartsWith("--dorestore"))
                {
                    autorestored = true;
                    continue;
                }
            }
            // Checked after all switches, so --version may appear anywhere; without it nothing
            // runs, not even a requested console backup.
            if (Program.AgentVersion == "error")
            {
                MessageBox.Show("Aplikacja uruchomiona nieprawidłowo! Brak parametru --version!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (backup)
            {
                Backup bku = new Backup(Program.AgentVersion);
                // A bare file name gives an empty directory, so Path.Combine leaves the name
                // relative and the archive goes to the current directory.
                bku.MakeBackup(Application.StartupPath, Path.GetDirectoryName(backupfname), Path.GetFileName(backupfname));
                Program.SaveBackupInfo(backupfname);
                Console.WriteLine("Agent Ubezpieczeniowy Backup");
                Console.WriteLine(String.Format("Backup wykonany: {0}", backupfname));
                Console.WriteLine(String.Format("Zakończono: {0}", DateTime.Now.ToString()));
            }
            if (gui)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // The auto flags matter only here, because a valid --backup turns the window off.
                Application.Run(new BackupForm(agent, autobackuped, autorestored));
            }
        }
    }
}
