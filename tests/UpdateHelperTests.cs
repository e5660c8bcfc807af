/*
 * Checks the update helper against a throwaway folder and database: which SQL scripts count as
 * pending, and how update archives are unpacked. Each test gets a fresh folder named uh plus a
 * GUID, with an out subfolder as the unpack target and a weldelio.db the helper connects to.
 * Dispose closes the helper first, then deletes the folder and everything in it.
 */
using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace WeldeLio.Tests
{
    public class UpdateHelperTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "uh" + Guid.NewGuid().ToString("N"));
        readonly UpdateHelper.UpdateHelper h = new UpdateHelper.UpdateHelper();

        public UpdateHelperTests()
        {
            Directory.CreateDirectory(Path.Combine(dir, "out"));
            h.Connect("Data Source=" + Path.Combine(dir, "weldelio.db") + ";Version=3");
        }

        public void Dispose() { h.Dispose(); Directory.Delete(dir, true); }

        /// <summary>
        /// Writes update.zip with one entry of the given name, holding a single CREATE TABLE
        /// statement. A null password leaves it unencrypted, and each call overwrites the same
        /// file.
        /// </summary>
        string Zip(string entry, string password)
        {
            string file = Path.Combine(dir, "update.zip");
            using (ZipOutputStream z = new ZipOutputStream(File.Create(file)))
            {
                z.Password = password;
                z.PutNextEntry(new ZipEntry(entry));
                byte[] sql = Encoding.UTF8.GetBytes("CREATE TABLE Notes(Text varchar(100));");
                z.Write(sql, 0, sql.Length);
            }
            return file;
        }

        [Fact]
        public void SqlScriptIsPendingUntilRecorded()
        {
            h.CheckSqlFiles();
            Assert.True(h.NotImplementedSql("001.sql"));
            h.Query("INSERT INTO sql_files VALUES('001.sql')");
            // A recorded name counts only after CheckSqlFiles runs again, so the first call must
            // also leave a sql_files table for the insert to use.
            h.CheckSqlFiles();
            Assert.False(h.NotImplementedSql("001.sql"));
            Assert.True(h.NotImplementedSql("002.sql"));
        }

        [Fact]
        public void UnpacksWithNoPassword()
        {
            h.NoPassword = true;
            h.ExtractZip(Zip("001.sql", null), Path.Combine(dir, "out"));
            Assert.StartsWith("CREATE TABLE Notes", File.ReadAllText(Path.Combine(dir, "out", "001.sql")));
        }

        [Fact]
        public void UnpacksIntoSubfolder()
        {
            h.NoPassword = true;
            h.ExtractZip(Zip("pda/DayTasks.xsl", null), Path.Combine(dir, "out"));
            Assert.True(File.Exists(Path.Combine(dir, "out", "pda", "DayTasks.xsl")));
        }

        [Fact]
        public void RefusesEntryOutsideOutputFolder()
        {
            h.NoPassword = true;
            // The entry would resolve to dir itself, one level above out.
            Assert.Throws<IOException>(() => h.ExtractZip(Zip("../evil.sql", null), Path.Combine(dir, "out")));
            Assert.False(File.Exists(Path.Combine(dir, "evil.sql")));
        }

        [Fact]
        public void EncryptedUpdateNotUnpackedWithoutLicenceKey()
        {
            // The table stays empty, so there is no licence key to open the archive with.
            h.Query("CREATE TABLE Updates(ProductName varchar(50), LicenceKey varchar(50))");
            string zip = Zip("001.sql", "ABCD-EFGH-1234");
            Assert.ThrowsAny<Exception>(() => h.ExtractZip(zip, Path.Combine(dir, "out")));
            // The entry's file is created before its first read fails: it stays empty.
            Assert.Equal(0, new FileInfo(Path.Combine(dir, "out", "001.sql")).Length);
        }
    }
}
