// Tests of the customer list screen and its prints, reports and the payments window (WeldeLio), on the
// shared copy of bin/db/weldelio.db. Screens are hosted in a shown form as the main window hosts them; modal
// dialogs are handled by a timer that finds them among the open forms, sets them and presses their button.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WeldeLio.Data;
using Xunit;

using static WeldeLio.Tests.TestUtil;
namespace WeldeLio.Tests
{
    /// <summary>
    /// Tests in the "Data" collection are run one after another by xunit, so no two of them touch
    /// the database or the open forms at once.
    /// </summary>
    [Collection("Data")]
    public class CustomerListTests : IDisposable
    {
        /// <summary>
        /// xunit makes a new instance for each test, so this holds the forms that were already open
        /// before that test started; Dispose removes only the forms added since.
        /// </summary>
        readonly List<Form> before = Application.OpenForms.Cast<Form>().ToList();

        /// <summary>The windows a test opened are disposed (not closed: the card would ask to save).</summary>
        public void Dispose()
        {
            // Forms that report InvokeRequired belong to another thread and are skipped. The list
            // is copied with ToList before disposing, because a disposed form leaves
            // Application.OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().Except(before).Where(f => !f.InvokeRequired).ToList())
                f.Dispose();
        }

        /// <summary>
        /// Runs before every test, so the database is open and the stylesheets are in place before
        /// any screen is built.
        /// </summary>
        public CustomerListTests()
        {
            DataTestDb.Open();
            // The program reads its report stylesheets from Report\ under Application.StartupPath, which in the
            // test host is the host's folder, so they are put there from bin/.
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report"), to = Path.Combine(Application.StartupPath, "Report");
            // The folder is created if it is missing; if it already exists, nothing changes.
            Directory.CreateDirectory(to);
            // Overwrite is true, so a second run copies over files left by the first instead of
            // throwing.
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
        }

        /// <summary>Runs act on the first shown form of type T (a modal dialog the code under test opens).</summary>
        static void When<T>(Action<T> act) where T : Form
        {
            // A WinForms timer ticks from the message loop of the thread that started it, and that
            // includes the loop of a modal dialog. It must therefore be started before the call
            // that opens the dialog, as every test here does.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Each tick first clears stray prompts, so a message box in front of the expected
                // dialog cannot keep the test waiting.
                DismissStrays();
                // Only a visible form counts, so a dialog that is built but not yet shown is not
                // acted on.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                // The timer stops before act runs, because act may open a further modal loop where
                // the timer would tick again and run act a second time.
                timer.Stop();
                act(form);
            };
            timer.Start();
        }

        /// <summary>A main window made by another test may end its licence check while a dialog here runs its
        /// loop; its prompts (message boxes, registration, activation) are answered with Cancel. A message box of
        /// the code under test goes the same way, so the test then fails instead of waiting.</summary>
        static void DismissStrays()
        {
            // The list is copied first, because setting DialogResult or calling Close changes
            // Application.OpenForms while the loop runs.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (f.Visible && (f.GetType().Name == "MessageBoxForm" || f is RegistrationForm || f is ActivationForm))
                {
                    // Setting DialogResult ends the ShowDialog loop of a modal form; a form shown
                    // without a modal loop has to be closed instead.
                    if (f.Modal) f.DialogResult = DialogResult.Cancel;
                    else f.Close();
                }
        }

        /// <summary>
        /// The customer is created first to get an Id, the address is then created with that
        /// CustomerId, and finally the customer is updated to point at the address id. Each
        /// customer therefore ends up with a Polna 1, 30-001 address in the given city.
        /// </summary>
        static Customer NewCustomer(string first, string last, string city)
        {
            Customer c = new Customer();
            c.FirstName = first; c.LastName = last; c.Occupation = ""; c.CategoryId = 1;
            // The current Ticks modulo 100000000000 leaves at most 11 digits, and the format pads
            // them with leading zeros to exactly 11. For example, a remainder of 123456789 becomes
            // "00123456789".
            c.Pesel = (DateTime.Now.Ticks % 100000000000L).ToString("00000000000");
            c.Create();
            Address a = new Address();
            a.Street = "Polna 1"; a.City = city; a.ZipCode = "30-001"; a.CustomerId = c.Id; a.AddressTypeId = 1;
            a.Create();
            c.MainAddressId = a.Id; c.AddressId = a.Id; c.Update();
            // Two milliseconds are 20000 ticks, so the next customer made right after this one
            // gets a different Pesel.
            Thread.Sleep(2);
            return c;
        }

