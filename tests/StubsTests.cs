// Tests of the working replacements in stubs/, through the calls the program makes (008 does not
// compile yet, so its forms can't be driven directly).
extern alias DayViewLib;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DayViewLib::Calendar;
using DotNetOpenMail;
using DotNetOpenMail.SmtpAuth;
using LumenWorks.Framework.IO.Csv;
using Rss;
using SMcMaster;
using Xunit;

namespace WeldeLio.Tests
{
    public class StubsTests
    {
        private static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "stubs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void MailingMessageWithAttachmentReachesTheSmtpServer()
        {
            string file = TempFile("oferta.txt");
            File.WriteAllText(file, "Oferta dla klienta");
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            List<string> commands = new List<string>();
            StringBuilder data = new StringBuilder();
            Thread server = new Thread(delegate ()
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream s = client.GetStream();
                    StreamReader r = new StreamReader(s, Encoding.ASCII);
                    StreamWriter w = new StreamWriter(s, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                    w.WriteLine("220 localhost SMTP");
                    bool inData = false;
                    string line;
                    while ((line = r.ReadLine()) != null)
                    {
                        if (inData)
                        {
                            if (line == ".") { inData = false; w.WriteLine("250 OK"); }
                            else data.AppendLine(line);
                            continue;
                        }
                        commands.Add(line);
                        string cmd = line.ToUpperInvariant();
                        if (cmd == "DATA") { inData = true; w.WriteLine("354 Go ahead"); }
                        else if (cmd == "QUIT") { w.WriteLine("221 Bye"); break; }
                        else w.WriteLine("250 OK");
                    }
                }
            });
            server.Start();

            // Built as Mailing.cs builds a mailing message.
            EmailMessage message = new EmailMessage();
            message.Subject = "Oferta";
            message.FromAddress = new EmailAddress("agent@localhost");
            message.ContentType = "html";
            message.HeaderCharSet = Encoding.UTF8;
            message.EnvelopeFromAddress = message.FromAddress;
            message.AddToAddress(new EmailAddress("klient@localhost", "Jan Kowalski"));
            message.HtmlPart = new HtmlAttachment("<p>Dzień dobry</p>");
            message.HtmlPart.CharSet = Encoding.UTF8;
            FileAttachment f = new FileAttachment(new FileInfo(file));
            f.ContentType = "application/octet-stream";
            message.AddMixedAttachment(f);
            SmtpServer smtp = new SmtpServer("127.0.0.1", ((IPEndPoint) listener.LocalEndpoint).Port);
            smtp.SmtpAuthToken = new SmtpAuthToken("", "");

            Assert.True(message.Send(smtp));
            Assert.True(server.Join(10000));
            listener.Stop();
            Assert.Contains(commands, c => c.StartsWith("RCPT TO:") && c.Contains("klient@localhost"));
            string mail = data.ToString();
            Assert.Contains("text/html", mail);
            Assert.Contains("oferta.txt", mail);
            Assert.Contains(Convert.ToBase64String(Encoding.ASCII.GetBytes("Oferta dla klienta")), mail);
        }

        private static List<string[]> ReadAsCsvImport(string path, MissingFieldAction action)
        {
            // As CsvImport.cs reads the file: windows-1250, no header line.
            List<string[]> rows = new List<string[]>();
            StreamReader reader = new StreamReader(path, Encoding.GetEncoding("windows-1250"));
            using (CsvReader csv = new CsvReader(reader, false))
            {
                csv.MissingFieldAction = action;
                int fieldCount = csv.FieldCount;
                csv.GetFieldHeaders();
                while (csv.ReadNextRecord())
                {
                    string[] row = new string[fieldCount];
                    for (int i = 0; i < fieldCount; ++i)
                        row[i] = csv[i];
                    rows.Add(row);
                }
            }
            return rows;
        }

        [Fact]
        public void CsvOfTwoCustomersIsReadAsTheImportReadsIt()
        {
            string path = TempFile("klienci.csv");
            File.WriteAllText(path, "Jan,Kowalski,Łódź,\"ul. Źródlana 5, m. 2\",601100200\r\n\r\n Anna , Żak,Gdańsk\r\n", Encoding.GetEncoding("windows-1250"));

            List<string[]> rows = ReadAsCsvImport(path, MissingFieldAction.ReplaceByNull);

            Assert.Equal(2, rows.Count);
            Assert.Equal(new[] { "Jan", "Kowalski", "Łódź", "ul. Źródlana 5, m. 2", "601100200" }, rows[0]);
            Assert.Equal(new[] { "Anna", "Żak", "Gdańsk", null, null }, rows[1]);
            Assert.Throws<FormatException>(() => ReadAsCsvImport(path, MissingFieldAction.ParseError));
        }

