// A small replacement for Castle ActiveRecord's queries (namespace Castle.ActiveRecord.Queries): HQL run as
// NHibernate 5 HQL, the arguments bound to the positional '?' parameters in order.
using System;
using System.Collections;
using NHibernate;

namespace Castle.ActiveRecord.Queries
{
    public abstract class HqlBasedQuery : IActiveRecordQuery
    {
        protected readonly Type returnType;
        protected readonly string hql;
        protected readonly object[] args;

        protected HqlBasedQuery(Type returnType, string hql, object[] args)
        {
            this.returnType = returnType; this.hql = hql; this.args = args;
        }

        protected IQuery CreateQuery(ISession session)
        {
            IQuery q = session.CreateQuery(hql);
            if (args != null)
                for (int i = 0; i < args.Length; i++) q.SetParameter(i, args[i]);
            return q;
        }

        public abstract object Execute(ISession session);
    }

    /// <summary>Returns the rows as a typed array of the return type.</summary>
    public class SimpleQuery : HqlBasedQuery
    {
        public SimpleQuery(Type returnType, string hql, params object[] positionalParameters) : base(returnType, hql, positionalParameters) { }

        public override object Execute(ISession session)
        {
            IList list = CreateQuery(session).List();
            Array result = Array.CreateInstance(returnType, list.Count);
            list.CopyTo(result, 0);
            return result;
        }
    }

    /// <summary>Returns the single value; a count comes back as Int32, as under NHibernate 1.2.</summary>
    public class ScalarQuery : HqlBasedQuery
    {
        public ScalarQuery(Type targetType, string hql, params object[] positionalParameters) : base(targetType, hql, positionalParameters) { }

        public override object Execute(ISession session)
        {
            object result = CreateQuery(session).UniqueResult();
            return result is long ? (object)Convert.ToInt32(result) : result;
        }
    }
}
