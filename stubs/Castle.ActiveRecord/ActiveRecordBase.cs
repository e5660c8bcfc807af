// A small replacement for Castle ActiveRecord 1.0's ActiveRecordBase: the static finders and the instance
// Save/Create/Update/Delete the product calls, each run in one short NHibernate 5 session of its own (or in the
// open TransactionScope's).
using System;
using System.Collections;
using NHibernate;
using NHibernate.Criterion;
using ICriterion = NHibernate.Expression.ICriterion;
using Order = NHibernate.Expression.Order;

namespace Castle.ActiveRecord
{
    public interface IActiveRecordQuery
    {
        object Execute(ISession session);
    }

    /// <summary>
    /// Only part of Castle ActiveRecord's ActiveRecordBase is here; members such as Count, Exists,
    /// Refresh and SaveAndFlush are absent.
    /// </summary>
    [Serializable]
    public abstract class ActiveRecordBase
    {
        /// <summary>Runs before the row is deleted, with the row's values by property name (the key too).
        /// Throwing stops the delete.</summary>
        protected internal virtual void BeforeDelete(IDictionary adapter) { }

        internal static T Run<T>(Func<ISession, T> work)
        {
            if (TransactionScope.Current != null)
            {
                T scoped = work(TransactionScope.Current);
                // Inside a scope this stub flushes after every call, whereas Castle ActiveRecord
                // leaves the flush to the end of the scope or to the ...AndFlush methods.
                TransactionScope.Current.Flush();
                return scoped;
            }
            using (ISession session = ActiveRecordStarter.OpenSession())
            {
                T result = work(session);
                session.Flush();
                return result;
            }
        }

        private static Array ToArray(Type type, IList list)
        {
            Array result = Array.CreateInstance(type, list.Count);
            list.CopyTo(result, 0);
            return result;
        }

        private static ICriteria Criteria(ISession session, Type type, Order[] orders, ICriterion[] criteria)
        {
            ICriteria c = session.CreateCriteria(type);
            if (criteria != null) foreach (ICriterion x in criteria) c.Add(x.Criterion);
            if (orders != null) foreach (Order o in orders) c.AddOrder(o.Inner);
            return c;
        }

        protected internal static Array FindAll(Type targetType)
        {
            return FindAll(targetType, (Order[])null, (ICriterion[])null);
        }

        protected internal static Array FindAll(Type targetType, params ICriterion[] criteria)
        {
            return FindAll(targetType, null, criteria);
        }

        protected internal static Array FindAll(Type targetType, Order[] orders, params ICriterion[] criteria)
        {
            return Run(s => ToArray(targetType, Criteria(s, targetType, orders, criteria).List()));
        }

        protected internal static Array FindAllByProperty(Type targetType, string property, object value)
        {
            return FindAll(targetType, (Order[])null, value == null ? NHibernate.Expression.Expression.IsNull(property) : NHibernate.Expression.Expression.Eq(property, value));
        }

        protected internal static Array FindAllByProperty(Type targetType, string orderByColumn, string property, object value)
        {
            return FindAll(targetType, new Order[] { Order.Asc(orderByColumn) },
                value == null ? NHibernate.Expression.Expression.IsNull(property) : NHibernate.Expression.Expression.Eq(property, value));
        }

        protected internal static Array SlicedFindAll(Type targetType, int firstResult, int maxResults, params ICriterion[] criteria)
        {
            return Run(s => ToArray(targetType, Criteria(s, targetType, null, criteria).SetFirstResult(firstResult).SetMaxResults(maxResults).List()));
        }

        protected internal static object FindByPrimaryKey(Type targetType, object id)
        {
            return FindByPrimaryKey(targetType, id, true);
        }

        protected internal static object FindByPrimaryKey(Type targetType, object id, bool throwOnNotFound)
        {
            object result = Run(s => s.Get(targetType, id));
            if (result == null && throwOnNotFound)
                throw new NotFoundException(String.Format("Could not find {0} with id {1}", targetType.Name, id));
            return result;
        }

        protected internal static object FindFirst(Type targetType, params ICriterion[] criteria)
        {
            Array result = SlicedFindAll(targetType, 0, 1, criteria);
            return result.Length == 0 ? null : result.GetValue(0);
        }

        protected internal static object FindOne(Type targetType, params ICriterion[] criteria)
        {
            Array result = SlicedFindAll(targetType, 0, 2, criteria);
            if (result.Length > 1)
                throw new ActiveRecordException("ActiveRecordBase.FindOne returned " + result.Length + " rows. Expecting one or none");
            return result.Length == 0 ? null : result.GetValue(0);
        }

        /// <summary>Deletes every row of the type, one entity at a time (BeforeDelete runs for each).</summary>
        protected internal static void DeleteAll(Type targetType)
        {
            Run(s => s.Delete("from " + targetType.FullName));
        }

        /// <summary>Deletes the rows of the type that match the HQL where-clause.</summary>
        protected internal static void DeleteAll(Type targetType, string where)
        {
            Run(s => s.Delete("from " + targetType.FullName + " where " + where));
        }

        protected internal static void Delete(object instance)
        {
            Run(s => { s.Delete(instance); return 0; });
        }

        public static object ExecuteQuery(IActiveRecordQuery query)
        {
            return Run(s => query.Execute(s));
        }

        /// <summary>Inserts the row when the key still has its unsaved value, otherwise updates it.</summary>
        public virtual void Save()
        {
            Run(s => { s.SaveOrUpdate(this); return 0; });
        }

        public virtual void Create()
        {
            Run(s => s.Save(this));
        }

        public virtual void Update()
        {
            Run(s => { s.Update(this); return 0; });
        }

        public virtual void Delete()
        {
            Run(s => { s.Delete(this); return 0; });
        }
    }
}