        /// <summary>Runs what background workers post back (progress, completion) on the test's thread, from a timer
        /// that ticks in the dialogs' loops. xunit puts its own context around each test, and Mono's WinForms context
        /// posts to the thread that first made one, which may be another test's.</summary>
        class UiContext : SynchronizationContext
        {
            /// <summary>
            /// The queue is concurrent because Post is called from background worker threads while
            /// the timer drains it on the test's thread.
            /// </summary>
            readonly ConcurrentQueue<Tuple<SendOrPostCallback, object>> posted = new ConcurrentQueue<Tuple<SendOrPostCallback, object>>();

            public UiContext()
            {
                // Every 20 ms the timer runs all queued callbacks on the thread that built this
                // context. That keeps working inside a dialog's modal loop as well.
                var timer = new System.Windows.Forms.Timer { Interval = 20 };
                timer.Tick += delegate
                {
                    Tuple<SendOrPostCallback, object> call;
                    while (posted.TryDequeue(out call)) call.Item1(call.Item2);
                };
                timer.Start();
            }

            /// <summary>
            /// Post only queues the callback; it runs later, on the next tick of the timer.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) { posted.Enqueue(Tuple.Create(d, state)); }

            /// <summary>
            /// Copies return this same instance, so anything that copies the context still posts to
            /// this queue and timer.
            /// </summary>
            public override SynchronizationContext CreateCopy() { return this; }
        }

        /// <summary>Shows a screen in a window, as the main window shows it.</summary>
        static void Host(Control screen)
        {
            // The context is set on this thread before the screen is placed in a window, so
            // background work started by the screen posts back here. Each call installs a fresh
            // context with its own timer.
            SynchronizationContext.SetSynchronizationContext(new UiContext());
            Form host = new Form();
            host.Controls.Add(screen);
            // The window is shown without a modal loop, so the test keeps going with the screen's
            // handles created.
            host.Show();
        }

        /// <summary>The customer list as the main window opens it ('Lista klientów').</summary>
        static CustomerList OpenList()
        {
            // Reloadable is set before hosting, and ReloadData runs after Host, so the grid fills
            // inside a shown window under the test's context.
            CustomerList list = new CustomerList();
            list.Dock = DockStyle.Fill;
            list.Reloadable = true;
            Host(list);
            list.ReloadData();
            return list;
        }

        static DataGridViewRow Row(CustomerList list, Customer c)
        {
            // Rows are matched on the text of the Id cell. First throws when the customer is not
            // in the grid, which fails the test.
            return list.dgvClients.Rows.Cast<DataGridViewRow>().First(r => r.Cells["Id"].Value.ToString() == c.Id.ToString());
        }

        static void Tick(CustomerList list, params Customer[] customers)
        {
            // Setting the "check" cell to true ticks the row, as the user would; the ticked rows
            // are the ones the menu and toolbar actions work on.
            foreach (Customer c in customers) Row(list, c).Cells["check"].Value = true;
        }

        static void Press(CustomerList list, string button)
        {
            // The toolbar handler is called directly, with event args that carry the button, as a
            // click on that button would; the sender is null.
            ToolBarButton b = (ToolBarButton)Get(list, button);
            Call(list, "toolBarList_ButtonClick", null, new ToolBarButtonClickEventArgs(b));
        }

        [Fact]
        public void SearchAndAdvancedFilterNarrowTheList()
        {
            // Both last names start with "Szukan", so one search must return both, while the city
            // filter keeps only Zakopane.
            Customer a = NewCustomer("Adam", "Szukany", "Zakopane"), b = NewCustomer("Ola", "Szukana", "Gdynia");
            CustomerList list = OpenList();
            ((System.Windows.Forms.TextBox)Get(list, "tbSearch")).Text = "Szukan";
            Call(list, "btSearch_Click");
            // The names are sorted before comparing, so the order of rows in the grid does not
            // affect the result.
            Assert.Equal(new[] { "Szukana", "Szukany" }, list.dgvClients.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["LastName"].Value.ToString()).OrderBy(x => x));

