// A small replacement for Castle ActiveRecord 1.0 (Castle.ActiveRecord.dll), which can't be had: the mapping
// attributes the product's classes carry. ActiveRecordStarter turns them into NHibernate 5 mappings.
using System;

namespace Castle.ActiveRecord
{
    public enum PrimaryKeyType { Identity, Sequence, Native, Assigned, Custom }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ActiveRecordAttribute : Attribute
    {
        public ActiveRecordAttribute(string table) { Table = table; }
        public string Table { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class PrimaryKeyAttribute : Attribute
    {
        public PrimaryKeyAttribute(PrimaryKeyType generator, string column) { Generator = generator; Column = column; }
        public PrimaryKeyType Generator { get; set; }
        public string Column { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class PropertyAttribute : Attribute
    {
        public PropertyAttribute(string column) { Column = column; }
        public string Column { get; set; }
        public bool NotNull { get; set; }
        public bool Unique { get; set; }
        public int Length { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class BelongsToAttribute : Attribute
    {
        public BelongsToAttribute(string column) { Column = column; Insert = true; Update = true; }
        public string Column { get; set; }
        public bool Insert { get; set; }
        public bool Update { get; set; }
    }

    /// <summary>Thrown when ActiveRecord is used wrongly or a row asked for by key is missing.</summary>
    public class ActiveRecordException : Exception
    {
        public ActiveRecordException(string message) : base(message) { }
    }

    public class NotFoundException : ActiveRecordException
    {
        public NotFoundException(string message) : base(message) { }
    }
}
