/*
 * Sets up the ORM against a SQLite database, either from a database path with settings built in
 * code or from an XML configuration file, and registers the fixed list of record types from
 * prepareTypes. The static helpers ExecuteSQL, ExecuteScalarSQL and GetData run hand-written SQL
 * over one connection opened on first use. The record classes' Delete overrides pair
 * ExecuteScalarSQL with DeleteMessage to refuse removing rows still referenced elsewhere. The
 * constructor has to run before any helper, because the helpers build their connection from the
 * path it stores.
 */
using System;
using Castle.ActiveRecord.Framework.Config;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Framework;
using System.Data;
using Finisar.SQLite;
using System.Windows.Forms;

namespace WeldeLio.Data
{
    /// <summary>
    /// Starts ActiveRecord and keeps one shared raw SQLite connection for hand-written queries.
    /// Both use the database passed to the constructor, or the one its XML configuration names.
    /// </summary>
    public class Data
    {

        /// <summary>
        /// Static, so the last constructor call sets it, but it only matters until the shared
        /// connection is first opened.
        /// </summary>
        static private string dbFile;
        /// <summary>
        /// Assigned only on the in-place branch; the XML branch leaves it untouched.
        /// </summary>
        static private InPlaceConfigurationSource Config;

        public Data(string filename)
        {
            // Checked for both branches, so a missing XML file also fails here, before
            // ActiveRecord is touched.
            if (!System.IO.File.Exists(filename))
                throw new System.IO.FileNotFoundException(String.Format("No database or configuration file '{0}' not found!", filename));

            // InitSQLiteDB builds its connection string from this path.
            dbFile = filename;

            // A name ending in "xml" (case-sensitive) takes the whole configuration from that
            // file, and the raw connection opens the database its connection string names. The
            // return then skips the in-place settings and the log4net setup.
            if (filename.EndsWith("xml"))
            {
                XmlConfigurationSource source = new XmlConfigurationSource(filename);
                System.Data.Common.DbConnectionStringBuilder connection = new System.Data.Common.DbConnectionStringBuilder();
                // The builder splits the string into keys; its indexer below throws if the string
                // has no Data Source key.
                connection.ConnectionString = (string)source.GetConfiguration(typeof(ActiveRecordBase))["hibernate.connection.connection_string"];
                dbFile = (string)connection["Data Source"];
                ActiveRecordStarter.Initialize(source, prepareTypes());
                return;
            }

            Config = new InPlaceConfigurationSource();
            System.Collections.Hashtable properties = new System.Collections.Hashtable();
            properties.Add("hibernate.connection.driver_class", "NHibernate.Driver.SQLiteDriver");
            properties.Add("hibernate.dialect", "NHibernate.Dialect.SQLiteDialect");
            properties.Add("hibernate.connection.provider", "NHibernate.Connection.DriverConnectionProvider");
            // For filename "crm.db" this gives "Data Source=crm.db;Version=3", the same string
            // InitSQLiteDB builds, so the ORM and the raw connection reach one file.
            properties.Add("hibernate.connection.connection_string", "Data Source=" + filename + ";Version=3");
            // Query text true and false are substituted with 1 and 0.
            properties.Add("hibernate.query.substitutions", "true=1;false=0");

            Config.Add(typeof(ActiveRecordBase), properties);
            ActiveRecordStarter.Initialize(Config,
                prepareTypes());

            // The path is relative to the current working directory.
            if (System.IO.File.Exists("debug.xml")) log4net.Config.XmlConfigurator.Configure(new System.IO.FileInfo("debug.xml"));
        }