        [Fact]
        public void LocalRssFileIsReadIntoItems()
        {
            string path = TempFile("news.xml");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><rss version=\"2.0\"><channel><title>Nowości</title>"
                + "<item><title>Nowa wersja</title><description>Opis &lt;b&gt;zmian&lt;/b&gt;</description><category>Registered</category></item>"
                + "<item><title>Promocja</title><description>Taniej</description></item></channel></rss>");

            RssFeed rss = RssFeed.Read(path);

            Assert.Single(rss.Channels);
            List<string> read = new List<string>();
            foreach (RssItem item in rss.Channels[0].Items)
            {
                string categories = "";
                foreach (RssCategory c in item.Categories)
                    categories += c.Name.ToLower();
                read.Add(item.Title + "|" + item.Description + "|" + categories);
            }
            Assert.Equal(new[] { "Nowa wersja|Opis <b>zmian</b>|registered", "Promocja|Taniej|" }, read);
        }

        [Fact]
        public void TabOrderFollowsRowsThenColumnsInsideEveryContainer()
        {
            Panel form = new Panel();
            TextBox right = new TextBox { Location = new Point(200, 10) }, left = new TextBox { Location = new Point(10, 10) };
            TextBox below = new TextBox { Location = new Point(10, 40) };
            Panel group = new Panel { Location = new Point(10, 80) };
            TextBox inRight = new TextBox { Location = new Point(100, 5) }, inLeft = new TextBox { Location = new Point(5, 5) };
            group.Controls.AddRange(new Control[] { inRight, inLeft });
            form.Controls.AddRange(new Control[] { group, below, right, left });

            new SMcMaster.TabOrderManager(form).SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AcrossFirst);

            Assert.Equal(new[] { 0, 1, 2, 3 }, new[] { left.TabIndex, right.TabIndex, below.TabIndex, group.TabIndex });
            Assert.Equal(new[] { 0, 1 }, new[] { inLeft.TabIndex, inRight.TabIndex });
        }

        private class PressableDayView : DayView
        {
            public void Drag(int x, int y, int toY)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
                OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, toY, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, toY, 0));
            }
        }

        [Fact]
        public void DayViewResolvesDrawsAndResizesTheWeeksAppointments()
        {
            // Set up as Events.InitializeComponent and InitializeCalendar set up the calendar panel.
            PressableDayView view = new PressableDayView { Size = new Size(700, 500) };
            view.ActiveTool = new DrawTool { DayView = view };
            view.DaysToShow = 7;
            view.StartWithHour = DayView.Hours.FourAM;
            view.StartDate = new DateTime(2026, 12, 7, 15, 30, 0);
            Appointment meeting = new Appointment { StartDate = new DateTime(2026, 12, 8, 9, 0, 0), EndDate = new DateTime(2026, 12, 8, 10, 30, 0), Title = "Spotkanie", Color = Color.LightGreen };
            Appointment nextWeek = new Appointment { StartDate = new DateTime(2026, 12, 15, 9, 0, 0), EndDate = new DateTime(2026, 12, 15, 10, 0, 0), Title = "Za tydzień" };
            List<Appointment> all = new List<Appointment> { meeting, nextWeek };
            List<DateTime> asked = new List<DateTime>();
            view.ResolveAppointments += delegate (object sender, ResolveAppointmentsEventArgs args)
            {
                asked.Add(args.StartDate);
                asked.Add(args.EndDate);
                args.Appointments = all.FindAll(a => a.StartDate >= args.StartDate && a.StartDate <= args.EndDate);
            };
            int resized = 0;
            view.ResizedAppointment += delegate (object sender, EventArgs e) { resized++; };

            Bitmap bmp = new Bitmap(700, 500);
            view.DrawToBitmap(bmp, new Rectangle(0, 0, 700, 500));

            Assert.Equal(new[] { new DateTime(2026, 12, 7), new DateTime(2026, 12, 14) }, asked.GetRange(0, 2));
            Rectangle hit = Rectangle.Empty;
            for (int x = 0; x < 700; x++)
                for (int y = 0; y < 500; y++)
                {
                    Appointment a = view.GetAppointmentAt(x, y);
                    Assert.True(a == null || a == meeting);
                    if (a != null)
                        hit = hit.IsEmpty ? new Rectangle(x, y, 1, 1) : Rectangle.Union(hit, new Rectangle(x, y, 1, 1));
                }
            Assert.False(hit.IsEmpty);
            Assert.Equal(Color.LightGreen.ToArgb(), bmp.GetPixel(hit.Right - 4, hit.Bottom - 4).ToArgb());

            // Dragging the bottom edge down by two half-hour rows ends the meeting an hour later.
            view.Drag(hit.X + hit.Width / 2, hit.Bottom - 1, hit.Bottom - 1 + 2 * (hit.Height / 3));

            Assert.Same(meeting, view.SelectedAppointment);
            Assert.Equal(new DateTime(2026, 12, 8, 11, 30, 0), meeting.EndDate);
            Assert.Equal(new DateTime(2026, 12, 8, 9, 0, 0), meeting.StartDate);
            Assert.Equal(1, resized);
        }
    }
}
