// Tests of mailing (Mailing with MailPreview, AddressBook, Emails), the remark window Contactform and the login's
// password reminder, on a copy of the built database. Mail goes to an SMTP listener on 127.0.0.1 started by each
// test, named in the program's mail settings (MailServer, MailPort, MailLogin, MailPassword).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Possible.UI.Forms;
using WeldeLio.Data;
using Xunit;
using Form = System.Windows.Forms.Form;
using Timer = System.Windows.Forms.Timer;

using static WeldeLio.Tests.TestUtil;
namespace WeldeLio.Tests
{
    /// <summary>A small SMTP server on 127.0.0.1: takes any number of sessions, keeps each message (envelope and DATA).</summary>
    public sealed class SmtpSink : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free loopback port, and Port reads it back, so each sink
        /// gets its own port and tests cannot collide on one.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Holds one entry per completed DATA block, already run through Decoded. The accept thread
        /// adds to it under a lock, and tests read it once sending has finished.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public SmtpSink()
        {
            listener.Start();
            // Sessions are served one after another on a single background thread, so a second
            // client waits until the first sends QUIT or disconnects. Stop makes AcceptTcpClient
            // throw SocketException, which ends the loop. Because the thread is a background
            // thread, it never keeps the test process alive.
            new Thread(() => { try { while (true) Serve(listener.AcceptTcpClient()); } catch (SocketException) { } }) { IsBackground = true }.Start();
        }

        private void Serve(TcpClient c)
        {
            using (c)
            {
                var r = new StreamReader(c.GetStream(), Encoding.ASCII);
                var w = new StreamWriter(c.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                var msg = new StringBuilder();
                // The 220 greeting must come first, because an SMTP client waits for it before
                // sending EHLO.
                w.WriteLine("220 localhost");
                for (string line; (line = r.ReadLine()) != null; )
                {
                    // The upper-case copy is used only to match commands. The original line is
                    // what gets recorded, so addresses keep their case.
                    string cmd = line.ToUpperInvariant();
                    // The 250- line is a continuation and the 250 line ends the reply. Offering
                    // AUTH PLAIN makes the client log in with the configured login and password.
                    if (cmd.StartsWith("EHLO")) { w.WriteLine("250-localhost"); w.WriteLine("250 AUTH PLAIN"); continue; }
                    // Substring(11) skips the 11 characters of "AUTH PLAIN ". The PLAIN
                    // credentials are separated by NUL characters, and replacing those with spaces
                    // turns them into " login password", which tests search for as "agent tajne".
                    if (cmd.StartsWith("AUTH")) { msg.AppendLine(Encoding.UTF8.GetString(Convert.FromBase64String(line.Substring(11))).Replace('\0', ' ')); w.WriteLine("235 ok"); continue; }
                    if (cmd.StartsWith("QUIT")) { w.WriteLine("221 bye"); break; }
                    // MAIL FROM, RCPT TO and any other command are recorded and acknowledged, so
                    // the envelope lands in the message text, for example "RCPT
                    // TO:<jan.agent@localhost>".
                    if (!cmd.StartsWith("DATA")) { msg.AppendLine(line); w.WriteLine("250 ok"); continue; }
                    w.WriteLine("354 dalej");
                    while ((line = r.ReadLine()) != "." && line != null) msg.AppendLine(line);
                    lock (Messages) Messages.Add(Decoded(msg.ToString()));
                    // The buffer is cleared so the next message in the same session starts with
                    // its own envelope. The AUTH line is recorded only once, in the first message
                    // of the session.
                    msg.Clear();
                    w.WriteLine("250 ok");
                }
            }
        }

        /// <summary>The message with its base64 parts decoded after it, so the text can be searched.</summary>
        private static string Decoded(string raw)
        {
            var all = new StringBuilder(raw);
            // Chunks are split at empty lines, which separate the headers of a MIME part from its
            // body.
            foreach (string part in raw.Split(new[] { "\n\n" }, StringSplitOptions.None))
                try { all.AppendLine(Encoding.UTF8.GetString(Convert.FromBase64String(part.Split(new[] { "\n--" }, StringSplitOptions.None)[0]))); } catch (FormatException) { }
            return all.ToString();
        }

        /// <summary>
        /// Stopping the listener ends the accept loop, and later connections are refused, which is
        /// what the failed-recipient test relies on.
        /// </summary>
        public void Dispose() { listener.Stop(); }
    }