            // The advanced filter is opened first, and its own handler is then called with the
            // city set.
            Call(list, "BSetFilter_Click");
            object filter = Get(list, "customerListFilter");
            ((System.Windows.Forms.TextBox)Get(filter, "tbCity")).Text = "Zakopane";
            Call(filter, "btFilter_Click");
            Assert.Equal(new[] { a.Id.ToString() }, list.dgvClients.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Id"].Value.ToString()));
        }

        [Fact]
        public void ChosenColumnsAreShownAndSaved()
        {
            NewCustomer("Kamil", "Kolumna", "Opole");
            CustomerList list = OpenList();
            // The handler is registered before btColumn_Click because the column dialog is modal.
            // The callback runs inside that dialog's loop and ends it with btSave.
            When<ChooseColumns>(f =>
            {
                var boxes = (System.Windows.Forms.CheckedListBox)Get(f, "clbColumns");
                // "Wybierz wiersz" must not appear among the columns offered for choice.
                Assert.DoesNotContain("Wybierz wiersz", boxes.Items.Cast<string>());
                boxes.SetItemChecked(boxes.Items.IndexOf("Pesel"), false);
                ((System.Windows.Forms.Button)Get(f, "btSave")).PerformClick();
            });
            Call(list, "btColumn_Click");
            // Pesel is hidden, while a column that was not unticked stays visible.
            Assert.False(list.dgvClients.Columns["Pesel"].Visible);
            Assert.True(list.dgvClients.Columns["LastName"].Visible);
            // The saved setting is a "|"-separated list of name:number:visibility entries; the
            // pattern checks that the Pesel entry was saved as False.
            Assert.Matches(@"(^|\|)Pesel:\d+:False:", WeldeLio.Data.Settings.Get("CustomerListColumns"));
        }

        [Fact]
        public void CategoryOfTickedCustomersIsChanged()
        {
            Customer a = NewCustomer("Celina", "Kategoria", "Opole"), b = NewCustomer("Cezary", "Kategoria", "Opole");
            Categories vip = new Categories();
            vip.Name = "VIP"; vip.ColorR = 200; vip.ColorG = 200; vip.ColorB = 255; vip.Visible = 1;
            vip.Create();
            CustomerList list = OpenList();
            Tick(list, a);
            // The category dialog is answered from its modal loop: VIP is picked from the combo
            // and btChange is pressed.
            When<AppModules.CustomerList.CustomerListCategoryChange>(f =>
            {
                var combo = (System.Windows.Forms.ComboBox)Get(f, "cbCategories");
                combo.SelectedItem = combo.Items.Cast<Categories>().First(c => c.Id == vip.Id);
                ((System.Windows.Forms.Button)Get(f, "btChange")).PerformClick();
            });
            Call(list, "zmianaKategoriiToolStripMenuItem_Click");
            // Only the ticked customer a changes category; b, which was not ticked, keeps category
            // 1.
            Assert.Equal(vip.Id, Customer.Find(a.Id).CategoryId);
            Assert.Equal(1, Customer.Find(b.Id).CategoryId);
            // The grid row itself shows the new category name, without a reload by the test.
            Assert.Equal("VIP", Row(list, a).Cells["CategoryName"].Value);
        }

