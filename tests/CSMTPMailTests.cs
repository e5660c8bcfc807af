using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace WeldeLio.Tests
{
    public class CSMTPMailTests
    {
        // The SMTP port is 2525 on 127.0.0.1 by tests/App.config (system.net/mailSettings), read by SmtpClient.
        // A tiny SMTP server on 127.0.0.1: answers one session and keeps what came after DATA.
        static string Serve(TcpListener l)
        {
            using (TcpClient c = l.AcceptTcpClient())
            {
                var r = new StreamReader(c.GetStream(), Encoding.ASCII);
                var w = new StreamWriter(c.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                var data = new StringBuilder();
                w.WriteLine("220 localhost");
                for (string line; (line = r.ReadLine()) != null; )
                {
                    string cmd = line.ToUpperInvariant();
                    if (cmd.StartsWith("DATA"))
                    {
                        w.WriteLine("354 dalej");
                        while ((line = r.ReadLine()) != "." && line != null) data.AppendLine(line);
                        w.WriteLine("250 ok");
                    }
                    else if (cmd.StartsWith("QUIT")) { w.WriteLine("221 bye"); break; }
                    else w.WriteLine("250 ok");
                }
                return data.ToString();
            }
        }

        // Sent from a fresh AppDomain reading tests/App.config: once a test has read the program's application
        // settings, Mono reads the test host's own config file for the rest of this domain.
        static int SendInFreshDomain(string file)
        {
            var setup = new System.AppDomainSetup { ApplicationBase = System.AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = System.AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            System.AppDomain domain = System.AppDomain.CreateDomain("CSMTPMail", null, setup);
            try { return ((Sender)domain.CreateInstanceAndUnwrap(typeof(Sender).Assembly.FullName, typeof(Sender).FullName)).Send(file); }
            finally { System.AppDomain.Unload(domain); }
        }

        public class Sender : System.MarshalByRefObject
        {
            public int Send(string file)
            {
                return new CSMTPMail.CSMTPMail("127.0.0.1", "agent@localhost").SendMail("serwis@localhost", "Raport", "Treść", new List<string> { file });
            }
        }

        [Fact]
        public void SendsMailWithAttachment()
        {
            string file = Path.Combine(Path.GetTempPath(), "raport.log");
            File.WriteAllText(file, "blad");
            var l = new TcpListener(IPAddress.Loopback, 2525);
            l.Start();
            string data = null;
            var t = new Thread(() => data = Serve(l));
            t.Start();
            int ok = SendInFreshDomain(file);
            t.Join(10000);
            l.Stop();
            File.Delete(file);
            Assert.Equal(1, ok);
            Assert.Contains("Subject: Raport", data);
            Assert.Contains("raport.log", data);
        }

        [Fact]
        public void ReturnsZeroWhenNoServerAnswers()
        {
            Assert.Equal(0, new CSMTPMail.CSMTPMail("127.0.0.1", "agent@localhost").SendMail("serwis@localhost", "Raport", "Treść", null));
        }
    }
}
