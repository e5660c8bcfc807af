/*
 * Zips either the database with any attachments folder, or users.xml with the export folder, and
 * unpacks a backup into the program directory. Entry names are relative to the source directory,
 * and MakeBackup adds a version.aud entry holding Program.VERSION. RestoreData can first scan for
 * that entry and reject a mismatching version, then reopens the archive and extracts everything
 * else under programDir. The shared files list is filled by listFiles and cleared at the start of
 * each packing call.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Checksum;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections.Generic;

namespace WeldeLio {
    class Backup {
        /// <summary>
        /// Paths of the archive being built; cleared at the start of MakeBackup and Export so an
        /// earlier run's paths are not packed again.
        /// </summary>
        private List<string> files = new List<string>();
        /// <summary>
        /// Both paths are normalised and given a trailing separator so "C:\app" does not match a
        /// sibling such as "C:\app2"; the comparison ignores case as Windows paths do.
        /// </summary>
        private static bool IsInsideDirectory(string baseDir, string path) {
            string root = Path.GetFullPath(baseDir);
            if(!root.EndsWith(Path.DirectorySeparatorChar.ToString())) root += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            if(!full.EndsWith(Path.DirectorySeparatorChar.ToString())) full += Path.DirectorySeparatorChar;
            // Example: root "C:\app\" and path "C:\app\db" (becoming "C:\app\db\") match;
            // "C:\app2\" does not start with "C:\app\".
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Depth-first: files in subdirectories are added before the directory's own files, and
        /// each subdirectory is passed with a trailing backslash.
        /// </summary>
        private void listFiles(List<string> files, string dir) {

            string[] sd = Directory.GetDirectories(dir);
            foreach(string od in sd) {
                listFiles(files, od + @"\");
            }
            string[] sf = Directory.GetFiles(dir);
            foreach(string f in sf) {
                files.Add(f);
            }
        }

        public bool RestoreData(string programDir, string backupFile, bool backup) {
            ZipInputStream s = new ZipInputStream(File.OpenRead(backupFile));
            ZipEntry te;
            // When backup is true, the archive must contain version.aud matching the running
            // version before anything is extracted.
            if(backup) {
                bool isExist = false;
                while((te = s.GetNextEntry()) != null) {
                    if(te.Name.Equals("version.aud")) {
                        // Only the first 2048 bytes of the entry are read, and only the cv.Length
                        // bytes of the ASCII version string are compared.
                        byte[] veb = new byte[2048];
                        s.Read(veb, 0, veb.Length);
                        ASCIIEncoding ae = new ASCIIEncoding();
                        byte[] cv = ae.GetBytes(Program.VERSION);
                        for(int b = 0; b < cv.Length; b++) {
                            if(cv[b] != veb[b]) {
                                MessageBox.Show(
                                    "Nie można importować danych utworzonych w innej wersji programu.",
                                    "Zła wersja kopii danych");
                                return false;
                            }
                        }
                        isExist = true;
                        break;
                    }
                }
                if(!isExist) {
                    MessageBox.Show("Nie można odnaleźć informacji o wersji programu której użyto do utworzenia kopii danych.", "Brak danych o wersji");
                    return false;
                }
            }
            // A fresh stream is opened because the version scan advanced the first one past
            // entries; extraction starts from the first entry.
            s = new ZipInputStream(File.OpenRead(backupFile));
            try {
                while((te = s.GetNextEntry()) != null) {
                    if(te.Name.Equals("version.aud")) continue;
                    string d = System.IO.Path.GetDirectoryName(te.Name);
                    string fna = System.IO.Path.GetFileName(te.Name);
                    // The trailing backslash lets relative names such as "db\weldelio.db" be
                    // appended directly.
                    if(!programDir.EndsWith(@"\")) programDir += @"\";
                    // An entry whose directory or full path resolves outside programDir, such as a
                    // name starting with "..\", is skipped.
                    if(!IsInsideDirectory(programDir, programDir + d) || !IsInsideDirectory(programDir, programDir + te.Name)) continue;
                    System.IO.Directory.CreateDirectory(programDir + d);
                    // A name ending in a separator has an empty file name, so only its directory
                    // is created.
                    if(fna != string.Empty) {
                        FileStream fs = File.Create(programDir + te.Name);
                        int size = 2048;
                        byte[] data = new byte[2048];
                        // Copies the current entry in 2048-byte chunks until Read returns 0 at the
                        // entry's end.
                        while(true) {
                            size = s.Read(data, 0, data.Length);
                            if(size > 0) {
                                fs.Write(data, 0, size);
                            } else {
                                break;
                            }
                        }
                        fs.Close();
                    }
                }
            } catch(Exception) {
                MessageBox.Show("Wystąpił błąd podczas importowania pliku.\r\n");
                return false;
            }
            return true;
        }

        public void MakeBackup(string initialDir, string outputDir, string fileName) {
            files.Clear();
            Crc32 c = new Crc32();
            ZipEntry te;
            // outputDir and fileName are joined as given, so outputDir needs its own trailing
            // separator.
            ZipOutputStream s = new ZipOutputStream(File.Create(outputDir + fileName));
            s.SetLevel(6);
            if(!initialDir.EndsWith(@"\")) initialDir += @"\";
            // The database file is always added; attachments only when that folder exists.
            files.Add(initialDir + @"db\weldelio.db");
            if(Directory.Exists(initialDir + @"attachments\"))
                listFiles(files, initialDir + @"attachments\");
            FileStream fs;
            foreach(string f in files) {
                fs = File.OpenRead(f);
                // The whole file is read into memory so its size and CRC can be set on the entry
                // before its data is written.
                byte[] buff = new byte[fs.Length];
                fs.Read(buff, 0, buff.Length);
                // Entry names are relative to initialDir, e.g. "C:\agent\db\weldelio.db"
                // becomes "db\weldelio.db", which RestoreData appends to programDir.
                te = new ZipEntry(f.Substring(initialDir.Length));
                te.DateTime = DateTime.Now;
                te.Size = fs.Length;
                fs.Close();
                c.Reset();
                c.Update(buff);
                te.Crc = c.Value;
                s.PutNextEntry(te);
                s.Write(buff, 0, buff.Length);
            }
            // version.aud goes last; RestoreData finds it by name, so its position does not
            // matter.
            te = new ZipEntry("version.aud");
            te.DateTime = DateTime.Now;
            ASCIIEncoding ae = new ASCIIEncoding();
            byte[] vb = ae.GetBytes(Program.VERSION);
            te.Size = vb.Length;
            c.Reset();
            c.Update(vb);
            te.Crc = c.Value;
            s.PutNextEntry(te);
            s.Write(vb, 0, vb.Length);
            s.Finish();
            s.Close();
        }

        /// <summary>
        /// Unlike MakeBackup, initialDir is used as given and must already end with a separator.
        /// The export folder must exist, since listFiles is called without a check. No version
        /// entry is written.
        /// </summary>
        public void Export(string initialDir, string outputDir, string fileName) {
            files.Clear();
            ZipEntry te;
            Crc32 c = new Crc32();
            ZipOutputStream s = new ZipOutputStream(File.Create(outputDir + fileName));
            s.SetLevel(6);
            files.Add(initialDir + @"users.xml");
            listFiles(files, initialDir + @"export\");
            FileStream fs;
            foreach(string f in files) {
                fs = File.OpenRead(f);
                byte[] buff = new byte[fs.Length];
                fs.Read(buff, 0, buff.Length);
                te = new ZipEntry(f.Substring(initialDir.Length));
                te.DateTime = DateTime.Now;
                te.Size = fs.Length;
                fs.Close();
                c.Reset();
                c.Update(buff);
                te.Crc = c.Value;
                s.PutNextEntry(te);
                s.Write(buff, 0, buff.Length);
            }
            s.Finish();
            s.Close();

        }
    }
}
