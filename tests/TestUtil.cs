using System;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace WeldeLio.Tests
{
    /// <summary>Helpers the tests share: a form's private field, a private handler, the main window's licence check.</summary>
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

        /// <summary>Lets the main window's background licence check end and its questions open (answered by the
        /// caller's timer) before the test acts; a button of a window under a message box does not click.</summary>
        public static void AwaitLicenceCheck(WeldeLioMain main)
        {
            BackgroundWorker worker = Get<BackgroundWorker>(main, "worker");
            for (int i = 0; i < 400 && worker.IsBusy; i++) { Application.DoEvents(); Thread.Sleep(50); }
            for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(50); }
        }

        /// <summary>Calls o's method with args; with none, as an event handler (null, EventArgs.Empty).</summary>
        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
        }
    }
}
