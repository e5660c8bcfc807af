// A small replacement for Nullables.NHibernate: the NHibernate 5 user types that store NullableDateTime and
// NullableInt32 (no value = NULL). As parameter values they also take a plain DateTime/int, or a text
// (e.g. a LIKE pattern compared with a date column).
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using NHibernate.Engine;
using NHibernate.SqlTypes;
using NHibernate.UserTypes;

namespace Nullables.NHibernate
{
    public abstract class NullableTypeBase : IUserType
    {
        public abstract SqlType[] SqlTypes { get; }
        /// <summary>Object, so that NHibernate's criteria take a plain DateTime/int value for these properties too.</summary>
        public Type ReturnedType { get { return typeof(object); } }
        protected abstract object FromDb(object value);
        protected abstract object ToDb(object value);

        public new bool Equals(object x, object y) { return object.Equals(x, y); }
        public int GetHashCode(object x) { return x == null ? 0 : x.GetHashCode(); }

        public object NullSafeGet(DbDataReader rs, string[] names, ISessionImplementor session, object owner)
        {
            return FromDb(rs[rs.GetOrdinal(names[0])]);
        }

        public void NullSafeSet(DbCommand cmd, object value, int index, ISessionImplementor session)
        {
            object v = value == null || value is DBNull ? null : ToDb(value);
            cmd.Parameters[index].Value = v ?? DBNull.Value;
        }

        public object DeepCopy(object value) { return value; }
        public bool IsMutable { get { return false; } }
        public object Replace(object original, object target, object owner) { return original; }
        public object Assemble(object cached, object owner) { return cached; }
        public object Disassemble(object value) { return value; }
    }

    public class NullableDateTimeType : NullableTypeBase
    {
        public override SqlType[] SqlTypes { get { return new SqlType[] { SqlTypeFactory.DateTime }; } }

        protected override object FromDb(object value)
        {
            if (value == null || value is DBNull) return NullableDateTime.Default;
            if (value is string) return new NullableDateTime(DateTime.Parse((string)value, CultureInfo.InvariantCulture));
            return new NullableDateTime(Convert.ToDateTime(value));
        }

        protected override object ToDb(object value)
        {
            if (value is NullableDateTime)
                return ((NullableDateTime)value).HasValue ? (object)((NullableDateTime)value).Value : null;
            return value;
        }
    }

    public class NullableInt32Type : NullableTypeBase
    {
        public override SqlType[] SqlTypes { get { return new SqlType[] { SqlTypeFactory.Int32 }; } }

        protected override object FromDb(object value)
        {
            if (value == null || value is DBNull) return NullableInt32.Default;
            return new NullableInt32(Convert.ToInt32(value));
        }

        protected override object ToDb(object value)
        {
            if (value is NullableInt32)
                return ((NullableInt32)value).HasValue ? (object)((NullableInt32)value).Value : null;
            return value;
        }
    }
}