    /// <summary>
    /// Tests in the "Data" collection run one at a time, because they share the database copy and
    /// its settings.
    /// </summary>
    [Collection("Data")]
    public class MailingTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a fresh sink with its own
        /// port and an empty Messages list.
        /// </summary>
        private readonly SmtpSink smtp = new SmtpSink();
        /// <summary>
        /// Collects the text of each message box answered by Answering, in the order the boxes
        /// appeared; tests check the last one or the only one.
        /// </summary>
        private readonly List<string> shown = new List<string>();

        public MailingTests()
        {
            DataTestDb.Open();
            // Leftover unsent recipients are deleted so that opening the mailing screen asks about
            // unsent mail only when a test has stored some itself.
            foreach (MailRecipient r in MailRecipient.FindNotSent()) r.Delete();
            // The 'Poczta' settings tab: the agent's SMTP server is the listener.
            Data.Settings.Set("MailServer", "127.0.0.1");
            // The port of this test's sink, so everything the program sends reaches this test.
            Data.Settings.Set("MailPort", smtp.Port.ToString());
            Data.Settings.Set("MailEmail", "agent@localhost");
            Data.Settings.Set("MailLogin", "agent");
            Data.Settings.Set("MailPassword", "tajne");
            // The footer is added after "<br>" at the end of every body, as the sent and preview
            // assertions show.
            Data.Settings.Set("MailFooter", "Agent Jan");
        }

        public void Dispose() { smtp.Dispose(); }

        private static Customer NewCustomer(string first, string last, string email, bool male)
        {
            Customer c = new Customer();
            // Occupation, PESEL and category are filled only so that Create can store the row. The
            // stored customer is what fills the tags for its address.
            c.FirstName = first; c.LastName = last; c.Email = email; c.Male = male; c.Occupation = ""; c.Pesel = ""; c.CategoryId = 1;
            c.Create();
            return c;
        }

        /// <summary>Runs the action; each window it opens on this thread is handed once to answer (posted, so the
        /// timer keeps ticking under the windows that opens), every message box is noted and answered with its first button.</summary>
        private void Answering(Action<Form> answer, Action action)
        {
            // Remembers which windows have already been handed on, so a window that stays open
            // across several ticks is handled only once.
            var seen = new HashSet<Form>();
            // A WinForms timer ticks through the message loop of this thread, and that loop keeps
            // running inside every modal window the action shows.
            using (Timer t = new Timer { Interval = 150 })
            {
                t.Tick += (s, e) =>
                {
                    // InvokeRequired drops windows that belong to other threads. seen.Add is true
                    // only the first time a window is met.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Visible && seen.Add(f)).ToArray())
                    {
                        // The presence of the msgbox_text field marks the program's message box
                        // form. Windows without it are handed to answer instead.
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        // the licence check of a main window another test made may end here: its prompts are closed
                        if (f is RegistrationForm || f is ActivationForm || f.Text == "Używasz niezarejestrowanej wersji programu!"
                            || (text != null && ((string)text.GetValue(f)).StartsWith("Została przekroczona"))) { f.Close(); continue; }
                        // Posting answer lets this tick return first, so the timer keeps running
                        // under any modal window that answer opens.
                        if (text == null) { f.BeginInvoke(answer, f); continue; }
                        shown.Add((string)text.GetValue(f));
                        // The first button in Controls order is pressed. For the unsent-mail
                        // question that one accepts; AnsweringNoDropsUnsentMails presses the last
                        // one to decline.
                        f.Controls.OfType<System.Windows.Forms.Button>().First().PerformClick();
                    }
                };
                // The timer has to be running before the action starts, because the action blocks
                // inside modal windows until they are answered.
                t.Start();
                action();
            }
        }

