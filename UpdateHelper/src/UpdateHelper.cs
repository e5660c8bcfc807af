/*
 * Unpacks ZIP archives into a directory, tracks SQL file names in a sql_files table of a SQLite
 * database and keeps a list of protected file names. One static SQLite connection is shared by
 * every instance. Connect must run before Query, CheckSqlFiles or NotImplementedSql, and before
 * ExtractZip unless NoPassword is set. The archive password is read from the Updates table. As a
 * MarshalByRefObject, an instance can be called through a proxy from another application domain.
 */
using System;
using System.IO;
using Finisar.SQLite;
using ICSharpCode.SharpZipLib.Zip;
using PossibleUpdate;

namespace UpdateHelper
{
public class UpdateHelper : MarshalByRefObject, IHelper, IDisposable
{
/// <summary>
/// Static, so all instances share this connection, and Close on any one of them closes it for the
/// rest.
/// </summary>
static SQLiteConnection conn;
static bool Connected;
private string[] protectedFiles;

private bool _nopassword;
public bool NoPassword
{
get { return _nopassword; }
set { _nopassword = value; }
}

public string[] Protected
{
    get { return protectedFiles;   }
}

	public UpdateHelper()
	{	protectedFiles = new string [] 
		{ 	"ICSharpCode.SharpZipLib.dll", "SQLite.NET.dll","sqlite3.dll",
			"UpdateHelper.dll","WeldeLio.XmlSerializers.dll" 
		};
	}
	
	/// <summary>
	/// Exact, case-sensitive comparison, so "updatehelper.dll" does not match.
	/// </summary>
	public bool Contains(string value)
	{
		foreach(string it in protectedFiles)
		  if(it == value) return true;
		return false;
	}
	
	public void Connect(string connectionstring)
	{
		if(!Connected)
		{
			conn = new SQLiteConnection(connectionstring);
			conn.Open();
		}
	}
	
	public void ExtractZip(string filename,string outputDir)
	{
          using (ZipInputStream s = new ZipInputStream(File.OpenRead(filename)))
          {

			// GetLicenceKey throws if Connect has not been called.
			if(NoPassword == false) s.Password = GetLicenceKey();
			
			// The trailing separator keeps the prefix check below from accepting sibling folders.
			// With C:\out, entry ..\x.txt resolves to C:\x.txt and throws, and C:\out2\a cannot
			// pass as lying under C:\out\.
			if(! outputDir.EndsWith(@"\")) outputDir += @"\";
			string baseDir = Path.GetFullPath(outputDir);
			ZipEntry theEntry;
            while ((theEntry = s.GetNextEntry()) != null)
            {
				string targetPath = Path.GetFullPath(outputDir + theEntry.Name);
				if(!targetPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
					throw new IOException("Archive entry is outside the output directory: " + theEntry.Name);
				if(theEntry.IsDirectory) { Directory.CreateDirectory(targetPath); continue; }
				Directory.CreateDirectory(Path.GetDirectoryName(targetPath));
				FileStream streamWriter = File.Create(targetPath)
				;
                int size = 2048;
                byte[] data = new byte[2048];
                int w=0;
                while (true)
                {
                    // Read returns 0 at the end of the current entry, which ends the copy for that
                    // file.
                    size = s.Read(data, 0, data.Length);
                    if (size > 0)
                    { streamWriter.Write(data, 0, size);
                    	w += size;
                    }
                    else     break;
                }
                streamWriter.Close();
            }
            s.Close();
        }
    }
	public void Query(string query)
	{
		if(conn == null) throw new Exception("Isn't connected to database!");
		// Execution errors are written to the console and swallowed; only a missing connection is
		// thrown to the caller.
		try
		{
			SQLiteCommand comm = conn.CreateCommand();
	        comm.CommandText = query;
	        comm.ExecuteNonQuery();
        } catch (Exception e) { Console.WriteLine(e.ToString()); }
	}

	public bool NotImplementedSql(string filename)
	{
        SQLiteCommand comm = conn.CreateCommand();
        // Doubling quotes keeps the name inside the double-quoted literal, so a"b becomes a""b. A
        // null name is searched as an empty one.
        comm.CommandText = string.Format(@"SELECT filename FROM sql_files WHERE filename = ""{0}"";", (filename ?? "").Replace("\"", "\"\""));
        string x = null;
        x = (string)comm.ExecuteScalar();
        // True means the name is not yet listed in sql_files.
        if(x == null || x != filename) return true;
        return false;
	}

	/// <summary>
	/// Creates sql_files when sqlite_master has no entry of that name. NotImplementedSql reads this
	/// table, so this must run first.
	/// </summary>
	public void CheckSqlFiles()
	{
        SQLiteCommand query = conn.CreateCommand();
        query.CommandText = @"SELECT name FROM sqlite_master WHERE name = ""sql_files""";
        string x = null;
        x = (string)query.ExecuteScalar();
        if(x == null || x != "sql_files") 
        {
	        SQLiteCommand createtable = conn.CreateCommand();
	        createtable.CommandText = 
	        	@"CREATE TABLE ""sql_files"" (filename varchar(100) NOT NULL PRIMARY KEY);";
	        createtable.ExecuteNonQuery();
        }
        
	}
	
	private string GetLicenceKey()
	{
		if(conn == null)throw new Exception("Isn't connected to database!");
		SQLiteCommand get = conn.CreateCommand();
		get.CommandText = "SELECT LicenceKey FROM Updates WHERE ProductName = 'AgentUbezpieczeniowy'"; 
		object x = get.ExecuteScalar();
		// With no matching row, the password is an empty string.
		if(x != null) return x.ToString();
		return "";
	}

	public void Close()
	{
		if(conn != null) 
		{
			conn.Close();
		}
	}
	
      public void Dispose()
        {
            this.Close();
        }
}
}
