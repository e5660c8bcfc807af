// A small replacement for Finisar.SQLite (SQLite.NET), which can't be had: only the members the
// product calls (WeldeLio.Data Data.cs, UpdateHelper UpdateHelper.cs), each handing the work to Mono.Data.Sqlite.
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace Finisar.SQLite
{
    public class SQLiteConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        private string connectionString;

        public SQLiteConnection() { }
        public SQLiteConnection(string connectionString) { ConnectionString = connectionString; }

        /// <summary>Finisar form "Data Source=file;Version=3;..."; a Windows path in Data Source is
        /// read with this machine's separator.</summary>
        public string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                DbConnectionStringBuilder b = new DbConnectionStringBuilder();
                b.ConnectionString = value;
                object file;
                if (Path.DirectorySeparatorChar == '/' && b.TryGetValue("Data Source", out file))
                    b["Data Source"] = file.ToString().Replace('\\', '/');
                Inner.ConnectionString = b.ConnectionString;
            }
        }

        public void Open() { Inner.Open(); }
        public void Close() { Inner.Close(); }
        public SQLiteCommand CreateCommand() { return new SQLiteCommand(Inner.CreateCommand()); }
    }

    public class SQLiteCommand
    {
        private readonly SqliteCommand inner;
        internal SQLiteCommand(SqliteCommand inner) { this.inner = inner; }

        public string CommandText { get { return inner.CommandText; } set { inner.CommandText = value; } }
        public CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public int ExecuteNonQuery() { return inner.ExecuteNonQuery(); }
        /// <summary>First column of the first row; null when there is no row.</summary>
        public object ExecuteScalar() { return inner.ExecuteScalar(); }
    }

    public class SQLiteDataAdapter
    {
        private readonly SqliteDataAdapter inner;
        public SQLiteDataAdapter(string commandText, SQLiteConnection connection)
        {
            inner = new SqliteDataAdapter(commandText, connection.Inner);
        }
        public int Fill(DataTable dataTable) { return inner.Fill(dataTable); }
    }
}