        /// <summary>The mailing screen as the main window makes it (LoadControl "Mailing").</summary>
        private Mailing OpenMailing()
        {
            Mailing m = null;
            // The constructor itself may ask about unsent mail, so the screen is built inside
            // Answering. Reloadable is set to true as the main window sets it.
            Answering(f => { }, () => m = new Mailing { Dock = DockStyle.Fill, Reloadable = true });
            return m;
        }

        private void Press(Mailing m, string button)
        {
            System.Windows.Forms.ToolBar bar = (System.Windows.Forms.ToolBar)Get(m, "toolbarMailing");
            // Calls the toolbar handler with event args that carry the button taken by its key,
            // which follows the same path as a click.
            Call(m, "toolbarMailing_ButtonClick", bar, new ToolBarButtonClickEventArgs(bar.Buttons[button]));
        }

        private static void AddRecipient(Mailing m, string address, MailListItem.ModeType mode)
        {
            m.AddEmail(new MailListItem { Text = address, Mode = mode });
        }

        private static List<MailList.RecipientList> Recipients(Mailing m)
        {
            // The recipients still waiting on the screen. A successful send empties this list; a
            // failed send leaves the recipient on it.
            return ((MailList)Get(m, "mlMaling")).Mails;
        }

        /// <summary>Posts to the thread of a screen. Mono posts WinForms completions to the thread that made the first
        /// control, in a full test run another test's thread; the mailing's worker reports back here through this.</summary>
        private sealed class ScreenContext : SynchronizationContext
        {
            private readonly Control screen;
            /// <summary>
            /// Reading Handle forces the control's window handle to exist, so BeginInvoke and
            /// Invoke can be used before the screen is ever shown.
            /// </summary>
            public ScreenContext(Control screen) { this.screen = screen; screen.Handle.ToString(); }
            public override void Post(SendOrPostCallback d, object state) { screen.BeginInvoke(d, state); }
            public override void Send(SendOrPostCallback d, object state) { screen.Invoke(d, state); }
        }

        private string SendMailing(Mailing m)
        {
            SynchronizationContext old = SynchronizationContext.Current;
            // A BackgroundWorker captures the current context when it starts work, so installing
            // this context before the button press brings the worker's completion back to the
            // mailing screen's thread.
            SynchronizationContext.SetSynchronizationContext(new ScreenContext(m));
            try { Answering(f => { }, () => Press(m, "tbbSend")); }
            finally { SynchronizationContext.SetSynchronizationContext(old); }
            // All received messages are joined so one search can cover every recipient's copy.
            return string.Join("\n", smtp.Messages);
        }

