/*
 * Drives the bug report tool end to end inside the test process. Run writes a config that points
 * SMTP at loopback and starts the tool's own Main in a new AppDomain, where a Runner fills the
 * form on the first idle pass, presses send and returns the status label's text. One test serves a
 * one-mail SMTP server on a free loopback port and checks the recipient, the base64 log attachment
 * and its file name. The other frees a port before use so the connection fails, and checks the
 * failure status.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WeldeLio.Tests
{
    public class BugReportTests
    {
        // Runs BugReport.exe's own Main with the arguments in an AppDomain whose config file stands for
        // BugReport.exe.config (SmtpHost, and the SMTP port through system.net/mailSettings).
        static string Run(int port, params string[] args)
        {
            // GetTempFileName creates an empty file, which is overwritten with the config and
            // deleted after the domain is unloaded.
            string cfg = Path.GetTempFileName();
            // SmtpClient takes its default host and port from system.net/mailSettings, so this is
            // how the chosen port reaches the tool.
            File.WriteAllText(cfg, "<configuration><appSettings><add key='SmtpHost' value='127.0.0.1'/></appSettings>"
                + "<system.net><mailSettings><smtp><network host='127.0.0.1' port='" + port + "'/></smtp></mailSettings></system.net></configuration>");
            // ConfigurationFile makes the new domain read this file in place of the host's own
            // config.
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = cfg };
            AppDomain domain = AppDomain.CreateDomain("BugReport", null, setup);
            // Runner is created in the new domain, so Main runs there; only the status string
            // comes back across the boundary.
            try { return ((Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName)).Run(args); }
            finally { AppDomain.Unload(domain); File.Delete(cfg); }
        }

        public class Runner : MarshalByRefObject
        {
            /// <summary>
            /// Stays null until OnIdle has acted once; it then stops OnIdle from acting again.
            /// </summary>
            string status;
            // Once the form is up: describe the problem, press "Wyślij", read the status, close.
            public string Run(string[] args)
            {
                // Subscribed before Main starts, on the same thread, so the first idle pass after
                // the form appears reaches OnIdle.
                System.Windows.Forms.Application.Idle += OnIdle;
                // Main takes a string array, so args goes in as the single element of the argument
                // array; Invoke returns only when the form's message loop ends.
                typeof(global::BugReport.BugReport).Assembly.EntryPoint.Invoke(null, new object[] { args });
                return status;
            }
            void OnIdle(object sender, EventArgs e)
            {
                // Idle fires many times, also after the form closes, so the handler waits for a
                // form and acts once.
                if (System.Windows.Forms.Application.OpenForms.Count == 0 || status != null) return;
                Form f = System.Windows.Forms.Application.OpenForms[0];
                f.Controls["txtDescription"].Text = "Program zamknął się przy zapisie.";
                ((Button)f.Controls["btSend"]).PerformClick();
                status = f.Controls["lblStatus"].Text;
                // Closing the only form ends Main's message loop, which lets Run return.
                f.Close();
            }
        }

        [Fact]
        public void SendsReportWithAttachmentToLocalSmtp()
        {
            string log = Path.GetTempFileName();
            File.WriteAllText(log, "log-line-42");
            // Port 0 lets the system pick a free port; LocalEndpoint gives the actual one once the
            // listener has started.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            StringBuilder mail = new StringBuilder();
            Thread server = new Thread(() => Serve(listener, mail));
            server.Start();
            string status = Run(((IPEndPoint)listener.LocalEndpoint).Port,
                "--application", "WeldeLio", "--version", "1.1.63", "--email", "you@localhost", "--file", log);
            // Waits at most 10 seconds for the server thread; the result is not checked.
            server.Join(10000);
            File.Delete(log);
            listener.Stop();
            Assert.StartsWith("Raport został wysłany", status);
            string data = mail.ToString();
            Assert.Contains("RCPT TO:<you@localhost>", data);
            // The attachment goes out base64-encoded, so the encoded log text must appear among
            // the recorded lines.
            Assert.Contains(Convert.ToBase64String(Encoding.ASCII.GetBytes("log-line-42")), data);
            // Header casing may vary, so the comparison ignores case.
            Assert.Contains("attachment; filename=" + Path.GetFileName(log), data, StringComparison.OrdinalIgnoreCase);
        }

        [Fact]
        public void UnreachableServerIsReported()
        {
            // Starting and stopping a listener finds a port that nothing listens on, so the tool's
            // connection is refused.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string status = Run(port, "--application", "WeldeLio", "--email", "you@localhost");
            Assert.StartsWith("Nie udało się wysłać raportu", status);
        }

        // A minimal SMTP server for one mail: records every line the client sends.
        static void Serve(TcpListener listener, StringBuilder mail)
        {
            using (TcpClient c = listener.AcceptTcpClient())
            using (StreamReader r = new StreamReader(c.GetStream()))
            using (StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
            {
                // The client waits for this greeting before sending anything.
                w.WriteLine("220 localhost");
                bool data = false;
                string line;
                while ((line = r.ReadLine()) != null)
                {
                    mail.AppendLine(line);
                    // Inside DATA each line is recorded without a reply; a line holding only a dot
                    // ends the message and gets 250.
                    if (data) { if (line == ".") { data = false; w.WriteLine("250 OK"); } continue; }
                    string cmd = line.ToUpperInvariant();
                    // DATA gets 354, QUIT gets 221 and ends the loop, and every other command,
                    // such as EHLO, MAIL FROM or RCPT TO, gets a plain 250, so no SMTP extensions
                    // are advertised.
                    if (cmd.StartsWith("DATA")) { data = true; w.WriteLine("354 go"); }
                    else if (cmd.StartsWith("QUIT")) { w.WriteLine("221 bye"); break; }
                    else w.WriteLine("250 OK");
                }
            }
        }
    }
}
