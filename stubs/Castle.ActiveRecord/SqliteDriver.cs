// Part of the Castle.ActiveRecord replacement: the NHibernate 1.2 driver name "NHibernate.Driver.SQLiteDriver"
// is mapped onto this NHibernate 5 driver over Debian's Mono.Data.Sqlite (NHibernate 5's own SQLiteDriver
// binds System.Data.SQLite). Dates go to the database as ISO text 'yyyy-MM-dd HH:mm:ss', as the product's
// SUBSTR/strftime queries expect.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;
using NHibernate.Driver;
using NHibernate.Engine;

namespace Castle.ActiveRecord.Framework.Config
{
    public class MonoSqliteDriver : DriverBase
    {
        public override DbConnection CreateConnection() { return new SqliteConnection(); }
        public override DbCommand CreateCommand() { return new SqliteCommand(); }
        public override bool UseNamedPrefixInSql { get { return true; } }
        public override bool UseNamedPrefixInParameter { get { return true; } }
        public override string NamedPrefix { get { return "@"; } }
        public override bool SupportsMultipleOpenReaders { get { return false; } }
        public override bool SupportsMultipleQueries { get { return true; } }
        public override bool SupportsNullEnlistment { get { return false; } }
        public override bool HasDelayedDistributedTransactionCompletion { get { return true; } }
        public override IResultSetsCommand GetResultSetsCommand(ISessionImplementor session) { return new BasicResultSetsCommand(session); }

        public override void AdjustCommand(DbCommand command)
        {
            foreach (DbParameter p in command.Parameters)
            {
                if (p.Value is DateTime)
                {
                    p.Value = ((DateTime)p.Value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    p.DbType = DbType.String;
                }
                else if (p.Value is string)
                    p.DbType = DbType.String;
            }
            base.AdjustCommand(command);
        }
    }
}