         /// <summary>
         /// Each type ActiveRecord should map must appear here or be registered later through
         /// AddType; both constructor branches pass this same list to Initialize.
         /// </summary>
         private Type[] prepareTypes()
        {
            Type[] TypesToLoad = new Type[]{
						typeof(Settings),
						typeof(Categories),
                        typeof(Customer),
                        typeof(Address),
                        typeof(Policy),
                        typeof(Contract),
						typeof(CollectionType),
                        typeof(PayType),
                        typeof(OfeCompany),
                        typeof(Credit),
                        typeof(InvestmentFund),
                        typeof(Company),
                        typeof(Calendar),
                        typeof(Files),
                        typeof(Insurance),
                        typeof(InsuranceOther),
                        typeof(Users),
                        typeof(Relationship),
                        typeof(CustomerList),
                        typeof(Occupation),
                        typeof(PolicyYears),
                        typeof(CalendarEventType),
                        typeof(ContractDictionary),
                        typeof(WeldeLio.Data.Mail),
                        typeof(MailRecipient),
                        typeof(DependencyType),
                        typeof(AddressType),
                        typeof(Telephone),
                        typeof(ContractList),
                        typeof(Updates),
                        typeof(Uposazeni),
                        typeof(Plugins),
                        typeof(PolicyType),
                        typeof(PolicyStatus),
                        typeof(Tips),
                        typeof(Links),
                        typeof(Funds),
                        typeof(PolicyFunds),
                        typeof(Currencies),
                        typeof(NamesDays),
                        typeof(DrivingInsurance),
                        typeof(CarName),
                        typeof(CarType),
                        typeof(InsuranceType),
                        typeof(FortuneInsurance),
                        typeof(Checks),
                        typeof(CheckInstallments), 
                        typeof(MailAttachment),
                        typeof(CarModel),
                        typeof(InsuranceCompany),
                        typeof(DrivingPolicyType),
                        typeof(PostCity),
                        typeof(OfeCompanyName),
                        typeof(InsuranceComp)
						};
            return TypesToLoad;
        }


        private static void InitSQLiteDB()
        {
            // Opens the connection once and nothing here closes it; a later change to dbFile does
            // not reopen it.
            if (sqliteconn == null)
            {
                sqliteconn = new SQLiteConnection();
                sqliteconn.ConnectionString = "Data Source=" + dbFile + ";Version=3";
                sqliteconn.Open();
            }
        }

        /// <summary>
        /// The one raw connection shared by every helper, created lazily by InitSQLiteDB.
        /// </summary>
        static private SQLiteConnection sqliteconn;

        /// <summary>
        /// Wykonaj wyra	enie SQL
        /// </summary>
        /// <param name="query">zapytanie SQL</param>
        /// <returns>iloŒ   zmienionych rekord	w</returns>
        static public int ExecuteSQL(string query)
        {
            InitSQLiteDB();
            SQLiteCommand sql_cmd = sqliteconn.CreateCommand();
            sql_cmd.CommandText = query;
            sql_cmd.CommandType = CommandType.Text;
            // Returns the number of rows the statement changed.
            return sql_cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Wykonaj wyra	enie SQL
        /// </summary>
        /// <param name="query">zapytanie SQL</param>
        /// <returns>pierwsza kolumna pierwszego wiersza wyniku</returns>
        static public object ExecuteScalarSQL(string query)
        {
            InitSQLiteDB();
            SQLiteCommand sql_cmd = sqliteconn.CreateCommand();
            sql_cmd.CommandText = query;
            sql_cmd.CommandType = CommandType.Text;
            // Returns the first column of the first row, or null when the query yields no row,
            // which is what the Delete overrides test.
            return sql_cmd.ExecuteScalar();
        }

        static public DataTable GetData(string query)
        {
            InitSQLiteDB();
            DataTable returnTable = new DataTable();
            // The adapter runs the query on the shared connection, and Fill copies all rows into a
            // new table, so the result stays usable after the call.
            SQLiteDataAdapter sda = new SQLiteDataAdapter(query, sqliteconn);
            sda.Fill(returnTable);
            return returnTable;
        }

        static public void AddType(Type type)
        {
            // Adds a mapped type beyond the prepareTypes list to the running ActiveRecord setup.
            ActiveRecordStarter.RegisterType(type);
        }

        static public void DeleteMessage()
        {
            // Shows a modal error box saying the chosen item is in use and cannot be deleted; it
            // only informs and changes no data.
            MessageBox.Show("Wybrana pozycja jest używana w programie i nie może zostać usunięta!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

}