        [Fact]
        public void DuplicateCategoryIsRefusedAndHiddenCategoryHidesItsCustomers()
        {
            Categories hidden = new Categories();
            hidden.Name = "Ukryta"; hidden.ColorR = hidden.ColorG = hidden.ColorB = 255; hidden.Visible = 1;
            hidden.Create();
            Categories twin = new Categories();
            twin.Name = "Ukryta"; twin.ColorR = twin.ColorG = twin.ColorB = 255; twin.Visible = 1;
            // A second category with the same name must throw when it is created.
            Assert.ThrowsAny<Exception>(() => twin.Create());
            Customer a = NewCustomer("Halina", "Ukryta", "Opole"), b = NewCustomer("Hubert", "Widoczny", "Opole");
            // Only a is moved into the category that is then unticked, so a must disappear from
            // the list while b stays.
            a.CategoryId = hidden.Id; a.Update();
            CustomerList list = OpenList();
            When<ChooseCategories>(f =>
            {
                var boxes = (System.Windows.Forms.CheckedListBox)Get(f, "clbCategories");
                // Unticking "Ukryta" and leaving with btExit hides the customers of that category
                // from the list.
                boxes.SetItemChecked(boxes.Items.IndexOf("Ukryta"), false);
                ((System.Windows.Forms.Button)Get(f, "btExit")).PerformClick();
            });
            Call(list, "btCategory_Click");
            var ids = list.dgvClients.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Id"].Value.ToString()).ToList();
            Assert.DoesNotContain(a.Id.ToString(), ids);
            Assert.Contains(b.Id.ToString(), ids);
        }

