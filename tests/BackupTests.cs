/*
 * Checks the backup tool on a throwaway program folder that holds a database file, an attachment
 * in a subfolder and an empty file. One test runs Backup.exe as a separate mono process and
 * inspects its console output, the lastbackup file and the entries of the zip it writes. The other
 * test makes a backup in-process, changes the data and restores it twice: first under another
 * version, which must be refused with a message box, then under the same version. Each restore
 * runs in a new AppDomain through a MarshalByRefObject, where a WinForms timer closes the message
 * box and reports its title back.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace WeldeLio.Tests
{
    /// <summary>
    /// Shares the xUnit collection named WinForms, so these tests do not run in parallel with other
    /// tests of that collection.
    /// </summary>
    [Collection("WinForms")]
    public class BackupTests
    {
        // a program folder with the database, an attachment and an empty file
        static string ProgramDir()
        {
            // A fresh folder for each call, named with a GUID in its 32-digit form without
            // hyphens, so repeated runs never share data; each test deletes its folder when it
            // reaches its end.
            string dir = Path.Combine(Path.GetTempPath(), "bk" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "db"));
            Directory.CreateDirectory(Path.Combine(dir, "attachments", "7"));
            File.WriteAllText(Path.Combine(dir, "db", "weldelio.db"), "baza");
            File.WriteAllText(Path.Combine(dir, "attachments", "7", "umowa.txt"), "umowa");
            // Left empty on purpose: the command-line test expects the backup to leave this file
            // out.
            File.WriteAllText(Path.Combine(dir, "attachments", "pusty.txt"), "");
            return dir;
        }

        [Fact]
        public void CommandLineBackupWritesZipAndLastbackup()
        {
            string dir = ProgramDir(), bin = AppDomain.CurrentDomain.BaseDirectory;
            // The tool and its zip library are copied next to the data, so the tool runs from the
            // temporary folder, which is also its working directory below.
            foreach (string f in new[] { "Backup.exe", "ICSharpCode.SharpZipLib.dll" })
                File.Copy(Path.Combine(bin, f), Path.Combine(dir, f));
            string zip = Path.Combine(dir, "kopia.aub");
            // The path is quoted so that spaces in the temporary folder survive argument
            // splitting.
            var psi = new ProcessStartInfo("mono", "Backup.exe --version=1.1.63 --backup=\"" + zip + "\"")
                { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
            Process p = Process.Start(psi);
            // All output is read before waiting: ReadToEnd returns once the process closes its
            // output, and waiting first could stall a process whose output pipe is full.
            string output = p.StandardOutput.ReadToEnd();
            // WaitForExit gives false if the tool is still running after 60 seconds, which fails
            // the test.
            Assert.True(p.WaitForExit(60000));
            Assert.Contains("Backup wykonany: " + zip, output);
            // The file must begin with the zip path and a bar; what follows the bar is not
            // checked.
            Assert.StartsWith(zip + "|", File.ReadAllText(Path.Combine(dir, "lastbackup")));
            using (var z = new ZipFile(zip))
            {
                // Entry names are paths relative to the program folder, with forward slashes;
                // version.aud must be added by the tool, since the folder had no such file.
                Assert.NotNull(z.GetEntry("db/weldelio.db"));
                Assert.NotNull(z.GetEntry("attachments/7/umowa.txt"));
                Assert.Null(z.GetEntry("attachments/pusty.txt"));
                Assert.NotNull(z.GetEntry("version.aud"));
            }
            Directory.Delete(dir, true);
        }

        // Restores in a fresh AppDomain: windows other tests left behind must not take part in its message box.
        static bool RestoreInFreshDomain(string version, string dir, string zip, out string shown)
        {
            // The new domain loads assemblies from the same folder as this one, so it finds both
            // the test assembly and Backup.
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory };
            AppDomain domain = AppDomain.CreateDomain("Backup", null, setup);
            try
            {
                // Restorer is created inside the new domain and r is only a proxy to it, so
                // Restore, its timer and any message box run there; Shown must be read before the
                // domain is unloaded.
                var r = (Restorer)domain.CreateInstanceAndUnwrap(typeof(Restorer).Assembly.FullName, typeof(Restorer).FullName);
                bool ok = r.Restore(version, dir, zip);
                shown = r.Shown;
                return ok;
            }
            finally { AppDomain.Unload(domain); }
        }

        /// <summary>
        /// Derives from MarshalByRefObject so it stays in the domain it was made in and callers
        /// reach it through a proxy.
        /// </summary>
        public class Restorer : MarshalByRefObject
        {
            /// <summary>
            /// Title of the message box the timer closed; null when none matched.
            /// </summary>
            public string Shown;
            public bool Restore(string version, string dir, string zip)
            {
                // A WinForms timer ticks through the message loop, so it keeps firing while a
                // modal message box runs its own loop; every 300 ms it closes the first open form
                // whose title starts with either prefix, records the title and stops.
                var t = new Timer { Interval = 300 };
                t.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.Text.StartsWith("Zła wersja") || f.Text.StartsWith("Brak danych")) { Shown = f.Text; t.Stop(); f.Close(); return; }
                };
                t.Start();
                return new Backup.Backup(version).RestoreData(dir, zip, true);
            }
        }

        [Fact]
        public void RestoreBringsBackDataOfSameVersionOnly()
        {
            string dir = ProgramDir(), zip = Path.Combine(dir, "k.aub");
            // The backup is written as k.aub inside the program folder, the path zip points to,
            // under version 1.1.63.
            new Backup.Backup("1.1.63").MakeBackup(dir, dir, "k.aub");
            // The database and the attachment are then changed so that a restore shows in their
            // contents.
            File.WriteAllText(Path.Combine(dir, "db", "weldelio.db"), "zmieniona");
            File.Delete(Path.Combine(dir, "attachments", "7", "umowa.txt"));

            // another version: refused with a message box, which the timer reads and closes
            string shown;
            // Version 1.2.0 against a backup of 1.1.63: the restore gives false, the timer closes
            // the box titled Zła wersja kopii danych, and the changed database stays as it was.
            Assert.False(RestoreInFreshDomain("1.2.0", dir, zip, out shown));
            Assert.Equal("Zła wersja kopii danych", shown);
            Assert.Equal("zmieniona", File.ReadAllText(Path.Combine(dir, "db", "weldelio.db")));

            // With the matching version both the database text and the deleted attachment come
            // back.
            Assert.True(RestoreInFreshDomain("1.1.63", dir, zip, out shown));
            Assert.Equal("baza", File.ReadAllText(Path.Combine(dir, "db", "weldelio.db")));
            Assert.Equal("umowa", File.ReadAllText(Path.Combine(dir, "attachments", "7", "umowa.txt")));
            Directory.Delete(dir, true);
        }
    }
}
