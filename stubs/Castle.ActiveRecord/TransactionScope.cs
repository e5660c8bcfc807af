// A small replacement for Castle ActiveRecord 1.0's TransactionScope: while it is open, every ActiveRecord call
// of this thread runs in its one NHibernate 5 session and transaction, which Dispose commits after VoteCommit
// and otherwise rolls back.
using System;
using NHibernate;

namespace Castle.ActiveRecord
{
    public enum OnDispose
    {
        Rollback
    }

    public class TransactionScope : IDisposable
    {
        [ThreadStatic] internal static ISession Current;
        private readonly ITransaction transaction;
        private bool commit;

        public TransactionScope(OnDispose onDispose)
        {
            Current = ActiveRecordStarter.OpenSession();
            transaction = Current.BeginTransaction();
        }

        public void VoteCommit() { commit = true; }

        public void Dispose()
        {
            ISession session = Current;
            Current = null;
            try
            {
                if (commit) transaction.Commit(); else transaction.Rollback();
            }
            finally
            {
                session.Dispose();
            }
        }
    }
}