        [Fact]
        public void TickedCustomersAreExportedAndImportDialogReadsThemBack()
        {
            // markup characters in an address are carried through the export file
            Customer a = NewCustomer("Edward", "Eksportowy", "Opole & <Brzeg>"), b = NewCustomer("Ewa", "Eksportowa", "Opole");
            NewCustomer("Emil", "Pozostaly", "Opole");
            // The "N" format gives 32 hex digits without hyphens, so every run writes to a file
            // name not used before.
            string file = Path.Combine(Path.GetTempPath(), "eksport-" + Guid.NewGuid().ToString("N") + ".aue");
            CustomerList list = OpenList();
            Tick(list, a, b);
            When<ExportDialog>(f =>
            {
                ((System.Windows.Forms.TextBox)Get(f, "tbFile")).Text = file;
                ((System.Windows.Forms.Button)Get(f, "btExport")).PerformClick();
            });
            Press(list, "tbExport");
            Assert.True(File.Exists(file));
            // The export must not leave a users.xml file in the program folder.
            Assert.False(File.Exists(Path.Combine(Application.StartupPath, "users.xml")));

            // The import dialog is given the VERSION value read through reflection from the static
            // field of WeldeLio.Program.
            ImportDialog import = new ImportDialog(null, file, (string)typeof(WeldeLioMain).Assembly.GetType("WeldeLio.Program").GetField("VERSION").GetValue(null));
            var names = ((System.Windows.Forms.ListView)Get(import, "customersList")).Items.Cast<ListViewItem>()
                .Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text).ToList();
            Assert.Contains("Eksportowy " + a.Pesel, names);
            Assert.Contains("Eksportowa " + b.Pesel, names);
            // The third customer was not ticked, so it must be missing from the file.
            Assert.DoesNotContain(names, n => n.StartsWith("Pozostaly"));
            import.Dispose();
        }

        [Fact]
        public void ListPrintPutsTheListRowsAndFieldsOnTheReport()
        {
            Customer a = NewCustomer("Wiktor", "Wydrukowy", "Opole");
            CustomerList list = OpenList();
            Microsoft.Reporting.WinForms.LocalReport report = null;
            When<AppModules.CustomerList.CustomerReport>(f =>
            {
                // The nested handler is registered inside the first callback, before btApply opens
                // the report window. It keeps that window's LocalReport and closes the window, and
                // this ends both modal loops in turn.
                When<AppModules.CustomerList.CustomerReportShow>(show => { report = show.repViewer.LocalReport; show.Close(); });
                ((System.Windows.Forms.Button)Get(f, "btApply")).PerformClick();
            });
            Press(list, "tbbReport");
            Assert.EndsWith("CustomerList.rdlc", report.ReportPath);
            DataTable rows = (DataTable)report.DataSources.Single(d => d.Name == "dataSetCustomers_dataTableCustomers").Value;
            // The report data holds exactly as many rows as the grid shows.
            Assert.Equal(list.dgvClients.Rows.Count, rows.Rows.Count);
            // Id is compared as a string because the report table holds it as text.
            Assert.Contains(rows.Rows.Cast<DataRow>(), r => (string)r["LastName"] == "Wydrukowy" && (string)r["Id"] == a.Id.ToString());
        }

        [Fact]
        public void AddressLabelsOfTickedCustomers()
        {
            Customer a = NewCustomer("Leon", "Etykietowy", "Lublin"), b = NewCustomer("Lena", "Bezadresowa", "Lublin");
            // b loses all its addresses, so only a gives a label, even though both customers are
            // ticked.
            Address.DeleteByCustomer(b.Id);
            CustomerList list = OpenList();
            Tick(list, a, b);
            DataTable labels = null;
            // As with the list print, the options dialog registers the handler for the show window
            // before btPrint opens it.
            When<TelerikReports.FormBusinessCards2Columns>(f =>
            {
                When<TelerikReports.TelerikReportShow>(show => { labels = (DataTable)show.Viever.Report.DataSource; show.Close(); });
                ((System.Windows.Forms.Button)Get(f, "btPrint")).PerformClick();
            });
            Press(list, "tbbSnailLabel");
            // Each label row is its fields joined with "|": the name, the street, then the
            // postcode and city together.
            Assert.Equal(new[] { "Leon Etykietowy|Polna 1|30-001 Lublin" }, labels.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
        }

        [Fact]
        public void EventsReportIsShownAsHtml()
        {
            WeldeLio.Data.Calendar ev = new WeldeLio.Data.Calendar();
            ev.Title = "Spotkanie raportowe"; ev.Description = "omówienie polisy"; ev.EventTypeId = Events.EventTypeMeetingId;
            // The meeting starts at 9:00 tomorrow and lasts one hour, with its repeat date set to
            // its start.
            ev.Start = DateTime.Today.AddDays(1).AddHours(9); ev.End = ev.Start.AddHours(1); ev.RepeatDate = ev.Start;
            ev.Create();
            EventReport report = new EventReport();
            Host(report);
            ((RadioButton)Get(report, "rbEventTypeAll")).Checked = true;
            Call(report, "bPrint_Click");
            string html = File.ReadAllText(Path.Combine(Application.StartupPath, "Report", "EventsReport.htm"));
            Assert.Contains("<h1>Raport wszystkich zdarzeń</h1>", html);
            Assert.Contains("<td>Spotkanie raportowe</td>", html);
            Assert.Contains("omówienie polisy", html);
            // The placeholder "style_data" must not be left in the written HTML.
            Assert.DoesNotContain("style_data", html);
        }

        [Fact]
        public void CustomerCardReportIsShownAsHtml()
        {
            Customer a = NewCustomer("Karol", "Kartowy", "Opole");
            Telephone t = new Telephone();
            t.Number = "501 002 003"; t.Type = "komórka"; t.CustomerId = a.Id;
            t.Create();
            // The card is not built through Host, so the test's context is set here directly.
            SynchronizationContext.SetSynchronizationContext(new UiContext());
            // GetUninitializedObject builds the main window without running its constructor. Only
            // UserId is set, which points the card at the new customer.
            WeldeLioMain main = (WeldeLioMain)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(WeldeLioMain));
            main.UserId = a.Id;
            CustomerData card = new CustomerData(main);
            card.Show();
            // The HTML is read back from Report under the startup folder once the handler returns.
            Call(card, "button5_Click");
            string html = File.ReadAllText(Path.Combine(Application.StartupPath, "Report", "CustomerReport.htm"));
            Assert.Contains("<h1>Raport informacji o kliencie</h1>", html);
            Assert.Contains("<h2>Karol Kartowy</h2>", html);
            Assert.Contains("<td>501 002 003</td>", html);
            card.Hide();
        }

        [Fact]
        public void PrintsScreenReportsTheHandedOverCustomers()
        {
            Customer a = NewCustomer("Rafał", "Raportowy", "Opole"), b = NewCustomer("Róża", "Raportowa", "Opole");
            Reports reports = new Reports();
            // The screen is hidden while it is hosted and the customers are handed over, and it is
            // then shown. The assertion checks that both handed-over customers are in lbCustomers
            // after Show.
            reports.Hide();
            Host(reports);
            reports.SelectedCustomers = new List<WeldeLio.Data.CustomerList>();
            reports.SelectedCustomers.Add(WeldeLio.Data.CustomerList.FindByCustomerId(a.Id));
            reports.SelectedCustomers.Add(WeldeLio.Data.CustomerList.FindByCustomerId(b.Id));
            reports.Show();
            Assert.Equal(2, ((System.Windows.Forms.ListBox)Get(reports, "lbCustomers")).Items.Count);
            Call(reports, "btCustomerReport_Click");
            string html = File.ReadAllText(Path.Combine(Application.StartupPath, "Report", "CustomersReport.htm"));
            Assert.Contains("<h2>Rafał Raportowy</h2>", html);
            Assert.Contains("<h2>Róża Raportowa</h2>", html);
            Assert.Contains("<td>Polna 1</td>", html);
        }

        [Fact]
        public void PaymentsOfAMonthListInstalmentsAndDuePremiums()
        {
            Customer a = NewCustomer("Paweł", "Płatnik", "Opole");
            Checks check = new Checks();
            // The check has a count of 2, matching the two instalments made below.
            check.CheckInsuranceType = Checks.CheckInsuranceTypeNames.FortuneInsurance; check.Count = 2;
            check.Create();
            FortuneInsurance fortune = new FortuneInsurance();
            fortune.CustomerId = a.Id; fortune.Number = "MAJ/" + a.Id; fortune.CheckId = check.Id;
            // The start, creation and end dates are all set to 1 January 2031.
            fortune.StartFrom = fortune.CreateDate = fortune.EndOn = new DateTime(2031, 1, 1);
            fortune.Create();
            foreach (int month in new[] { 3, 4 })
            {
                CheckInstallments i = new CheckInstallments();
                // Months 3 and 4 give IndexNum 1 and 2. Each instalment is 150.5, due on the 10th
                // of its month.
                i.CheckId = check.Id; i.IndexNum = month - 2; i.Height = 150.5; i.PayDate = new DateTime(2031, month, 10); i.MadeDate = i.PayDate;
                i.Create();
            }
            // Both policies start on 15 January 2030, so their premiums fall on the 15th. The
            // monthly one appears in March; the quarterly one falls in January, April, July and
            // October, so it is missing in March and present in April.
            NewLifePolicy(a, "ZYC/M/" + a.Id, "Miesięcznie", 100);
            NewLifePolicy(a, "ZYC/K/" + a.Id, "Kwartalnie", 300);

            PaymentsReport(new DateTime(2031, 3, 1), out List<string> march);
            // The amount 150.5 shows as "150,50", and this instalment's status column reads
            // "niezapłacona".
            Assert.Contains("2031-03-10|Płatnik Paweł|MAJ/" + a.Id + "|150,50|niezapłacona", march);
            Assert.Contains("2031-03-15|Płatnik Paweł|ZYC/M/" + a.Id + "|100,00|", march);
            Assert.DoesNotContain(march, r => r.Contains("ZYC/K/"));
            PaymentsReport(new DateTime(2031, 4, 1), out List<string> april);
            Assert.Contains("2031-04-15|Płatnik Paweł|ZYC/K/" + a.Id + "|300,00|", april);
        }

        static void NewLifePolicy(Customer c, string number, string collection, float premium)
        {
            Policy p = new Policy();
            p.PolicyNumber = number; p.CustomerId = c.Id; p.Description = "";
            p.StartDate = new DateTime(2030, 1, 15); p.RemindEnd = p.StartDate; p.EndDate = Nullables.NullableDateTime.Default;
            p.Create();
            PolicyYears y = new PolicyYears();
            y.PolicyNumber = number; y.Year = 2031; y.Collection = premium;
            // The collection type is looked up by its name, such as "Miesięcznie" or "Kwartalnie".
            y.CollectionTypeId = CollectionType.FindByType(collection).Id;
            y.Create();
        }

        static void PaymentsReport(DateTime month, out List<string> rows)
        {
            var window = new AppModules.Payments.PaymentsReport();
            window.Show();
            ((DateTimePicker)Get(window, "dtpMonth")).Value = month;
            rows = ((System.Windows.Forms.ListView)Get(window, "lvPayments")).Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", new[] { 0, 1, 2, 4, 5 }.Select(n => i.SubItems[n].Text))).ToList();
            // The window is closed after each month, so every call reads a freshly built report.
            window.Close();
        }
    }
}
