// Tests of the calendar, events report, desktop ('Pulpit') and reminder of WeldeLio.exe on a copy of the built
// database (DataTestDb), each through the screen as the main window builds it (one WeldeLioMain, not shown).
extern alias DayViewLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using DayViewLib::Calendar;
using WeldeLio.Data;
using Xunit;
using DataCalendar = WeldeLio.Data.Calendar;

using static WeldeLio.Tests.TestUtil;
namespace WeldeLio.Tests
{
    /// <summary>
    /// Shares the xUnit collection named Data with other database tests, so none of them run in
    /// parallel with these.
    /// </summary>
    [Collection("Data")]
    public class CalendarTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test; the WinForms
        /// synchronization context lets code that captures the current context, such as a
        /// BackgroundWorker, post back through this thread's message queue.
        /// </summary>
        public CalendarTests()
        {
            DataTestDb.Open();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// Invokes a private instance handler by name through reflection; an overloaded name throws
        /// AmbiguousMatchException, a missing one gives a null MethodInfo, and exceptions from the
        /// handler arrive wrapped in TargetInvocationException.
        /// </summary>
        static void Call(object o, string handler, object sender, EventArgs e)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { sender, e });
        }

        /// <summary>Calls a method with the given arguments.</summary>
        static void Call(object o, string method, object[] args)
        {
            // The array must match the method's parameters in number and type; an empty array
            // calls a parameterless method such as ShowRss.
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Without a sender the object itself is passed, and a null e becomes EventArgs.Empty.
        /// </summary>
        static void Call(object o, string handler, EventArgs e = null) { Call(o, handler, o, e ?? EventArgs.Empty); }

        /// <summary>Runs run; meanwhile every modal window matching match (a message box, say) gets result.</summary>
        static void Answer(Func<Form, bool> match, DialogResult result, Action run)
        {
            // A WinForms timer ticks only while a message loop runs on this thread, which here
            // means inside the modal windows run opens; every 100 ms each matching modal form is
            // given the result, which closes it, and the forms are copied first because closing
            // changes OpenForms.
            using (var t = new System.Windows.Forms.Timer { Interval = 100 })
            {
                t.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && match(f)).ToArray()) f.DialogResult = result; };
                t.Start();
                run();
            }
        }

        /// <summary>
        /// Message boxes are recognised by the name of their internal form type, which is not
        /// public.
        /// </summary>
        static bool IsMessageBox(Form f) { return f.GetType().Name == "MessageBoxForm"; }

        /// <summary>Runs run, which opens a modal T; act works on it inside its modal loop.</summary>
        static void OnDialog<T>(Action<T> act, Action run) where T : Form
        {
            // The timer stops before act, so act runs once, on the first visible T, from within
            // that dialog's modal loop; run returns only after the dialog closes, so act ends by
            // closing it or by pressing a button that does. If run opens no T, act never runs.
            using (var t = new System.Windows.Forms.Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                    if (f != null) { t.Stop(); act(f); }
                };
                t.Start();
                run();
            }
        }

        /// <summary>
        /// Shared by all tests of this class and kept for the whole run, so state one test leaves
        /// in it is seen by later tests.
        /// </summary>
        static WeldeLioMain main;

        /// <summary>The main window, built once; the licence check it starts in the background ends with
        /// questions (register? ...), all answered No here before the tests go on.</summary>
        static WeldeLioMain Main()
        {
            if (main == null)
            {
                WeldeLio.Data.Settings.ReminderRunOnStartup = false;
                main = new WeldeLioMain();
                // While the wait runs, every modal form other than the main window is answered No,
                // message box or not.
                Answer(f => f != main, DialogResult.No, () => AwaitLicenceCheck(main));
            }
            return main;
        }

        /// <summary>A calendar screen as the main window creates it (fresh for each test).</summary>
        static Events NewEvents()
        {
            // Set up as the main window sets up its calendar screen, but not placed on any form
            // unless a test does so.
            return new Events { Dock = DockStyle.Fill, MainParent = Main(), Reloadable = true };
        }

        static Customer NewCustomer(string first, string last)
        {
            Customer c = new Customer();
            c.FirstName = first; c.LastName = last; c.Pesel = ""; c.Occupation = ""; c.CategoryId = 1;
            c.Create();
            return c;
        }

        static DataCalendar NewEvent(DateTime start, int type, string title, int customerId = -1)
        {
            DataCalendar c = new DataCalendar();
            // The event always lasts one hour; a customer id of -1 is used for events with no
            // customer.
            c.Start = start; c.End = start.AddHours(1); c.Title = title; c.EventTypeId = type; c.CustomerId = customerId;
            c.Create();
            return c;
        }

        // Mono's WebBrowser renders nothing here: its engine is replaced by this recorder of the calls it gets.
        class Recorder : RealProxy
        {
            /// <summary>
            /// Shared with the nested recorders made for interface results, so one list collects
            /// every call in order.
            /// </summary>
            public List<string> Calls;
            public Recorder(Type t, List<string> calls) : base(t) { Calls = calls; }
            /// <summary>
            /// Each call on the transparent proxy arrives here as a message: a call with arguments
            /// is recorded as its method name, a space and its first argument, so a page written as
            /// HTML becomes one string the tests search; an interface result gets a further
            /// recorder, a value type its default (0, false) and anything else null.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Type rt = ((MethodInfo)call.MethodBase).ReturnType;
                if (call.ArgCount > 0) Calls.Add(call.MethodName + " " + call.GetArg(0));
                object ret = rt.IsInterface ? new Recorder(rt, Calls).GetTransparentProxy()
                    : rt.IsValueType && rt != typeof(void) ? Activator.CreateInstance(rt) : null;
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }
        }

        static List<string> Record(WebBrowser wb)
        {
            var calls = new List<string>();
            // The browser's private host field is replaced by a proxy of the field's own type, so
            // the assignment is accepted and every later call to the host lands in the returned
            // list.
            FieldInfo host = typeof(WebBrowserBase).GetField("webHost", BindingFlags.NonPublic | BindingFlags.Instance);
            host.SetValue(wb, new Recorder(host.FieldType, calls).GetTransparentProxy());
            return calls;
        }

        [Fact]
        public void ReminderPopsUpForEventDueSoonAndDoneMarksIt()
        {
            // Due one minute from now, so the reminder is expected to show it while the loop below
            // waits.
            DataCalendar cal = NewEvent(DateTime.Now.AddMinutes(1), Events.EventTypeRemindId, "Zadzwonić do klienta"); // the reminder compares only the times of day
            // The reminder runs on its own STA thread, as its windows require; as a background
            // thread it cannot keep the process alive, and it is aborted once the loop ends.
            Thread reminder = new Thread(Reminder.rThread) { IsBackground = true };
            reminder.SetApartmentState(ApartmentState.STA);
            reminder.Start();
            bool shown = false;
            // Polls for at most 120 × 250 ms, that is 30 seconds.
            for (int i = 0; i < 120 && !shown; i++)
            {
                Thread.Sleep(250);
                // Popups belong to the reminder thread, so their controls are read and clicked
                // only through Invoke; the forms are copied since clicks close them.
                foreach (popup p in Application.OpenForms.OfType<popup>().ToArray())
                {
                    // other tests' events may be due too: those are closed
                    bool mine = (string)p.Invoke(new Func<string>(() => Get<Label>(p, "lTitle").Text)) == cal.Title;
                    // Done is pressed on this test's popup, which must set Reported to 1; other
                    // popups are only closed.
                    p.Invoke(new Action(() => Get<Button>(p, mine ? "bDone" : "bClose").PerformClick()));
                    shown |= mine;
                }
            }
            reminder.Abort();
            Assert.True(shown);
            Assert.Equal(1, DataCalendar.Find(cal.Id).Reported);
        }

        [Fact]
        public void PopupPostponesByTheChosenTime()
        {
            REvent ev = new REvent { Id = 4242, Title = "Spotkanie", StartDate = DateTime.Now, EndDate = DateTime.Now.AddHours(1) };
            // The popup is never shown; its click handler is called directly and the popup is
            // disposed afterwards.
            using (popup p = new popup(ev))
            {
                Get<ComboBox>(p, "cbDelay").SelectedIndex = 2;
                Call(p, "bDelay_Click");
            }
            // delayList is static and may hold entries from earlier tests, so the newest one is
            // taken.
            delays d = Reminder.delayList.Last();
            Assert.Equal(4242, d.eventid);
            Assert.Equal(1, d.delay); // under 15: hours, as the reminder reads it
        }

        [Fact]
        public void DesktopNewsShowsTheSavedFeedOrSaysItCouldNotLoad()
        {
            // Loading the desktop makes it the main window's activeControl.
            Main().LoadControl("MainWindowsPanel");
            // Declared first so the lambda can call itself; it yields every descendant, each child
            // followed by its own descendants, without the root.
            Func<Control, IEnumerable<Control>> all = null;
            all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            News news = all(Main().activeControl).OfType<News>().Single();
            // Installed before ShowRss so the page it writes is captured.
            List<string> page = Record(Get<WebBrowser>(news, "webPage"));
            string feed = Path.Combine(Application.StartupPath, "news.xml");
            // With news.xml missing the feed can't load; File.Delete does not throw when the file
            // is absent.
            File.Delete(feed);
            Call(news, "ShowRss", new object[0]);
            Assert.Contains(page, call => call.Contains("Nie udało się pobrać aktualności."));
            // A minimal RSS 2.0 feed with one item and no categories; the item's title must come
            // out as a title div.
            File.WriteAllText(feed, "<?xml version=\"1.0\" encoding=\"utf-8\"?><rss version=\"2.0\"><channel><title>Aktualności</title>"
                + "<item><title>Nowe stawki OC</title><description>Od maja</description></item></channel></rss>");
            // The feed is removed even when ShowRss throws, so later runs start without it.
            try { Call(news, "ShowRss", new object[0]); }
            finally { File.Delete(feed); }
            Assert.Contains(page, call => call.Contains("<div class=\"title\">Nowe stawki OC</div>"));
        }

        [Fact]
        public void LinksAreAddedToTheEndAndDeleted()
        {
            using (Form f = new Form())
            {
                // Showing the form creates the control and its handle; the count is taken only
                // then, so whatever the list loads becomes the baseline.
                var links = new WeldeLio.AppModules.Pulpit.LinksShortcuts.LinksAndShortcutsManager { Dock = DockStyle.Fill, Reloadable = true };
                f.Controls.Add(links);
                f.Show();
                ListView lv = Get<ListView>(links, "lvLinks");
                int before = lv.Items.Count;
                Get<TextBox>(links, "tbName").Text = "Ubezpieczyciel";
                Get<TextBox>(links, "tbUrl").Text = "http://127.0.0.1/";
                Call(links, "bAdd_Click");
                Assert.Equal(before + 1, lv.Items.Count);
                // The new link is expected last both in the database and in the list, at index
                // before.
                Links added = Links.FindAll().Last();
                Assert.Equal("http://127.0.0.1/", added.Url);
                Assert.Equal(added.Id, ((Links)lv.Items[before].Tag).Id);
                lv.Items[before].Selected = true;
                Call(links, "bDelete_Click");
                // After the selected item is deleted, the database count must be back to the
                // list's earlier count.
                Assert.Equal(before, Links.FindAll().Length);
            }
        }

        [Fact]
        public void CalendarAddsEventOnEmptySlotAfterOverlapWarning()
        {
            Customer c = NewCustomer("Adam", "Terminowy");
            // A fixed day far from today, away from the events other tests create around today.
            DateTime day = new DateTime(2031, 3, 12);
            // Occupies 11:00 to 12:00 for this customer.
            NewEvent(day.AddHours(11), Events.EventTypeMeetingId, "Zajęte", c.Id);
            Events ev = NewEvents();
            DayView view = Get<DayView>(ev, "appDay");
            view.StartDate = day;
            // With no appointment selected and the selection at 10:30, a double click opens the
            // dialog for a new event there; ending an hour later at 11:30, it overlaps the 11:00
            // meeting, which brings up the box titled Spotkania.
            view.SelectedAppointment = null;
            view.SelectionStart = day.AddHours(10.5);
            // Set opposite to the expected values, so the asserts fail if act never runs.
            bool savedAfterCancel = true, openAfterCancel = false;
            OnDialog<CalendarEvent>(ce =>
            {
                Get<TextBox>(ce, "tbTitle").Text = "Nowe spotkanie";
                Get<ComboBox>(ce, "cbCustomer").SelectedValue = c.Id;
                Get<ComboBox>(ce, "cbType").SelectedValue = Events.EventTypeMeetingId;
                // Cancel on the warning must leave the event unsaved and the dialog open; OK then
                // saves it and closes the dialog.
                Answer(f => IsMessageBox(f) && f.Text == "Spotkania", DialogResult.Cancel, () => Get<Button>(ce, "btSave").PerformClick());
                savedAfterCancel = DataCalendar.FindBetween(day, day.AddDays(1)).Any(x => x.Title == "Nowe spotkanie");
                openAfterCancel = ce.Visible;
                Answer(f => IsMessageBox(f) && f.Text == "Spotkania", DialogResult.OK, () => Get<Button>(ce, "btSave").PerformClick());
            }, () => Call(ev, "appDay_DoubleClick"));

            Assert.False(savedAfterCancel);
            Assert.True(openAfterCancel);
            DataCalendar saved = DataCalendar.FindBetween(day, day.AddDays(1)).Single(x => x.Title == "Nowe spotkanie");
            Assert.Equal(day.AddHours(10.5), saved.Start);
            Assert.Equal(day.AddHours(11.5), saved.End);
            Assert.Equal(c.Id, saved.CustomerId);
            // The screen's appointment list must also hold the saved event.
            Assert.Contains(Get<List<Appointment>>(ev, "m_Appointments"), a => a.CalendarId == saved.Id);
        }

        [Fact]
        public void CustomerListBesideCalendarFiltersAndPlansMeeting()
        {
            Customer c = NewCustomer("Feliks", "Planowany");
            Events ev = NewEvents();
            var customers = Get<WeldeLio.AppModules.CustomersListWithFilter>(ev, "customersListWithFilter1");
            // On a shown form the screen and its customer list get their handles and load their
            // data.
            using (Form f = new Form { Width = 1000, Height = 700 })
            {
                f.Controls.Add(ev);
                f.Show();
                // A lowercase fragment of the last name; the filter is expected to match this one
                // customer only.
                Get<TextBox>(customers, "tbFilter").Text = "planowan";
                ListBox lb = Get<ListBox>(customers, "lbCustomers");
                Assert.Equal(new[] { c.Id }, lb.Items.Cast<Customer>().Select(x => x.Id));
                // Double-clicking the selected customer is expected to open a new event with that
                // customer chosen; any message box shown on saving is answered OK.
                lb.SelectedIndex = 0;
                object chosen = null;
                OnDialog<CalendarEvent>(ce =>
                {
                    chosen = Get<ComboBox>(ce, "cbCustomer").SelectedValue;
                    Get<TextBox>(ce, "tbTitle").Text = "Plan";
                    Answer(IsMessageBox, DialogResult.OK, () => Get<Button>(ce, "btSave").PerformClick());
                }, () => Call(customers, "lbCustomers_DoubleClick"));
                Assert.Equal(c.Id, chosen);
                // The planned meeting must start on a full hour.
                Assert.Contains(DataCalendar.FindByCustomer(c.Id), x => x.Title == "Plan" && x.Start.Minute == 0);
            }
        }

        [Fact]
        public void CalendarEventIsResizedEditedAndDeleted()
        {
            Customer c = NewCustomer("Beata", "Zmienna");
            DateTime day = new DateTime(2031, 3, 19);
            DataCalendar cal = NewEvent(day.AddHours(9), Events.EventTypeMeetingId, "Do zmiany", c.Id);
            Events ev = NewEvents();
            DayView view = Get<DayView>(ev, "appDay");
            view.StartDate = day;
            // Reloads after the date change so the event is among the shown appointments.
            ev.ReloadData();
            // Fetched anew before each step, since a reload may replace the Appointment objects.
            Func<Appointment> shown = () => Get<List<Appointment>>(ev, "m_Appointments").Single(a => a.CalendarId == cal.Id);

            Appointment app = shown();
            // The event runs from 9:00 to 10:00; moving its end to 11:00 and calling the resize
            // handler must store the new end.
            app.EndDate = day.AddHours(11);
            view.SelectedAppointment = app;
            Call(ev, "appDay_ResizedAppointment", view, EventArgs.Empty);
            Assert.Equal(day.AddHours(11), DataCalendar.Find(cal.Id).End);

            view.SelectedAppointment = shown();
            OnDialog<CalendarEvent>(ce =>
            {
                Get<TextBox>(ce, "tbTitle").Text = "Zmienione";
                // Ticking done is expected to set Reported to 1, and the edit must keep the end
                // set by the resize.
                Get<CheckBox>(ce, "cbDone").Checked = true;
                Get<Button>(ce, "btSave").PerformClick();
            }, () => Call(ev, "appDay_DoubleClick"));
            DataCalendar edited = DataCalendar.Find(cal.Id);
            Assert.Equal("Zmienione", edited.Title);
            Assert.Equal(1, edited.Reported);
            Assert.Equal(day.AddHours(11), edited.End);

            view.SelectedAppointment = shown();
            // Deleting asks Yes or No; after Yes, Find gives null and the appointment leaves the
            // screen.
            OnDialog<CalendarEvent>(ce => Answer(IsMessageBox, DialogResult.Yes, () => Get<Button>(ce, "btDelete").PerformClick()),
                () => Call(ev, "appDay_DoubleClick"));
            Assert.Null(DataCalendar.Find(cal.Id));
            Assert.DoesNotContain(Get<List<Appointment>>(ev, "m_Appointments"), a => a.CalendarId == cal.Id);
        }

        [Fact]
        public void EditedEventShowsItsCustomerAndDodajSelectsTheNewOne()
        {
            // Created first, with a last name that sorts ahead of the event's customer, so a combo
            // showing Wierny shows that it picks the event's customer and not the first entry.
            NewCustomer("Albin", "Abacki");
            Customer c = NewCustomer("Wiktor", "Wierny");
            DateTime day = new DateTime(2031, 3, 26);
            DataCalendar cal = NewEvent(day.AddHours(9), Events.EventTypeMeetingId, "Wizyta", c.Id);
            Events ev = NewEvents();
            Get<DayView>(ev, "appDay").StartDate = day;
            ev.ReloadData();
            Get<DayView>(ev, "appDay").SelectedAppointment = Get<List<Appointment>>(ev, "m_Appointments").Single(a => a.CalendarId == cal.Id);
            object shown = null, chosen = null;
            OnDialog<CalendarEvent>(ce =>
            {
                ComboBox box = Get<ComboBox>(ce, "cbCustomer");
                shown = box.SelectedValue;
                // A nested OnDialog: from inside the event dialog the add button opens a
                // NewCustomer dialog, which is filled and saved; the combo must then show the new
                // customer as last name, then first name.
                OnDialog<NewCustomer>(nc => { Get<TextBox>(nc, "tbFirstName").Text = "Nina"; Get<TextBox>(nc, "tbLastName").Text = "Dodana"; Get<Button>(nc, "btSave").PerformClick(); },
                    () => Get<Button>(ce, "btEventCustomerAdd").PerformClick());
                chosen = box.Text;
                // Closing ends the event dialog's modal loop, so run returns.
                ce.Close();
            }, () => Call(ev, "appDay_DoubleClick"));
            Assert.Equal(c.Id, shown);
            Assert.Equal("Dodana Nina", chosen);
        }

        [Fact]
        public void CalendarShowsBirthdaysNameDaysAnniversariesInstalmentsAndDescribesThem()
        {
            Customer c = NewCustomer("Celina", "Jubilatka");
            // Birthday on 16 April and name day on 17 April; only day and month are expected to
            // count.
            c.BirthDate = new DateTime(1980, 4, 16); c.NamesDay = new DateTime(2000, 4, 17);
            c.Save();
            Policy p = new Policy();
            p.PolicyNumber = "ROCZ/" + c.Id; p.CustomerId = c.Id; p.Description = "";
            // A policy starting on 18 April, with no end date.
            p.StartDate = new DateTime(2020, 4, 18); p.RemindEnd = new DateTime(2031, 1, 1); p.EndDate = Nullables.NullableDateTime.Default;
            p.Create();
            CheckInstallments rate = new CheckInstallments();
            // An instalment due and paid on 15 April, expected in the calendar as a paid Rachunek
            // entry.
            rate.CheckId = -c.Id; rate.IndexNum = 1; rate.Height = 250; rate.PayDate = new DateTime(2031, 4, 15); rate.MadeDate = rate.PayDate; rate.Paid = true;
            rate.Create();

            Events ev = NewEvents();
            using (Form f = new Form { Width = 1000, Height = 700 })
            {
                f.Controls.Add(ev);
                f.Show();
                DayView view = Get<DayView>(ev, "appDay");
                // 16 April 2031 is a Wednesday, so the view starts on Monday the 14th, and the
                // entries for the 15th to the 18th all fall in that week.
                view.StartDate = ev.GetDateOfMonday(new DateTime(2031, 4, 16));
                ev.ReloadData();
                List<Appointment> apps = Get<List<Appointment>>(ev, "m_Appointments");
                Appointment birthday = apps.Single(a => a.CalendarEventTypeId == Events.EventTypeBirthDayId && a.CustomerId == c.Id);
                // Birthdays are placed at 04:00 on the day.
                Assert.Equal(new DateTime(2031, 4, 16, 4, 0, 0), birthday.StartDate);
                Assert.Contains(apps, a => a.CalendarEventTypeId == Events.EventTypeNamesDayId && a.CustomerId == c.Id && a.StartDate.Day == 17);
                Assert.Contains(apps, a => a.CalendarEventTypeId == Events.EventTypePolicyAnniversaryId && a.PolicyNumber == p.PolicyNumber && a.StartDate.Day == 18);
                Assert.Contains(apps, a => a.CalendarEventTypeId == Events.EventTypeDrivingInsuranceId && a.Title.StartsWith("Rachunek: ") && a.Reported == 1 && a.StartDate.Day == 15);

                // the pointer over the birthday fills the panel under the calendar
                view.Refresh();
                // After Refresh draws the view, a 1000 × 500 pixel area is searched in 5-pixel
                // steps for a point over the birthday; First throws if none is found.
                System.Drawing.Point at = Enumerable.Range(0, 200).SelectMany(x => Enumerable.Range(0, 100).Select(y => new System.Drawing.Point(x * 5, y * 5)))
                    .First(pt => { Appointment a = view.GetAppointmentAt(pt.X, pt.Y); return a != null && a.CalendarEventTypeId == Events.EventTypeBirthDayId && a.CustomerId == c.Id; });
                // A pointer move over that point is expected to fill the status panel with the
                // customer's list text and the type Urodziny.
                Call(ev, "appDay_MouseMove", view, new MouseEventArgs(MouseButtons.None, 0, at.X, at.Y, 0));
                EventAppointmentStatus status = Get<EventAppointmentStatus>(ev, "eventAppointmentStatus");
                Assert.True(status.Visible);
                Assert.Equal(c.ListValue, status.Title);
                Assert.Equal("Urodziny", status.Type);
            }
        }

        [Fact]
        public void TwentyNinthOfFebruaryIsShownOnTheLastDayOfFebruaryInOtherYears()
        {
            Customer c = NewCustomer("Luty", "Przestepny");
            c.BirthDate = new DateTime(2000, 2, 29); c.Save();
            Policy p = new Policy();
            p.PolicyNumber = "LUTY/" + c.Id; p.CustomerId = c.Id; p.Description = "";
            p.StartDate = new DateTime(2024, 2, 29); p.RemindEnd = new DateTime(2031, 1, 1); p.EndDate = Nullables.NullableDateTime.Default;
            p.Create();
            Events ev = NewEvents();
            // Leap-day dates in a week of a year with no 29 February: both are expected on 28
            // February at 04:00.
            DateTime from = new DateTime(2027, 2, 22), to = new DateTime(2027, 3, 1);
            Assert.Equal(new DateTime(2027, 2, 28, 4, 0, 0), ev.LoadBirthAndNamesAppointments(from, to).Single(a => a.CustomerId == c.Id).StartDate);
            Assert.Equal(new DateTime(2027, 2, 28, 4, 0, 0), ev.LoadPolicyAnniversaryAppointments(from, to).Single(a => a.PolicyNumber == p.PolicyNumber).StartDate);
        }

        [Fact]
        public void CalendarSwitchesDayWeekAndMonthViews()
        {
            Events ev = NewEvents();
            DayView view = Get<DayView>(ev, "appDay");
            ToolBar bar = Get<ToolBar>(ev, "toolBarList");
            // Passes the named toolbar button to the handler, as a real click would.
            Action<string> click = name => Call(ev, "toolBarList_ButtonClick", bar, new ToolBarButtonClickEventArgs(bar.Buttons[name]));
            click("tbbDayLook");
            Assert.Equal(1, view.DaysToShow);
            Assert.Equal(DateTime.Today, view.StartDate);
            click("tbbMonthLook");
            Assert.Equal(30, view.DaysToShow);
            Assert.Equal(1, view.StartDate.Day);
            click("tbbNext");
            // The month after the shown one: Month % 12 + 1 turns December, 12, into 1 and May, 5,
            // into 6.
            Assert.Equal(DateTime.Today.Month % 12 + 1, view.StartDate.Month);
            click("tbbWeekLook");
            Assert.Equal(7, view.DaysToShow);
            Assert.Equal(DayOfWeek.Monday, view.StartDate.DayOfWeek);
        }

        [Fact]
        public void DayPlanListsTheDaysEventsAndPrintsThem()
        {
            DateTime day = new DateTime(2031, 5, 7);
            Address a = new Address();
            // An address with no customer and no type, linked to the reminder below; its city must
            // appear in the printout.
            a.Street = "Długa 5"; a.City = "Gdańsk"; a.ZipCode = ""; a.CustomerId = -1; a.AddressTypeId = -1;
            a.Create();
            DataCalendar cal = NewEvent(day.AddHours(8), Events.EventTypeRemindId, "Przegląd polis");
            cal.AddressId = a.Id; cal.Save();
            Customer born = NewCustomer("Bożena", "Bezadresowa"); // a birthday of a customer without an address
            born.BirthDate = new DateTime(1970, 5, 7); born.Save();
            // ReportView reads the stylesheets from Report\ under Application.StartupPath (in the test host, the host's folder)
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report"), to = Path.Combine(Application.StartupPath, "Report");
            // Every file of Report is copied, overwriting copies from earlier runs.
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
            Events ev = NewEvents();
            ToolBar bar = Get<ToolBar>(ev, "toolBarList");
            int rows = 0;
            OnDialog<DayTasksDialog>(d =>
            {
                // Choosing the day is expected to refill lvTasks.
                Get<MonthCalendar>(d, "mcDays").SetDate(day);
                rows = Get<ListView>(d, "lvTasks").Items.Count;
                Get<Button>(d, "bPrint").PerformClick();
                d.Close();
            }, () => Call(ev, "toolBarList_ButtonClick", bar, new ToolBarButtonClickEventArgs(bar.Buttons["tbbDayPlan"])));
            // Report windows opened by printing are closed; the forms are copied first since
            // closing changes OpenForms.
            foreach (ReportView rv in Application.OpenForms.OfType<ReportView>().ToArray()) rv.Close();
            // One row, for the reminder, although the printout below also names the customer whose
            // birthday falls on that day.
            Assert.Equal(1, rows);
            string html = File.ReadAllText(Path.Combine(Application.StartupPath, "Report", "DayTasks.htm"));
            Assert.Contains("Przegląd polis", html);
            Assert.Contains("Gdańsk", html);
            Assert.Contains("Bożena Bezadresowa", html);
        }

        [Fact]
        public void EventsReportMarksDoneAndListsAllDoneNotDone()
        {
            Customer c = NewCustomer("Dariusz", "Zaległy");
            // A reminder three days old that is not done.
            DataCalendar late = NewEvent(DateTime.Today.AddDays(-3).AddHours(9), Events.EventTypeRemindId, "Zaległy telefon", c.Id);
            Main().LoadControl("EventReport");
            EventReport er = (EventReport)Main().activeControl;
            FlowLayoutPanel list = Get<FlowLayoutPanel>(er, "pMain");
            // Runs the worker's handlers synchronously on this thread instead of in the
            // background: DoWork with a null argument, then RunWorkerCompleted with its result and
            // the screen's currentWorker as sender; gives the item for the late event, or null
            // when it isn't listed.
            Func<RadioButton, EventListItem> load = rb =>
            {
                rb.Checked = true;
                var work = new DoWorkEventArgs(null);
                Call(er, "GetEventsWorker_DoWork", work);
                // Cleared first, so only items the completed handler adds are searched.
                list.Controls.Clear();
                Call(er, "GetEventsWorker_RunWorkerCompleted", Get<BackgroundWorker>(er, "currentWorker"), new RunWorkerCompletedEventArgs(work.Result, null, false));
                return list.Controls.OfType<EventListItem>().FirstOrDefault(i => Get<DataCalendar>(i, "cal").Id == late.Id);
            };

            EventListItem item = load(Get<RadioButton>(er, "rbEventTypeNotDone"));
            Assert.Equal("Dariusz Zaległy", Get<LinkLabel>(item, "llCustomer").Text);
            // Ticking done on the item must store Reported = 1 at once; the event then leaves the
            // not-done list and shows in the done and all lists.
            Get<CheckBox>(item, "cbDone").Checked = true;
            Assert.Equal(1, DataCalendar.Find(late.Id).Reported);
            Assert.Null(load(Get<RadioButton>(er, "rbEventTypeNotDone")));
            Assert.NotNull(load(Get<RadioButton>(er, "rbEventTypeDone")));
            Assert.NotNull(load(Get<RadioButton>(er, "rbEventTypeAll")));
        }

        [Fact]
        public void DesktopShowsTodaysAndExpiredEventsAndOpensThemInTheCalendar()
        {
            Customer c = NewCustomer("Edyta", "Pulpitowa");
            // Today's meeting at 07:00 and a reminder two days overdue.
            DataCalendar today = NewEvent(DateTime.Today.AddHours(7), Events.EventTypeMeetingId, "Spotkanie dzisiaj", c.Id);
            DataCalendar old = NewEvent(DateTime.Today.AddDays(-2).AddHours(7), Events.EventTypeRemindId, "Po terminie", c.Id);
            Main().LoadControl("MainWindowsPanel");
            Control panel = Main().activeControl;
            var meetings = Get<WeldeLio.AppModules.Calendar.Meetings.Meetings>(panel, "mt");
            var expired = Get<WeldeLio.AppModules.Pulpit.MainWindowsEvents.ExpiredEvents>(panel, "exp");
            // Both recorders are installed before the update so the written pages are captured.
            List<string> todayPage = Record(Get<WebBrowser>(meetings, "webPage")), expiredPage = Record(Get<WebBrowser>(expired, "webPage"));
            ((MainWindowsPanel)panel).UpdateEvents();
            // Today's page links the event as ?3/ followed by its id, the overdue page as ?
            // followed by the id; the closing quote keeps id 12 from matching 123.
            Assert.Contains(todayPage, call => call.Contains("?3/" + today.Id + "\"") && call.Contains("Spotkanie dzisiaj"));
            Assert.Contains(expiredPage, call => call.Contains("?" + old.Id + "\"") && call.Contains("Po terminie"));

            string opened = null;
            OnDialog<CalendarEvent>(ce => { opened = Get<TextBox>(ce, "tbTitle").Text; ce.Close(); },
                () => Call(expired, "webPage_Navigating", new WebBrowserNavigatingEventArgs(new Uri("about:blank?" + old.Id), "")));
            Assert.Equal("Po terminie", opened);
            Assert.IsType<Events>(Main().activeControl);
        }
    }
}
