/*
 * Tests of the plug-in manager windows, driven on the UI thread by a helper that answers each
 * dialog an action opens. One test installs, then disables, the first plug-in found in the plugins
 * folder. The other removes an installed plug-in and runs Restart.exe to carry out the queued file
 * deletion. Both read and write plug-in records in the test database opened by the constructor,
 * hence the Data collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WeldeLio.PossiblePlugin;
using Xunit;

namespace WeldeLio.Tests
{
    [Collection("Data")]
    public class PluginManagerTests
    {
        /// <summary>
        /// xUnit builds a new instance per test, so the database is opened before every test.
        /// </summary>
        public PluginManagerTests() { DataTestDb.Open(); }

        // Runs act while a timer hands each window it opens on this thread to the next handler.
        static void With(Action act, params Action<Form>[] handlers)
        {
            // Forms already open before act are never handed to a handler.
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int next = 0;
            // A WinForms timer ticks only while a message loop runs, so the handlers fire inside
            // the modal dialogs or message boxes that act opens.
            using (Timer t = new Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    // Forms owned by other threads or not yet visible are skipped; once in seen, a
                    // form never gets a second handler.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Visible && !seen.Contains(f)).ToArray())
                    {
                        seen.Add(f);
                        // Handlers go to windows in the order they appear; any window beyond the
                        // supplied handlers is just closed.
                        Action<Form> h = next < handlers.Length ? handlers[next++] : (x => x.Close());
                        // BeginInvoke defers the handler until the tick returns, so the form's own
                        // loop runs it.
                        f.BeginInvoke(new Action(() => h(f)));
                    }
                };
                t.Start();
                act();
            }
            // Fails when fewer windows appeared than handlers were given: two handlers but one
            // dialog leave next at 1.
            Assert.Equal(handlers.Length, next);
        }

        // 'Dodatki': the manager offers the install dialog for the plug-in new in plugins\, lists it, 'Wyłącz' disables it.
        [Fact]
        public void ManagerInstallsNewPluginAndDeactivatesIt()
        {
            // The program keeps its plug-in host in a static field of a type reached by name; the
            // host is filled from the test output's plugins folder only when it is empty.
            PlugHost host = (PlugHost)typeof(PlugHost).Assembly.GetType("WeldeLio.Program").GetField("PluginHost").GetValue(null);
            if (host.Plugins.Count == 0) host.Initialize(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins"), "aup");
            string guid = host.Plugins[0].Guid;
            // Any stored record of the plug-in is deleted so the manager treats it as new and
            // offers the install dialog.
            Data.Plugins old = Data.Plugins.Find(guid);
            if (old != null) old.Delete();

            Form main = new Form();
            // Creating the Plugins control must open the install dialog, which is answered by
            // clicking its install button.
            With(() => main.Controls.Add(new Plugins()), f => ((Button)f.Controls.Find("btInstall", true)[0]).PerformClick());
            main.Show();
            Assert.Equal((int)Status.Installed, Data.Plugins.Find(guid).PluginStatus);
            // The first entry in pnPlugins is the plug-in just installed.
            Control item = main.Controls.Find("pnPlugins", true)[0].Controls[0];
            Assert.Equal("Kalkulator Inwestycyjny", item.Controls["lbName"].Text);

            // Setting DialogResult on the modal confirmation closes it with OK.
            With(() => ((Button)item.Controls["btDeactivate"]).PerformClick(), f => f.DialogResult = DialogResult.OK);
            Assert.Equal((int)Status.Disabled, Data.Plugins.Find(guid).PluginStatus);
            main.Close();
        }

        // 'Usuń' queues the plug-in's file ("d <file>"); the program writes the queue at exit and Restart.exe
        // deletes the file and empties the queue (here in a program folder of its own, without WeldeLio.exe to start).
        [Fact]
        public void RemovedPluginFileIsDeletedByRestart()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // A unique temporary program folder keeps the real plugins folder and queue untouched.
            string dir = Path.Combine(Path.GetTempPath(), "weldelio-" + Guid.NewGuid().ToString("N"));
            string aup = Path.Combine(dir, "plugins", "KalkulatorInwestycyjny.aup");
            Directory.CreateDirectory(Path.Combine(dir, "plugins"));
            File.Copy(Path.Combine(bin, "plugins", "KalkulatorInwestycyjny.aup"), aup);
            File.Copy(Path.Combine(bin, "Restart.exe"), Path.Combine(dir, "Restart.exe"));
            PlugHost host = new PlugHost();
            host.Initialize(Path.Combine(dir, "plugins"), "aup");
            IPlugin plugin = host.Plugins[0];
            With(() => new PluginInstall(plugin).ShowDialog(), f => ((Button)f.Controls.Find("btInstall", true)[0]).PerformClick());
            System.Reflection.FieldInfo scripts = typeof(PlugHost).Assembly.GetType("WeldeLio.Program").GetField("Scripts");
            // Program.Scripts is replaced by a queue writing a scripts file into the temporary
            // folder, where Restart.exe reads it.
            scripts.SetValue(null, new Scripter("scripts", dir));

            PluginItem item = new PluginItem(plugin, (int)Status.Installed);
            // Removing opens two dialogs: the first is answered Yes and the second No.
            With(() => ((Button)item.Controls["btRemove"]).PerformClick(), f => f.DialogResult = DialogResult.Yes, f => f.DialogResult = DialogResult.No);
            ((Scripter)scripts.GetValue(null)).Dispose();
            // Disposing the queue is what writes the scripts file checked here.
            Assert.True(File.Exists(Path.Combine(dir, "scripts")));
            // Restart.exe runs under mono from the temporary folder; standard error is read to the
            // end before waiting, so a full pipe cannot stall it.
            Process restart = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "Restart.exe") + "\"") { UseShellExecute = false, RedirectStandardError = true });
            restart.StandardError.ReadToEnd();
            Assert.True(restart.WaitForExit(20000));
            // Both the plug-in file and the queue file must be gone once it exits within 20
            // seconds.
            Assert.False(File.Exists(aup));
            Assert.False(File.Exists(Path.Combine(dir, "scripts")));
            Directory.Delete(dir, true);
        }
    }
}
