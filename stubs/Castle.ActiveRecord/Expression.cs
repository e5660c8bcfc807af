// A small replacement for the NHibernate 1.2 criteria names the product uses (namespace NHibernate.Expression,
// renamed NHibernate.Criterion in NHibernate 2.0): each builds the NHibernate 5 criterion it names.
using System.Collections;
using NC = NHibernate.Criterion;

namespace NHibernate.Expression
{
    public interface ICriterion
    {
        NC.ICriterion Criterion { get; }
    }

    public class SimpleCriterion : ICriterion
    {
        public SimpleCriterion(NC.ICriterion criterion) { Criterion = criterion; }
        public NC.ICriterion Criterion { get; private set; }
    }

    public class OrExpression : SimpleCriterion
    {
        public OrExpression(ICriterion lhs, ICriterion rhs) : base(NC.Restrictions.Or(lhs.Criterion, rhs.Criterion)) { }
    }

    /// <summary>
    /// Only Exact and Anywhere exist in this stub; NHibernate's MatchMode also has Start and End.
    /// </summary>
    public sealed class MatchMode
    {
        internal readonly NC.MatchMode Mode;
        private MatchMode(NC.MatchMode mode) { Mode = mode; }
        public static readonly MatchMode Exact = new MatchMode(NC.MatchMode.Exact);
        public static readonly MatchMode Anywhere = new MatchMode(NC.MatchMode.Anywhere);
    }

    public class Order
    {
        internal readonly NC.Order Inner;
        public Order(string propertyName, bool ascending) { Inner = new NC.Order(propertyName, ascending); }
        public static Order Asc(string propertyName) { return new Order(propertyName, true); }
        public static Order Desc(string propertyName) { return new Order(propertyName, false); }
    }

    /// <summary>
    /// Only some of NHibernate 1.2's Expression factory methods are here; Gt, Lt, Sql and others
    /// are absent.
    /// </summary>
    public sealed class Expression
    {
        private Expression() { }
        private static ICriterion W(NC.ICriterion c) { return new SimpleCriterion(c); }

        public static ICriterion Eq(string propertyName, object value) { return W(NC.Restrictions.Eq(propertyName, value)); }
        public static ICriterion Like(string propertyName, object value) { return W(NC.Restrictions.Like(propertyName, value)); }
        public static ICriterion Like(string propertyName, string value, MatchMode matchMode) { return W(NC.Restrictions.Like(propertyName, value, matchMode.Mode)); }
        public static ICriterion InsensitiveLike(string propertyName, object value) { return W(NC.Restrictions.InsensitiveLike(propertyName, value)); }
        public static ICriterion InsensitiveLike(string propertyName, string value, MatchMode matchMode) { return W(NC.Restrictions.InsensitiveLike(propertyName, value, matchMode.Mode)); }
        public static ICriterion Between(string propertyName, object lo, object hi) { return W(NC.Restrictions.Between(propertyName, lo, hi)); }
        public static ICriterion Ge(string propertyName, object value) { return W(NC.Restrictions.Ge(propertyName, value)); }
        public static ICriterion Le(string propertyName, object value) { return W(NC.Restrictions.Le(propertyName, value)); }
        public static ICriterion In(string propertyName, object[] values) { return W(NC.Restrictions.In(propertyName, values)); }
        public static ICriterion In(string propertyName, ICollection values) { return W(NC.Restrictions.In(propertyName, values)); }
        public static ICriterion IsNull(string propertyName) { return W(NC.Restrictions.IsNull(propertyName)); }
        public static ICriterion IsNotNull(string propertyName) { return W(NC.Restrictions.IsNotNull(propertyName)); }
        public static ICriterion And(ICriterion lhs, ICriterion rhs) { return W(NC.Restrictions.And(lhs.Criterion, rhs.Criterion)); }
        public static ICriterion Or(ICriterion lhs, ICriterion rhs) { return new OrExpression(lhs, rhs); }
        public static ICriterion Not(ICriterion expression) { return W(NC.Restrictions.Not(expression.Criterion)); }
        public static ICriterion AllEq(IDictionary propertyNameValues) { return W(NC.Restrictions.AllEq(propertyNameValues)); }
    }
}