        [Fact]
        public void MailingWithTagsAndAttachmentIsSentToEveryRecipient()
        {
            Customer jan = NewCustomer("Jan", "Wysylkowy", "jan.w@klient.test", true);
            Customer anna = NewCustomer("Anna", "Wysylkowa", "anna.w@klient.test", false);
            // A unique attachment name keeps runs apart. The logo keeps a fixed name because its
            // file name becomes its content id, logo.gif.
            string file = Path.Combine(Path.GetTempPath(), "oferta-" + Guid.NewGuid().ToString("N") + ".txt"), logo = Path.Combine(Path.GetTempPath(), "logo.gif");
            File.WriteAllText(file, "Oferta");
            File.WriteAllText(logo, "GIF89a");
            Mailing m = OpenMailing();
            AddRecipient(m, jan.Email, MailListItem.ModeType.To);
            AddRecipient(m, anna.Email, MailListItem.ModeType.Cc);
            m.SetSubject("Nowa oferta");
            // an image as the editor inserts it: sent inline, named by its content id
            m.SetBody("<img src=\"file:///" + logo + "\"><p>{Plec} {Imie} {Nazwisko}</p>");
            Call(m, "AddAttachment", file, null);

            string sent = SendMailing(m);
            // One message is sent per recipient, the Cc recipient included.
            Assert.Equal(2, smtp.Messages.Count);
            Assert.Contains("<p>Pan Jan Wysylkowy</p><br>Agent Jan", sent);
            Assert.Contains("<p>Pani Anna Wysylkowa</p><br>Agent Jan", sent);
            // Looks for a MIME boundary line followed by the header of an HTML part, ignoring
            // case.
            Assert.Matches("(?i)\n--\\S+\ncontent-type: text/html", sent);
            // "=3D" is the quoted-printable form of "=", which shows the image path was rewritten
            // to cid:logo.gif in a quoted-printable HTML part.
            Assert.Contains("src=3D\"cid:logo.gif\"", sent);
            Assert.Contains("<logo.gif>\n", sent);
            Assert.Contains(Path.GetFileName(file), sent);
            // These are the decoded AUTH PLAIN credentials, showing the configured login and
            // password were used.
            Assert.Contains("agent tajne", sent);
            Mail mail = Mail.FindAll().OrderBy(x => x.Id).Last();
            Assert.Equal("Nowa oferta", mail.Subject);
            MailRecipient[] rows = MailRecipient.FindByMail(mail.Id);
            Assert.Equal(new[] { "anna.w@klient.test", "jan.w@klient.test" }, rows.Select(r => r.Address).OrderBy(a => a));
            Assert.All(rows, r => Assert.True(r.Status));
            // The Cc recipient is stored with ToId 1.
            Assert.Equal(1, rows.Single(r => r.Address == anna.Email).ToId);
            MailAttachment att = MailAttachment.FindByMail(mail.Id).Single();
            Assert.Equal(Path.GetFileName(file), att.FileName);
            // the copy sent was kept in mailing\<n>\ beside the program (the test host)
            Directory.Delete(Path.Combine(Application.StartupPath, "mailing", att.DirPath), true);
            Assert.Equal("Wiadomości zostały wysłane.", shown.Last());
            Assert.Empty(Recipients(m));
        }

        [Fact]
        public void FailedRecipientStaysUnsentAndIsNamed()
        {
            Customer c = NewCustomer("Piotr", "Bezserwera", "piotr.b@klient.test", true);
            // Stopping the sink before sending makes the connection fail for the only recipient.
            smtp.Dispose();
            Mailing m = OpenMailing();
            AddRecipient(m, c.Email, MailListItem.ModeType.To);
            m.SetSubject("Oferta");

            SendMailing(m);

            // The final message names the customer who failed by ListValueWithEmail.
            Assert.Contains(c.ListValueWithEmail, shown.Last());
            Assert.Equal(c.Email, MailRecipient.FindNotSent().Single().Address);
            // The recipient stays on the screen so the mail can be sent again.
            Assert.Single(Recipients(m));
        }

        [Fact]
        public void PreviewShowsEachRecipientsMailWithTagsFilled()
        {
            Customer c = NewCustomer("Ewa", "Podglądowa", "ewa.p@klient.test", false);
            Mailing m = OpenMailing();
            AddRecipient(m, c.Email, MailListItem.ModeType.To);
            // This address belongs to no customer, so its tags come out empty: the topic reads
            // "Dla " and the body reads "<b> </b>".
            AddRecipient(m, "obcy@klient.test", MailListItem.ModeType.Bcc);
            m.SetSubject("Dla {Imie}");
            m.SetBody("<b>{Plec} {Nazwisko}</b>");
            List<string> names = null, topics = new List<string>();
            List<Preview> previews = null;

            Answering(f =>
            {
                if (!(f is MailPreview)) return;
                System.Windows.Forms.ListBox list = (System.Windows.Forms.ListBox)f.Controls.Find("lbRecipients", true)[0];
                names = list.Items.Cast<string>().ToList();
                // Selecting each entry makes the window show that recipient's topic in tbTopic,
                // and the topic is read right after.
                for (int i = 0; i < names.Count; i++) { list.SelectedIndex = i; topics.Add(f.Controls.Find("tbTopic", true)[0].Text); }
                previews = (List<Preview>)Get(f, "previews");
                f.Close();
            }, () => Press(m, "tbbPreview"));

            // A known customer is listed as "Last First <address>", and an unknown address is
            // listed bare.
            Assert.Equal(new[] { "Podglądowa Ewa <ewa.p@klient.test>", "obcy@klient.test" }, names);
            Assert.Equal(new[] { "Dla Ewa", "Dla " }, topics);
            Assert.Equal("<b>Pani Podglądowa</b><br>Agent Jan", previews[0].body);
            Assert.Equal("<b> </b><br>Agent Jan", previews[1].body);
            // Previewing sends nothing.
            Assert.Empty(smtp.Messages);
        }

