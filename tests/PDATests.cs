/*
 * Tests for the pocket viewer and the page generator behind it. The first test builds a data
 * folder of day pages and customer pages and opens the viewer's main window with its browser
 * engine swapped for a recording proxy. It then checks what the two combo boxes list and which
 * page each choice loads. The second runs the synchronization's private page generator and checks
 * that today's page gets the file name the viewer lists. Both touch WinForms windows and shared
 * folders, so the class runs in the non-parallel collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using Xunit;

using static WeldeLio.Tests.TestUtil;
namespace WeldeLio.Tests
{
    // windows and message boxes of Mono's WinForms: run alone, after the parallel tests
    [CollectionDefinition("WinForms", DisableParallelization = true)]
    public class WinFormsCollection { }

    [Collection("WinForms")]
    public class PDATests
    {
        // Mono's WebBrowser renders nothing here: its engine (an interface) is replaced by this recorder, which
        // keeps every call it gets, e.g. "Go /…/2026-12-14.htm" or "set_OuterHTML <html>…".
        class Recorder : RealProxy
        {
            /// <summary>
            /// Shared with every nested recorder made for interface return values, so calls on
            /// returned objects land in the same list.
            /// </summary>
            public List<string> Calls;
            public Recorder(Type t, List<string> calls) : base(t) { Calls = calls; }
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Type rt = ((MethodInfo)call.MethodBase).ReturnType;
                // Only calls with at least one argument are logged, as the method name and the
                // text of the first argument; calls without arguments, such as getters, leave no
                // entry.
                if (call.ArgCount > 0) Calls.Add(call.MethodName + " " + call.GetArg(0));
                // Interface results become new recorders so chained calls keep working and are
                // logged; value types get their default (0, false) and everything else, void
                // included, gets null.
                object ret = rt.IsInterface ? new Recorder(rt, Calls).GetTransparentProxy()
                    : rt.IsValueType && rt != typeof(void) ? Activator.CreateInstance(rt) : null;
                // The zero and the null say that no out arguments are returned.
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void ListsDaysAndCustomersAndShowsChosenPage()
        {
            string data = Path.Combine(WeldeLioPDA.Utils.ApplicationPath(), "data");
            Directory.CreateDirectory(data);
            string tomorrow = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd");
            // Today and tomorrow are written as yyyy-MM-dd pages, the two day entries the list
            // must show; customer pages are named first name, surname and number, and notatka.htm
            // fits neither pattern and is expected nowhere in the lists.
            File.WriteAllText(Path.Combine(data, DateTime.Today.ToString("yyyy-MM-dd") + ".htm"), "dzisiaj");
            File.WriteAllText(Path.Combine(data, tomorrow + ".htm"), "jutro");
            File.WriteAllText(Path.Combine(data, "Jan_Kowalski_80010112345.htm"), "Jan");
            // The second customer page carries a style block whose content the viewer must swap
            // for the text of Report.css, as the last assertion on calls checks.
            File.WriteAllText(Path.Combine(data, "Anna_Nowak_75020254321.htm"), "<style>style_data</style>Anna");
            File.WriteAllText(Path.Combine(data, "Report.css"), "h1 { color: navy; }");
            File.WriteAllText(Path.Combine(data, "notatka.htm"), "");
            // a day page with no such month is left out, not a failed start
            File.WriteAllText(Path.Combine(data, DateTime.Today.Year + "-13-01.htm"), "");

            var main = new WeldeLioPDA.Main();
            ComboBox cbGoto = Get<ComboBox>(main, "cbGoto"), cbClients = Get<ComboBox>(main, "cbClients");
            var calls = new List<string>();
            FieldInfo host = typeof(WebBrowserBase).GetField("webHost", BindingFlags.NonPublic | BindingFlags.Instance);
            // The private webHost field of WebBrowserBase is overwritten through reflection with a
            // proxy of the field's own type, so navigation and HTML writes reach the recorder.
            host.SetValue(Get<WebBrowser>(main, "webBrowser1"), new Recorder(host.FieldType, calls).GetTransparentProxy());
            var items = new List<string>();
            // This first snapshot is taken while the day list is shown and must give the two dates
            // as dd-MM-yyyy, in order.
            foreach (object o in cbClients.Items) items.Add(cbClients.GetItemText(o));

            // Index 1 in the day list is tomorrow, so the first Go call must end with tomorrow's
            // file name.
            cbClients.SelectedIndex = 1;
            Assert.EndsWith("/data/" + tomorrow + ".htm", calls.Find(c => c.StartsWith("Go ")));
            // The second cbGoto entry refills cbClients with the customers, listed surname first;
            // their texts are appended to the same snapshot list.
            cbGoto.SelectedIndex = 1;
            foreach (object o in cbClients.Items) items.Add(cbClients.GetItemText(o));
            // Index 1 among the customers is the page with the style block, and setting its HTML
            // is the last recorded call.
            cbClients.SelectedIndex = 1;
            Assert.Equal("set_OuterHTML <style>h1 { color: navy; }</style>Anna", calls[calls.Count - 1]);

            Assert.Equal(new[] { DateTime.Today.ToString("dd-MM-yyyy"), DateTime.Today.AddDays(1).ToString("dd-MM-yyyy"),
                                 "Kowalski Jan", "Nowak Anna" }, items);
            main.Dispose();
            Directory.Delete(data, true);
        }

        [Fact]
        public void SynchronizationNamesTheDayPagesAsTheViewerListsThem()
        {
            DataTestDb.Open();
            // the pages are made in pda\ under Application.StartupPath (in the test host, the host's folder)
            string pda = Path.Combine(Application.StartupPath, "pda"), today = Path.Combine(pda, DateTime.Today.ToString("yyyy-MM-dd") + ".htm");
            Directory.CreateDirectory(pda);
            // The XSL file the generator needs is copied from the test output's pda folder,
            // overwriting any older copy.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pda", "DayTasks.xsl"), Path.Combine(pda, "DayTasks.xsl"), true);
            // Deleting the page first means only a freshly generated file can make the check pass.
            File.Delete(today);
            // GenerateHtmlEvents is private, so it is invoked through reflection on a new
            // instance.
            typeof(SynchronizationPocketPC).GetMethod("GenerateHtmlEvents", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new SynchronizationPocketPC(), null);
            // The result is kept before the generated .htm and .xml files are cleared, so the
            // folder is cleaned even when the assertion then fails.
            bool named = File.Exists(today);
            foreach (string f in Directory.GetFiles(pda))
                if (f.EndsWith(".htm") || f.EndsWith(".xml")) File.Delete(f);
            Assert.True(named);
        }
    }
}
