/*
 * Packs an application's data folder into a zip archive and unpacks such an archive back into a
 * folder. MakeBackup and Export first collect file paths in the shared files list, using listFiles
 * to walk subfolders recursively. Each file is then written whole as an entry named relative to
 * the source folder, with its CRC computed beforehand. RestoreData can first check a version.aud
 * entry against the version given to the constructor, then extracts the other entries and skips
 * any whose resolved path lies outside the target folder.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksum;
#endregion

namespace Backup
{
    public class Backup
    {
        /// <summary>
        /// Shared by MakeBackup and Export; each clears it first, so it holds only the paths for
        /// the call in progress.
        /// </summary>
        List<string> files = new List<string>();
        /// <summary>
        /// Written as ASCII into version.aud on backup and compared byte by byte on restore.
        /// </summary>
        string Version;

        public Backup(string version)
        {
            this.Version = version;
        }

        /// <summary>
        /// Subfolders are searched before the folder's own files, so their files come first in the
        /// list. Zero-length files are left out and never reach the archive.
        /// </summary>
        private void listFiles(List<string> files, string dir)
        {
            string[] dirlist = Directory.GetDirectories(dir);

            foreach (string dirr in dirlist)
            {
                this.listFiles(files, dirr + "\\");
            }
            dirlist = Directory.GetFiles(dir);
            FileInfo finfo;

            foreach (string file in dirlist)
            {
                finfo = new FileInfo(file);
                if (finfo.Length > 0)
                {
                    files.Add(file);
                }
            }
        }

        /// <summary>
        /// Returns false only when the version check fails; otherwise it returns true, even if
        /// every entry was skipped. With backup false nothing is checked. Entry "attachments\a.pdf"
        /// lands at programDir + "attachments\a.pdf".
        /// </summary>
        public bool RestoreData(string programDir, string backupFile, bool backup)
        {
            ZipInputStream s = new ZipInputStream(File.OpenRead(backupFile));

            ZipEntry theEntry;
            if (backup)
            {
                bool foundver = false;
                while ((theEntry = s.GetNextEntry()) != null)
                {
                    if (theEntry.Name.Equals("version.aud"))
                    {

                        byte[] data2 = new byte[2048];
                        s.Read(data2, 0, data2.Length);
                        ASCIIEncoding enc = new ASCIIEncoding();
                        byte[] comper = enc.GetBytes(this.Version);
                        // Only as many leading bytes as this.Version has in ASCII are compared,
                        // e.g. version "2.1" checks three bytes of the entry.
                        for (int i = 0; i < comper.Length; i++)
                        {
                            if (comper[i] != data2[i])
                            {
                                MessageBox.Show("Nie można importować danych utworzonych w innej wersji programu.", "Zła wersja kopii danych");
                                return false;
                            }
                        }
                        foundver = true;
                        break;
                    }
                }
                if (!foundver)
                {
                    MessageBox.Show("Nie można odnaleźć informacji o wersji programu której użyto do utworzenia kopii danych.", "Brak danych o wersji");
                    return false;
                }
            }
            // The zip stream only moves forward and the check pass has already consumed entries,
            // so the file is reopened to extract from the first entry.
            s = new ZipInputStream(File.OpenRead(backupFile));
            
            while ((theEntry = s.GetNextEntry()) != null)
            {
                if (!theEntry.Name.Equals("version.aud"))
                {
                    string directoryName = Path.GetDirectoryName(theEntry.Name);
                    string fileName = Path.GetFileName(theEntry.Name);
                    // Runs once; later iterations see the trailing backslash. IsInside relies on
                    // baseDir ending in one.
                    if (!programDir.EndsWith("\\"))
                    {
                        programDir += "\\";
                    }
                    string baseDir = Path.GetFullPath(programDir);
                    string targetPath = Path.GetFullPath(Path.Combine(programDir, theEntry.Name));
                    string targetDir = Path.GetFullPath(Path.Combine(programDir, directoryName ?? String.Empty));
                    // With programDir "C:\App\", entry "..\x.txt" resolves to "C:\x.txt", which
                    // does not start with "C:\App\", so it is skipped before any folder is
                    // created.
                    if (!IsInside(baseDir, targetPath) || !IsInside(baseDir, targetDir))
                    {
                        continue;
                    }
                    // create directory 
                    Directory.CreateDirectory(targetDir);

                    // Folder entries such as "attachments\" have an empty file name, so only the
                    // folder is created.
                    if (fileName != String.Empty)
                    {
                        // File.Create truncates an existing file, so restored entries replace
                        // current data.
                        FileStream streamWriter = File.Create(targetPath);

                        int size = 2048;
                        byte[] data = new byte[2048];
                        while (true)
                        {
                            size = s.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                streamWriter.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }
                        }

                        streamWriter.Close();

                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The prefix test needs baseDir to end in a backslash, so "C:\App2\x" does not match
        /// "C:\App\". The second test accepts the base folder written without its trailing
        /// backslash. Case is ignored, as in Windows paths.
        /// </summary>
        private static bool IsInside(string baseDir, string path)
        {
            return path.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase)
                || (path + "\\").Equals(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The database file must exist or OpenRead throws, while attachments are optional. Entry
        /// names are relative, e.g. "db\weldelio.db", and version.aud is written last with the
        /// ASCII version.
        /// </summary>
        public void MakeBackup(string initialDir, string outputDir, string fileName)
        {
            // Keeps paths from an earlier MakeBackup or Export on this instance out of the
            // archive.
            files.Clear();
            Crc32 crc = new Crc32();
            ZipEntry ZipEntry;

            ZipOutputStream Z = new ZipOutputStream(File.Create(Path.Combine(outputDir, fileName)));
            Z.SetLevel(6);
            // Entry names are cut out with Substring(initialDir.Length). With "C:\App\", the file
            // "C:\App\db\x.db" becomes "db\x.db" with no leading backslash.
            if (!initialDir.EndsWith("\\"))
            {
                initialDir += "\\";
            }
            files.Add(initialDir + "db\\weldelio.db");
            if (Directory.Exists(initialDir + "attachments\\"))
            {
                this.listFiles(files, initialDir + "attachments\\");
            }

            FileStream fr;
            byte[] data;
            foreach (string file in files)
            {
                // Each file is read fully into memory so that Size and Crc can be set before
                // PutNextEntry.
                fr = File.OpenRead(file);
                data = new byte[fr.Length];
                fr.Read(data, 0, data.Length);
                ZipEntry = new ZipEntry(file.Substring(initialDir.Length));
                ZipEntry.DateTime = DateTime.Now;
                ZipEntry.Size = fr.Length;
                fr.Close();
                crc.Reset();
                crc.Update(data);
                ZipEntry.Crc = crc.Value;
                Z.PutNextEntry(ZipEntry);
                Z.Write(data, 0, data.Length);
            }

            ZipEntry = new ZipEntry("version.aud");
            ZipEntry.DateTime = DateTime.Now;
            ASCIIEncoding enc = new ASCIIEncoding();
            byte[] data2 = enc.GetBytes(this.Version);

            ZipEntry.Size = data2.Length;
            crc.Reset();
            crc.Update(data2);
            ZipEntry.Crc = crc.Value;

            Z.PutNextEntry(ZipEntry);
            Z.Write(data2, 0, data2.Length);
            
            Z.Finish();
            Z.Close();
        }

        /// <summary>
        /// No separator is added here, so initialDir must end with a backslash for the relative
        /// names and the export folder path. outputDir must also end with one, since it is joined
        /// to fileName by plain concatenation. A missing users.xml or export folder makes OpenRead
        /// or GetFiles throw.
        /// </summary>
        public void Export(string initialDir, string outputDir, string fileName)
        {
            files.Clear();
            ZipEntry entry;
            Crc32 crc = new Crc32();
            ZipOutputStream outputStream = new ZipOutputStream(File.Create(outputDir + fileName));
            outputStream.SetLevel(6);

            files.Add(initialDir + "users.xml");

            this.listFiles(files, initialDir + "export\\");
            FileStream fr;
            byte[] data;
            foreach (string file in files)
            {
                fr = File.OpenRead(file);
                data = new byte[fr.Length];
                fr.Read(data, 0, data.Length);
                entry = new ZipEntry(file.Substring(initialDir.Length));
                entry.DateTime = DateTime.Now;
                entry.Size = fr.Length;
                fr.Close();
                crc.Reset();
                crc.Update(data);
                entry.Crc = crc.Value;
                outputStream.PutNextEntry(entry);
                outputStream.Write(data, 0, data.Length);
            }
            outputStream.Finish();
            outputStream.Close();
        }
    }
}