        [Fact]
        public void AddressBookAddsPickedCustomersOnce()
        {
            Customer a = NewCustomer("Adam", "Książkowy", "adam.k@klient.test", true);
            Customer b = NewCustomer("Beata", "Książkowa", "beata.k@klient.test", false);
            Mailing m = OpenMailing();
            // a is already a To recipient before the address book opens.
            AddRecipient(m, a.Email, MailListItem.ModeType.To);

            Answering(f =>
            {
                if (!(f is AddressBook)) return;
                var list = (System.Windows.Forms.ListView)f.Controls.Find("lvCustomers", true)[0];
                foreach (ListViewItem item in list.Items)
                    item.Checked = item.SubItems[1].Text == a.Email || item.SubItems[1].Text == b.Email;
                ((System.Windows.Forms.ComboBox)f.Controls.Find("cbMode", true)[0]).SelectedIndex = 2;
                Call(f, "btAdd_Click", null, EventArgs.Empty);
            }, () => Press(m, "tbbAddress"));

            List<MailList.RecipientList> rcp = Recipients(m);
            // a is not added a second time and keeps its earlier To mode, while b is appended as
            // Bcc.
            Assert.Equal(new[] { a.Email, b.Email }, rcp.Select(r => r.Address));
            Assert.Equal(MailListItem.ModeType.To, rcp[0].ToId);
            Assert.Equal(MailListItem.ModeType.Bcc, rcp[1].ToId);
        }

        /// <summary>
        /// Stores a mail whose recipients are saved with status false and ToId 0, the same state a
        /// failed send leaves behind.
        /// </summary>
        private static Mail StoredMail(string subject, params string[] addresses)
        {
            Mail mail = new Mail();
            mail.Subject = subject; mail.Body = "<p>{Imie}</p>"; mail.Sender = "agent@localhost"; mail.SentDate = DateTime.Now;
            mail.Create();
            foreach (string a in addresses)
            {
                MailRecipient r = new MailRecipient();
                r.SetMailRecipient(mail.Id, 0, a, false);
                r.Create();
            }
            return mail;
        }

        [Fact]
        public void UnsentMailsAreOfferedAndResentOnOpening()
        {
            Customer c = NewCustomer("Olga", "Zaległa", "olga.z@klient.test", false);
            Mail mail = StoredMail("Zalegly", c.Email);

            Mailing m = OpenMailing();
            // Opening the screen asks about the unsent mail, and pressing the first button loads
            // that mail onto the screen.
            Assert.StartsWith("Masz niewysłane maile", shown.Single());
            Assert.Equal(c.Email, Recipients(m).Single().Address);

            string sent = SendMailing(m);
            // {Imie} is filled from the stored customer.
            Assert.Contains("<p>Olga</p>", sent);
            Assert.Contains("Subject: Zalegly", sent);
            Assert.True(MailRecipient.FindByMail(mail.Id).Single().Status);
            // No new Mail row is created; the mail is resent under its existing id.
            Assert.Equal(mail.Id, Mail.FindAll().Max(x => x.Id));
        }

