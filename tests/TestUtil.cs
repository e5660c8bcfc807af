using System;
using System.Reflection;

namespace WeldeLio.Tests
{
    /// <summary>Reflection helpers the tests share: a form's private field, a private handler.</summary>
    static class TestUtil
    {
        /// <summary>The field of o (private too, looked up from its own class through its base classes).</summary>
        public static T Get<T>(object o, string field)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(field);
        }

        public static object Get(object o, string field) { return Get<object>(o, field); }

        /// <summary>Calls o's method with args; with none, as an event handler (null, EventArgs.Empty).</summary>
        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
        }
    }
}
