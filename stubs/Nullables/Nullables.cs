// A small replacement for the Nullables library (Nullables.dll), which can't be had: the two value types the
// product uses, with the members and conversions its code calls.
using System;
using System.Globalization;

namespace Nullables
{
    [Serializable]
    public struct NullableDateTime : IComparable
    {
        private readonly DateTime value;
        private readonly bool hasValue;

        public static readonly NullableDateTime Default = new NullableDateTime();

        public NullableDateTime(DateTime value) { this.value = value; hasValue = true; }

        public bool HasValue { get { return hasValue; } }

        public DateTime Value
        {
            get
            {
                if (!hasValue) throw new InvalidOperationException("Nullable type must have a value.");
                return value;
            }
        }

        public static implicit operator NullableDateTime(DateTime value) { return new NullableDateTime(value); }
        public static implicit operator NullableDateTime(DBNull value) { return Default; }
        public static explicit operator DateTime(NullableDateTime value) { return value.Value; }

        public static bool operator ==(NullableDateTime x, NullableDateTime y) { return x.Equals(y); }
        public static bool operator !=(NullableDateTime x, NullableDateTime y) { return !x.Equals(y); }

        public override bool Equals(object obj)
        {
            if (obj is DBNull || obj == null) return !hasValue;
            if (obj is DateTime) return hasValue && value == (DateTime)obj;
            if (!(obj is NullableDateTime)) return false;
            NullableDateTime o = (NullableDateTime)obj;
            return hasValue == o.hasValue && (!hasValue || value == o.value);
        }

        public override int GetHashCode() { return hasValue ? value.GetHashCode() : 0; }

        public override string ToString() { return hasValue ? value.ToString() : string.Empty; }

        public int CompareTo(object obj)
        {
            if (obj is DateTime) obj = new NullableDateTime((DateTime)obj);
            if (!(obj is NullableDateTime))
                throw new ArgumentException("NullableDateTime can only compare to another NullableDateTime or a System.DateTime");
            NullableDateTime o = (NullableDateTime)obj;
            if (hasValue != o.hasValue) return hasValue ? 1 : -1;
            return hasValue ? value.CompareTo(o.value) : 0;
        }

        /// <summary>An empty text gives no value; otherwise the text is read as a date.</summary>
        public static NullableDateTime Parse(string s)
        {
            if (s == null || s.Trim().Length == 0) return Default;
            try { return new NullableDateTime(DateTime.Parse(s)); }
            catch (Exception ex) { throw new FormatException("Error parsing '" + s + "' to NullableDateTime.", ex); }
        }
    }

    [Serializable]
    public struct NullableInt32 : IComparable
    {
        private readonly int value;
        private readonly bool hasValue;

        public static readonly NullableInt32 Default = new NullableInt32();

        public NullableInt32(int value) { this.value = value; hasValue = true; }

        public bool HasValue { get { return hasValue; } }

        public int Value
        {
            get
            {
                if (!hasValue) throw new InvalidOperationException("Nullable type must have a value.");
                return value;
            }
        }

        public static implicit operator NullableInt32(int value) { return new NullableInt32(value); }
        public static implicit operator NullableInt32(DBNull value) { return Default; }
        public static explicit operator int(NullableInt32 value) { return value.Value; }

        public static bool operator ==(NullableInt32 x, NullableInt32 y) { return x.Equals(y); }
        public static bool operator !=(NullableInt32 x, NullableInt32 y) { return !x.Equals(y); }

        public override bool Equals(object obj)
        {
            if (obj is DBNull || obj == null) return !hasValue;
            if (obj is int) return hasValue && value == (int)obj;
            if (!(obj is NullableInt32)) return false;
            NullableInt32 o = (NullableInt32)obj;
            return hasValue == o.hasValue && (!hasValue || value == o.value);
        }

        public override int GetHashCode() { return hasValue ? value : 0; }

        public override string ToString() { return hasValue ? value.ToString() : string.Empty; }

        public int CompareTo(object obj)
        {
            if (obj is int) obj = new NullableInt32((int)obj);
            if (!(obj is NullableInt32))
                throw new ArgumentException("NullableInt32 can only compare to another NullableInt32 or a System.Int32");
            NullableInt32 o = (NullableInt32)obj;
            if (hasValue != o.hasValue) return hasValue ? 1 : -1;
            return hasValue ? value.CompareTo(o.value) : 0;
        }
    }
}
