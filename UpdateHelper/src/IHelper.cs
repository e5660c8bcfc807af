namespace PossibleUpdate
{
    /// <summary>
    /// What the updater asks of the helper it loads: connect to the program's database, unpack the
    /// update archive and run the update's SQL scripts once each.
    /// </summary>
    public interface IHelper
    {
        /// <summary>True unpacks without the licence key as the archive password.</summary>
        bool NoPassword { get; set; }
        /// <summary>Files the updater must not overwrite while the helper is loaded.</summary>
        string[] Protected { get; }
        bool Contains(string value);
        void Connect(string connectionstring);
        void ExtractZip(string filename, string outputDir);
        void Query(string query);
        /// <summary>True when the script is not yet recorded in sql_files.</summary>
        bool NotImplementedSql(string filename);
        /// <summary>Creates the sql_files table when missing.</summary>
        void CheckSqlFiles();
        void Close();
    }
}