        [Fact]
        public void AnsweringNoDropsUnsentMails()
        {
            Mail mail = StoredMail("Porzucony", "ktos@klient.test");
            using (Timer t = new Timer { Interval = 150 })
            {
                // Unlike Answering, this timer has no seen set: on every tick it presses the last
                // button, which declines, on each window of this thread.
                t.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToArray()) f.Controls.OfType<System.Windows.Forms.Button>().Last().PerformClick(); };
                t.Start();
                new Mailing();
            }
            // Declining deletes the stored recipients of the unsent mail.
            Assert.Empty(MailRecipient.FindByMail(mail.Id));
        }

        [Fact]
        public void MailFromArchiveIsReused()
        {
            Mail mail = StoredMail("Z archiwum", "arch1@klient.test", "arch2@klient.test");
            // Marking both recipients sent keeps the mail from being offered as unsent, so it
            // reaches the screen only through the archive.
            foreach (MailRecipient r in MailRecipient.FindByMail(mail.Id)) { r.Status = true; r.Update(); }
            Mailing m = OpenMailing();

            Answering(f =>
            {
                if (!(f is Emails)) return;
                var master = (System.Windows.Forms.DataGridView)f.Controls.Find("dgvMaster", true)[0];
                // The master row is picked by subject, because the archive holds mail from other
                // tests too.
                var row = master.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["colSubject"].Value == "Z archiwum");
                master.CurrentCell = row.Cells["colSubject"];
                ((System.Windows.Forms.DataGridView)f.Controls.Find("dgvChild", true)[0]).Rows[0].Selected = true;
                // The first child row is selected before confirming, and the subject and both
                // recipients then come back to the screen.
                Call(f, "btnReady_Click", null, EventArgs.Empty);
            }, () => Press(m, "tbbMails"));

            Assert.Equal("Z archiwum", ((System.Windows.Forms.TextBox)Get(m, "tbSubject")).Text);
            Assert.Equal(new[] { "arch1@klient.test", "arch2@klient.test" }, Recipients(m).Select(r => r.Address));
        }

        [Fact]
        public void RemarkIsSentThroughContactform()
        {
            Data.Settings.Set("ForeName", "Jan");
            Data.Settings.Set("LastName", "Agent");
            // The agent's name and address go out with the remark; the address is checked in the
            // sent mail.
            Data.Settings.Set("Email", "jan.agent@localhost");
            string file = Path.Combine(Path.GetTempPath(), "zrzut-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(file, "zrzut");

            Answering(f =>
            {
                if (!(f is AppModules.Contact.Contactform)) return;
                Contact contact = (Contact)Get(f, "contact");
                // a topic typed in, not picked from the list
                System.Windows.Forms.ComboBox topics = (System.Windows.Forms.ComboBox)Get(contact, "topicsList");
                // SelectedIndex -1 clears the selection, so the typed Text is used as a topic that
                // is not on the list.
                topics.SelectedIndex = -1;
                topics.Text = "Licencja na drugi komputer";
                ((System.Windows.Forms.RichTextBox)Get(contact, "messageBody")).Text = "Brakuje wydruku polis";
                contact.AddAttachment(file);
                Call(contact, "sendMessage_Click", null, EventArgs.Empty);
            }, () => new AppModules.Contact.Contactform().ShowDialog());

            string mail = smtp.Messages.Single();
            Assert.Contains("Brakuje wydruku polis", mail);
            // The topic appears in the body after "Temat: ".
            Assert.Contains("Temat: Licencja na drugi komputer", mail);
            Assert.Contains(Path.GetFileName(file), mail);
            Assert.Contains("jan.agent@localhost", mail);
            Assert.Contains("agent tajne", mail);
            Assert.Equal("Uwaga została wysłana, dziękujemy", shown.Single());
        }

        [Fact]
        public void PasswordReminderIsMailedToTheAgent()
        {
            Data.Settings.Set("Email", "jan.agent@localhost");
            Data.Settings.Set("OwnerPassword", "haslo123");
            // The login window is never shown; its handler is called directly.
            Login login = new Login();

            Answering(f => { }, () => Call(login, "bRemember_Click", null, EventArgs.Empty));

            string mail = smtp.Messages.Single();
            // RCPT TO is recorded as part of the envelope, which shows the reminder was addressed
            // to the agent's own address.
            Assert.Contains("RCPT TO:<jan.agent@localhost>", mail);
            Assert.Contains("Hasło to: haslo123", mail);
            Assert.Equal("Hasło zostało wysłane prawidłowo", shown.Last());
            login.Dispose();
        }
    }
}
