/*
 * Shows a calendar of appointments merged from four sources: stored calendar entries, customers'
 * birthdays and name days, policy anniversaries, and check installments. When the DayView needs
 * items it raises ResolveAppointments. The handler reloads all four sources only if the view's
 * start date has moved, then filters the cached list m_Appointments by the requested range.
 * Toolbar buttons and the two month calendars only change StartDate and CalendarMode and then call
 * SetDaysToShow, so loading waits for the next resolve. Event types read once in the constructor
 * supply names and colors through two arrays indexed by type id.
 */
namespace WeldeLio
{
    using Calendar;
    using Castle.ActiveRecord;
    using NHibernate.Expression;
    using Nullables;
    using Possible.UI.Forms;
    using WeldeLio.AppModules;
    using WeldeLio.Data;
    using WeldeLio.ReportsXML;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Events : PossibleUserControl
    {
        /// <summary>
        /// Set after every event dialog closes. The next ResizedAppointment on a stored entry then
        /// skips saving and clears the flag, so that one resize notification does not write the
        /// dates back.
        /// </summary>
        private bool appEdited;
        /// <summary>
        /// Birthday and name-day items from the last LoadBirthAndNamesAppointments call.
        /// </summary>
        private List<Appointment> Appointments;
        /// <summary>
        /// Installment items from the last LoadChecks call.
        /// </summary>
        private List<Appointment> checksAppointments;
        public System.Windows.Forms.MonthCalendar CalNext;
        public System.Windows.Forms.MonthCalendar CalThis;
        /// <summary>
        /// Indexed directly by CalendarEventType.Id, so only ids 0 to 12 fit. A type with a larger
        /// id throws in the constructor and its slot stays null.
        /// </summary>
        private CalendarEventType[] calendarEventTypes = new CalendarEventType[13];
        public calendarModeType CalendarMode { get; set; }
        private IContainer components;
        /// <summary>
        /// Reset to the view's start year on every resolve. The month button combines it with
        /// today's month.
        /// </summary>
        public int currentYear = DateTime.Now.Year;
        public AppModules.CustomersListWithFilter customersListWithFilter1;
        private EventAppointmentStatus eventAppointmentStatus;
        /// <summary>
        /// Background color for each type id, with the same indexing as calendarEventTypes. A slot
        /// with no type keeps the default Color value.
        /// </summary>
        private Color[] eventsColors = new Color[13];
        /// <summary>
        /// These ids serve both as array indexes and as values of Appointment.CalendarEventTypeId.
        /// EventTypeDone (7) is used only to pick the color of reported entries.
        /// </summary>
        public const int EventTypeAllDayId = 3;
        public const int EventTypeBirthDayId = 4;
        public const int EventTypeCheckId = 6;
        public const int EventTypeDone = 7;
        public const int EventTypeDrivingInsuranceId = 10;
        public const int EventTypeFortuneInsuranceId = 9;
        public const int EventTypeMeetingId = 1;
        public const int EventTypeNamesDayId = 5;
        public const int EventTypePolicyAnniversaryId = 6;
        public const int EventTypeRemindId = 2;
        public WeldeLioMain MainParent;
        /// <summary>
        /// Start date that the sources were last loaded for. It begins as tomorrow, while
        /// InitializeCalendar puts the view on this week's Monday, which is at or before today, so
        /// the first resolve always loads.
        /// </summary>
        private DateTime mStartDate = DateTime.Now.Date.AddDays(1.0);
        /// <summary>
        /// Merged result of all loaders for the last range. The resolve handler hands out filtered
        /// subsets of it.
        /// </summary>
        private List<Appointment> m_Appointments;
        /// <summary>
        /// True while the mouse hovers over an item; it decides whether the status panel is shown.
        /// </summary>
        private bool overAppointment;
        /// <summary>
        /// Policy anniversary items from the last LoadPolicyAnniversaryAppointments call.
        /// </summary>
        private List<Appointment> policyAnniversaryAppointments;
        public static WaitDialog wtDialog;
        private DayView appDay;
        private ImageList toolbarIcons;
        private Possible.UI.Forms.ToolBar toolBarList;
        private ToolBarButton toolBarButton1;
        private ToolBarButton toolBarToday;
        private ToolBarButton tbbPrev;
        private ToolBarButton tbbNext;
        private ToolBarButton toolBarButton2;
        private ToolBarButton tbbDayLook;
        private ToolBarButton tbbWeekLook;
        private ToolBarButton tbbMonthLook;
        private ToolBarButton toolBarButton3;
        private ToolBarButton tbbDayPlan;
        private Possible.UI.Forms.Label LStats;
        private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel1;
        private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel2;
        private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private Possible.UI.Forms.SplitContainer mainContainer;

        public Events()
        {
            // The type arrays are filled before the controls are built. InitializeCalendar needs
            // appDay and the toolbar, so it must run after InitializeComponent.
            foreach (CalendarEventType type in CalendarEventType.FindAll())
            {
                // An id of 13 or more throws IndexOutOfRangeException. The catch skips that type
                // so the remaining types still load.
                try
                {
                    this.calendarEventTypes[type.Id] = type;
                    this.eventsColors[type.Id] = Color.FromArgb(type.TypeBackColorR, type.TypeBackColorG, type.TypeBackColorB);
                    continue;
                }
                catch (Exception)
                {
                    continue;
                }
            }
            this.InitializeComponent();
            // The upper calendar shows today and the lower one the following month.
            this.CalThis.SetDate(DateTime.Now);
            this.CalNext.SetDate(DateTime.Now.AddMonths(1));
            this.InitializeCalendar();
            this.eventAppointmentStatus.ClearTexts();
        }

        /// <summary>
        /// Moves back to the Monday of the same week, counting Monday as the first day. Sunday gets
        /// offset -6, Wednesday -2, and Monday keeps offset 0. The time of day is kept, so a caller
        /// passing DateTime.Now gets a Monday at the current clock time.
        /// </summary>
        public DateTime GetDateOfMonday(DateTime date)
        {
            int offset = 0;
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Tuesday:
                    offset = -1;
                    break;

                case DayOfWeek.Wednesday:
                    offset = -2;
                    break;

                case DayOfWeek.Thursday:
                    offset = -3;
                    break;

                case DayOfWeek.Friday:
                    offset = -4;
                    break;

                case DayOfWeek.Saturday:
                    offset = -5;
                    break;

                case DayOfWeek.Sunday:
                    offset = -6;
                    break;
            }
            return date.AddDays(offset);
        }

        /// <summary>
        /// Loads with a one-day margin on each side of what is shown. For a week view starting
        /// Monday, dateFrom is the Sunday before and dateTo is start + 8 days, the Tuesday after
        /// the shown week.
        /// </summary>
        public void RestoreAppointments()
        {
            DateTime dateFrom = this.appDay.StartDate.AddDays(-1.0);
            DateTime dateTo = this.appDay.StartDate.AddDays(this.appDay.DaysToShow + 1);
            this.LoadChecks(dateFrom, dateTo);
            this.LoadBirthAndNamesAppointments(dateFrom, dateTo);
            this.LoadPolicyAnniversaryAppointments(dateFrom, dateTo);
            this.LoadAppointments(dateFrom, dateTo);
        }

        /// <summary>
        /// Links the calendar entry to the main window, then opens the customer window with -1 in
        /// place of a customer id.
        /// </summary>
        private void AddCustomer(WeldeLio.Data.Calendar cal)
        {
            this.MainParent.SetIsComingFromCalendar(cal);
            this.MainParent.LoadCustomerWindow(-1);
        }

        /// <summary>
        /// Links the calendar entry to the main window, then opens the window of the entry's
        /// customer.
        /// </summary>
        private void EditCustomer(WeldeLio.Data.Calendar cal)
        {
            this.MainParent.SetIsComingFromCalendar(cal);
            this.MainParent.LoadCustomerWindow(cal.CustomerId);
        }

        /// <summary>
        /// The DayView calls this whenever it needs items for a range. Database loading happens
        /// only when the start date changed. Otherwise the cached m_Appointments is filtered again.
        /// </summary>
        private void appDay_ResolveAppointments(object sender, ResolveAppointmentsEventArgs args)
        {
            this.currentYear = this.appDay.StartDate.Year;
            // Only the date parts are compared, so a start date that differs only in time of day
            // does not trigger a reload.
            if (this.appDay.StartDate.Date != this.mStartDate.Date)
            {
                this.RestoreAppointments();
                this.mStartDate = this.appDay.StartDate;
            }
            List<Appointment> list = new List<Appointment>();
            if (this.m_Appointments != null)
            {
                foreach (Appointment appointment in this.m_Appointments)
                {
                    // Both ends are inclusive and only StartDate is tested. An item that starts
                    // before args.StartDate is left out even if it runs into the range.
                    if ((appointment.StartDate >= args.StartDate) && (appointment.StartDate <= args.EndDate))
                    {
                        list.Add(appointment);
                    }
                }
            }
            args.Appointments = list;
            // Keeps the year and month label in step with the view after every resolve.
            this.StatsUpdate();
        }

        private void appDay_MouseClick(object sender, MouseEventArgs e)
        {
            // A right click opens the phone dialog for the customer of the currently selected
            // item. Any exception is logged and swallowed.
            if ((e != null) && (e.Button == MouseButtons.Right))
            {
                try
                {
                    if (this.appDay.SelectedAppointment != null)
                    {
                        new CustomerPhonesCallDialog(this.appDay.SelectedAppointment.CustomerId).ShowDialog();
                    }
                }
                catch (Exception exception)
                {
                    Logging.Error("Phone appointment show error: ", exception);
                }
            }
        }

        private void appDay_MouseMove(object sender, MouseEventArgs e)
        {
            // Hit-tests the item under the cursor. Taken together, the two branches below leave
            // overAppointment true exactly when an item is under the mouse.
            Appointment appointmentAt = this.appDay.GetAppointmentAt(e.X, e.Y);
            if ((appointmentAt != null) && !this.overAppointment)
            {
                this.overAppointment = true;
            }
            else if (appointmentAt == null)
            {
                this.overAppointment = false;
            }
            if (this.overAppointment)
            {
                try
                {
                    // Only items built from stored calendar entries get a CalendarId. The
                    // birthday, name-day, anniversary and check items never set it, so they fall
                    // through to the type-specific branches.
                    if (appointmentAt.CalendarId > 0)
                    {
                        this.eventAppointmentStatus.Title = appointmentAt.Title;
                        this.eventAppointmentStatus.Description = appointmentAt.Description;
                        // Reported is shown as the Polish yes or no text in the Done field.
                        if (appointmentAt.Reported != 0)
                        {
                            this.eventAppointmentStatus.Done = "Tak";
                        }
                        else
                        {
                            this.eventAppointmentStatus.Done = "Nie";
                        }
                        this.eventAppointmentStatus.BackColor = appointmentAt.Color;
                        this.eventAppointmentStatus.Type = appointmentAt.TypeName;
                        this.eventAppointmentStatus.Locations = appointmentAt.Location;
                        this.eventAppointmentStatus.Visible = true;
                    }
                    else if (appointmentAt.CalendarEventTypeId == EventTypeBirthDayId)
                    {
                        // For birthdays the customer name replaces the empty Title that the loader
                        // gives these items. Name days below get the same treatment.
                        this.eventAppointmentStatus.Title = appointmentAt.CustomerName;
                        this.eventAppointmentStatus.Description = appointmentAt.Description;
                        this.eventAppointmentStatus.BackColor = appointmentAt.Color;
                        this.eventAppointmentStatus.Type = appointmentAt.TypeName;
                        this.eventAppointmentStatus.Locations = "";
                        this.eventAppointmentStatus.Visible = true;
                    }
                    else if (appointmentAt.CalendarEventTypeId == EventTypeNamesDayId)
                    {
                        this.eventAppointmentStatus.Title = appointmentAt.CustomerName;
                        this.eventAppointmentStatus.Description = appointmentAt.Description;
                        this.eventAppointmentStatus.BackColor = appointmentAt.Color;
                        this.eventAppointmentStatus.Type = appointmentAt.TypeName;
                        this.eventAppointmentStatus.Locations = "";
                        this.eventAppointmentStatus.Visible = true;
                    }
                    else if (appointmentAt.CalendarEventTypeId == EventTypePolicyAnniversaryId)
                    {
                        // The anniversary title combines the policy number and the customer name,
                        // since the loader leaves Title empty.
                        this.eventAppointmentStatus.Title = "Polisa Życie: " + appointmentAt.PolicyNumber + "  Klient: " + appointmentAt.CustomerName;
                        this.eventAppointmentStatus.Description = appointmentAt.Description;
                        this.eventAppointmentStatus.BackColor = appointmentAt.Color;
                        this.eventAppointmentStatus.Type = appointmentAt.TypeName;
                        this.eventAppointmentStatus.Locations = "";
                        this.eventAppointmentStatus.Visible = true;
                    }
                    else
                    {
                        this.eventAppointmentStatus.Title = appointmentAt.Title;
                        this.eventAppointmentStatus.Description = appointmentAt.Description;
                        this.eventAppointmentStatus.BackColor = appointmentAt.Color;
                        this.eventAppointmentStatus.Type = appointmentAt.TypeName;
                        this.eventAppointmentStatus.Locations = "";
                        this.eventAppointmentStatus.Visible = true;
                        if (appointmentAt.Reported != 0)
                        {
                            this.eventAppointmentStatus.Done = "Tak";
                        }
                        else
                        {
                            this.eventAppointmentStatus.Done = "Nie";
                        }
                    }
                    // Repaints the view after the panel below it changes.
                    this.appDay.Invalidate();
                }
                catch (Exception exception)
                {
                    Logging.Error("Error showing calendar info : ", exception);
                }
            }
            else
            {
                try
                {
                    // With no item under the cursor the panel is hidden. The repaint follows so
                    // the view matches the change.
                    this.eventAppointmentStatus.Visible = false;
                    this.appDay.Invalidate();
                }
                catch (Exception exception)
                {
                    Logging.Error("Error showing calendar info", exception);
                }
            }
        }

        private void appDay_ResizedAppointment(object sender, EventArgs e)
        {
            // Looks up the stored entry for the resized item and writes its new start and end to
            // it.
            DayView view = (DayView) sender;
            Appointment selectedAppointment = view.SelectedAppointment;
            if (selectedAppointment != null)
            {
                WeldeLio.Data.Calendar calendar = WeldeLio.Data.Calendar.Find(selectedAppointment.CalendarId);
                if ((calendar != null) && !this.appEdited)
                {
                    // If a resize would leave the end before the start, the end becomes start plus
                    // one hour. For a start of 14:00 and an end of 13:30, the end is set to 15:00.
                    if (selectedAppointment.EndDate < selectedAppointment.StartDate)
                    {
                        selectedAppointment.EndDate = selectedAppointment.StartDate.AddHours(1.0);
                    }
                    calendar.Start = selectedAppointment.StartDate;
                    calendar.End = selectedAppointment.EndDate;
                    calendar.Save();
                }
                else
                {
                    // Reached when no stored entry is found or a dialog just closed. Clearing the
                    // flag lets the next resize save again.
                    this.appEdited = false;
                }
            }
        }

        /// <summary>
        /// In day mode the clicked day becomes the view start. In week and month mode the start
        /// snaps to that week's Monday.
        /// </summary>
        private void CalNext_DateSelected(object sender, DateRangeEventArgs e)
        {
            if (this.CalendarMode == calendarModeType.day)
            {
                this.appDay.StartDate = e.Start;
            }
            else
            {
                this.appDay.StartDate = this.GetDateOfMonday(e.Start);
            }
        }

        private void CalNext_DateChanged(object sender, DateRangeEventArgs e)
        {
        }

        private void CalThis_DateChanged(object sender, DateRangeEventArgs e)
        {
        }

        /// <summary>
        /// Applies the same start-date rule as CalNext_DateSelected to the upper calendar.
        /// </summary>
        private void CalThis_DateSelected(object sender, DateRangeEventArgs e)
        {
            if (this.CalendarMode == calendarModeType.day)
            {
                this.appDay.StartDate = e.Start;
            }
            else
            {
                this.appDay.StartDate = this.GetDateOfMonday(e.Start);
            }
        }

        private void customersListWithFilter1_Load(object sender, EventArgs e)
        {
            // The customer list gets the main window reference only when it loads, so it has none
            // before then.
            this.customersListWithFilter1.MainParent = this.MainParent;
        }

        /// <summary>
        /// Turns each stored calendar entry in the range into one Appointment, or two when the
        /// entry crosses midnight.
        /// </summary>
        private void LoadAppointments(DateTime dateFrom, DateTime dateTo)
        {
            this.m_Appointments = new List<Appointment>();
            try
            {
                foreach (WeldeLio.Data.Calendar calendar in WeldeLio.Data.Calendar.FindBetween(dateFrom, dateTo, new ICriterion[0]))
                {
                    WeldeLio.Data.CalendarEventType eventType = calendar.CalendarEventType;
                    Appointment appointment = new Appointment();
                    Appointment nextDayAppointment = new Appointment();
                    appointment.CalendarId = calendar.Id;
                    appointment.CustomerId = calendar.CustomerId;
                    appointment.CustomerName = calendar.CustListValue;
                    // The location text is "City (Street)". It stays unset when AddressId is not
                    // positive or no address is found.
                    if (calendar.AddressId > 0)
                    {
                        WeldeLio.Data.Address address = WeldeLio.Data.Address.Find(calendar.AddressId);
                        if (address != null)
                        {
                            appointment.Location = string.Format("{0} ({1})", address.City, address.Street);
                        }
                    }
                    bool crossesMidnight = false;
                    // Only the clock times of start and end are compared; their dates are ignored.
                    // Start 22:30 with end 01:15 gives an hour difference of -21 and counts as
                    // crossing. Start 10:30 with end 10:15 has equal hours and a minute difference
                    // of -15, so it also counts.
                    if ((calendar.End.Hour - calendar.Start.Hour < 0) || ((calendar.End.Hour - calendar.Start.Hour == 0) && (calendar.End.Minute - calendar.Start.Minute < 0)))
                    {
                        crossesMidnight = true;
                        nextDayAppointment.CalendarId = calendar.Id;
                        nextDayAppointment.CustomerId = calendar.CustomerId;
                        nextDayAppointment.CustomerName = calendar.CustListValue;
                        nextDayAppointment.Location = appointment.Location;
                        // The second part starts at midnight of the day after the stored end and
                        // ends at the stored end's clock time on that day. An end of 01:15 gives
                        // 00:00 to 01:15 one day later.
                        nextDayAppointment.EndDate = calendar.End.AddDays(1.0);
                        nextDayAppointment.StartDate = calendar.End.AddDays(1.0).AddHours(-calendar.End.AddDays(1).Hour).AddMinutes(-calendar.End.AddDays(1).Minute).AddSeconds(-calendar.End.AddDays(1).Second);
                        // Subtracting the hour, then the minutes plus one, moves the first part's
                        // end to one minute before the midnight that starts the end's date. An end
                        // of 01:15 becomes 23:59 on the previous day. This changes only the loaded
                        // record object here.
                        calendar.End = calendar.End.AddHours(-calendar.End.Hour);
                        calendar.End = calendar.End.AddMinutes(-calendar.End.Minute - 1);
                    }
                    appointment.StartDate = calendar.Start;
                    appointment.EndDate = calendar.End;
                    appointment.Title = calendar.Title;
                    appointment.Reported = calendar.Reported;
                    nextDayAppointment.Reported = calendar.Reported;
                    nextDayAppointment.Title = calendar.Title;
                    nextDayAppointment.Description = calendar.Description;
                    appointment.Description = calendar.Description;
                    // The type name, color and type id are copied to both parts, so the two halves
                    // of a split entry look the same.
                    if (eventType != null)
                    {
                        appointment.TypeName = eventType.TypeName;
                        nextDayAppointment.TypeName = appointment.TypeName;
                        appointment.Color = this.eventsColors[calendar.CalendarEventType.Id];
                        nextDayAppointment.Color = appointment.Color;
                        nextDayAppointment.CalendarEventTypeId = (appointment.CalendarEventTypeId = eventType.Id);
                    }
                    appointment.Locked = false;
                    nextDayAppointment.Locked = false;
                    // An all-day entry is snapped to cover its start day, from 00:00:00 to 23:59.
                    if (eventType.Id == EventTypeAllDayId)
                    {
                        appointment.StartDate = appointment.StartDate.AddHours(-appointment.StartDate.Hour);
                        appointment.StartDate = appointment.StartDate.AddMinutes(-appointment.StartDate.Minute);
                        appointment.StartDate = appointment.StartDate.AddSeconds(-appointment.StartDate.Second);
                        appointment.EndDate = appointment.StartDate;
                        appointment.EndDate = appointment.EndDate.AddHours(23.0);
                        appointment.EndDate = appointment.EndDate.AddMinutes(59.0);
                    }
                    // A reported entry takes the color stored for type 7 in place of its own type
                    // color, on both parts when split.
                    if (calendar.Reported > 0)
                    {
                        appointment.Color = this.eventsColors[EventTypeDone];
                        if (crossesMidnight)
                        {
                            nextDayAppointment.Color = this.eventsColors[EventTypeDone];
                        }
                    }
                    this.m_Appointments.Add(appointment);
                    // The second part is added right after the first, so split entries stay next
                    // to each other in the list.
                    if (crossesMidnight)
                    {
                        this.m_Appointments.Add(nextDayAppointment);
                    }
                }
                // These three lists must already be built for the current range, so
                // LoadAppointments has to run after the other three loaders. If it ran first, it
                // would append the previous range's entries, or null on first use. AddRange(null)
                // throws into the catch below, which logs it.
                this.m_Appointments.AddRange(this.Appointments);
                this.m_Appointments.AddRange(this.policyAnniversaryAppointments);
                this.m_Appointments.AddRange(this.checksAppointments);
            }
            catch (Exception exception)
            {
                Logging.Error("Error loading appointments", exception);
            }
        }

        /// <summary>
        /// Builds a name-day item and a birthday item for each returned customer, as far as each
        /// date is present. The year comes from the load range: if dateFrom's month is later than
        /// the event's month, dateTo's year is used, otherwise dateFrom's year. In a range from
        /// late December to early January, a January birthday therefore lands in the new year.
        /// </summary>
        public List<Appointment> LoadBirthAndNamesAppointments(DateTime dateFrom, DateTime dateTo)
        {
            this.Appointments = new List<Appointment>();
            foreach (WeldeLio.Data.Customer customer in WeldeLio.Data.Customer.FindAllBirthDaysAndNamesDays(dateFrom, dateTo))
            {
                // This item is created for every customer but added only when a birth date exists;
                // otherwise the continue below drops it.
                Appointment item = new Appointment();
                NullableDateTime namesDay = customer.NamesDay;
                if (namesDay.HasValue)
                {
                    Appointment namesDayAppointment = new Appointment {
                        CustomerName = customer.FirstName + " " + customer.LastName,
                        CustomerId = customer.Id
                    };
                    int month = dateFrom.Month;
                    int num2 = (month > customer.NamesDay.Value.Month) ? dateTo.Year : dateFrom.Year;
                    namesDay = customer.NamesDay;
                    int num3 = namesDay.Value.Month;
                    namesDay = customer.NamesDay;
                    // The day is clamped to the month's length, so 29 February becomes the 28th in
                    // a non-leap year. Items run 04:00 to 05:00, matching the view's four o'clock
                    // start hour.
                    namesDayAppointment.StartDate = new DateTime(num2, num3, Math.Min(namesDay.Value.Day, DateTime.DaysInMonth(num2, num3)), 4, 0, 0);
                    int num4 = dateFrom.Month;
                    namesDay = customer.NamesDay;
                    int num5 = (num4 > namesDay.Value.Month) ? dateTo.Year : dateFrom.Year;
                    namesDay = customer.NamesDay;
                    int num6 = namesDay.Value.Month;
                    namesDay = customer.NamesDay;
                    namesDayAppointment.EndDate = new DateTime(num5, num6, Math.Min(namesDay.Value.Day, DateTime.DaysInMonth(num5, num6)), 5, 0, 0);
                    namesDayAppointment.CalendarEventTypeId = EventTypeNamesDayId;
                    namesDayAppointment.Title = string.Empty;
                    // Locked marks the generated items as not editable in the view, unlike stored
                    // entries, which the loader leaves unlocked.
                    namesDayAppointment.Locked = true;
                    // With type 5 this test always passes. The color here is built from the type's
                    // RGB values, which are the same values as in eventsColors.
                    if (namesDayAppointment.CalendarEventTypeId < 10)
                    {
                        CalendarEventType type = this.calendarEventTypes[namesDayAppointment.CalendarEventTypeId];
                        namesDayAppointment.TypeName = type.TypeName;
                        namesDayAppointment.Color = Color.FromArgb(type.TypeBackColorR, type.TypeBackColorG, type.TypeBackColorB);
                    }
                    this.Appointments.Add(namesDayAppointment);
                }
                namesDay = customer.BirthDate;
                if (!namesDay.HasValue)
                {
                    continue;
                }
                // Birthdays use the customer's ListValue as the name, while name days join first
                // and last name.
                item.CustomerName = customer.ListValue;
                item.CustomerId = customer.Id;
                int num7 = dateFrom.Month;
                namesDay = customer.BirthDate;
                int num8 = (num7 > namesDay.Value.Month) ? dateTo.Year : dateFrom.Year;
                namesDay = customer.BirthDate;
                int num9 = namesDay.Value.Month;
                namesDay = customer.BirthDate;
                item.StartDate = new DateTime(num8, num9, Math.Min(namesDay.Value.Day, DateTime.DaysInMonth(num8, num9)), 4, 0, 0);
                int num10 = dateFrom.Month;
                namesDay = customer.BirthDate;
                int num11 = (num10 > namesDay.Value.Month) ? dateTo.Year : dateFrom.Year;
                namesDay = customer.BirthDate;
                int num12 = namesDay.Value.Month;
                namesDay = customer.BirthDate;
                item.EndDate = new DateTime(num11, num12, Math.Min(namesDay.Value.Day, DateTime.DaysInMonth(num11, num12)), 5, 0, 0);
                item.CalendarEventTypeId = EventTypeBirthDayId;
                item.Title = string.Empty;
                item.Location = string.Empty;
                item.Locked = true;
                if (item.CalendarEventTypeId < 10)
                {
                    CalendarEventType type = this.calendarEventTypes[item.CalendarEventTypeId];
                    item.TypeName = type.TypeName;
                    item.Color = this.eventsColors[item.CalendarEventTypeId];
                }
                this.Appointments.Add(item);
            }
            return this.Appointments;
        }

        /// <summary>
        /// Creates one item per installment in the range, placed on its pay date from 04:00 to
        /// 05:00. Reported is 1 for paid and 0 for unpaid installments.
        /// </summary>
        public List<Appointment> LoadChecks(DateTime dateFrom, DateTime dateTo)
        {
            this.checksAppointments = new List<Appointment>();
            foreach (CheckInstallments installments in CheckInstallments.FindBetween(dateFrom, dateTo))
            {
                Appointment item = new Appointment {
                    CustomerName = string.Empty
                };
                Data.Checks check = Data.Checks.Find(installments.CheckId);
                item.StartDate = new DateTime(installments.PayDate.Year, installments.PayDate.Month, installments.PayDate.Day, 4, 0, 0);
                item.EndDate = new DateTime(installments.PayDate.Year, installments.PayDate.Month, installments.PayDate.Day, 5, 0, 0);
                if (installments.Paid)
                {
                    item.Reported = 1;
                }
                else
                {
                    item.Reported = 0;
                }
                try
                {
                    // Fortune-insurance checks get type 9. Every other case, including a check
                    // that was not found, gets type 10. The type id is set before the lookups, so
                    // it survives a lookup failure.
                    if ((check != null) && (check.CheckInsuranceType == Data.Checks.CheckInsuranceTypeNames.FortuneInsurance))
                    {
                        item.CalendarEventTypeId = EventTypeFortuneInsuranceId;
                        FortuneInsurance fortuneInsurance = FortuneInsurance.FindByCheckId(installments.CheckId);
                        item.CustomerName = WeldeLio.Data.Customer.Find(fortuneInsurance.CustomerId).ListValue;
                        item.CustomerId = fortuneInsurance.CustomerId;
                    }
                    else
                    {
                        item.CalendarEventTypeId = EventTypeDrivingInsuranceId;
                        DrivingInsurance drivingInsurance = DrivingInsurance.FindByCheckId(installments.CheckId);
                        item.CustomerName = WeldeLio.Data.Customer.Find(drivingInsurance.CustomerId).ListValue;
                        item.CustomerId = drivingInsurance.CustomerId;
                    }
                }
                catch
                {
                }
                item.Title = "Rachunek: " + installments.ListValue;
                item.Locked = true;
                // Indexes slot 9 or 10, whichever the branch above chose.
                CalendarEventType type = this.calendarEventTypes[item.CalendarEventTypeId];
                item.TypeName = type.TypeName;
                item.Color = Color.FromArgb(type.TypeBackColorR, type.TypeBackColorG, type.TypeBackColorB);
                this.checksAppointments.Add(item);
            }
            return this.checksAppointments;
        }

        /// <summary>
        /// Places each policy on the anniversary of its start month and day, using the same year
        /// rule and day clamping as the birthday loader.
        /// </summary>
        public List<Appointment> LoadPolicyAnniversaryAppointments(DateTime dateFrom, DateTime dateTo)
        {
            this.policyAnniversaryAppointments = new List<Appointment>();
            foreach (Policy policy in Policy.FindAll(dateFrom, dateTo))
            {
                Appointment item = new Appointment();
                if (policy.Customer == null)
                {
                    item.CustomerName = "";
                }
                else
                {
                    item.CustomerName = policy.Customer.ListValue;
                    item.CustomerId = policy.CustomerId;
                }
                int year = (dateFrom.Month > policy.StartDate.Month) ? dateTo.Year : dateFrom.Year;
                item.StartDate = new DateTime(year, policy.StartDate.Month, Math.Min(policy.StartDate.Day, DateTime.DaysInMonth(year, policy.StartDate.Month)), 4, 0, 0);
                item.EndDate = new DateTime(year, policy.StartDate.Month, Math.Min(policy.StartDate.Day, DateTime.DaysInMonth(year, policy.StartDate.Month)), 5, 0, 0);
                item.CalendarEventTypeId = EventTypePolicyAnniversaryId;
                item.PolicyNumber = policy.PolicyNumber;
                item.Location = string.Empty;
                item.Title = string.Empty;
                item.Locked = true;
                if (item.CalendarEventTypeId < 10)
                {
                    CalendarEventType type = this.calendarEventTypes[item.CalendarEventTypeId];
                    item.TypeName = type.TypeName;
                    item.Color = this.eventsColors[item.CalendarEventTypeId];
                }
                // Only policies whose start year is at most the current year are added.
                if (policy.StartDate.Year < DateTime.Today.AddYears(1).Year)
                {
                    this.policyAnniversaryAppointments.Add(item);
                }
            }
            return this.policyAnniversaryAppointments;
        }

        private void appDay_DoubleClick(object sender, EventArgs e)
        {
            // An item is selected. It is opened for editing only when its type's ReadOnly is "n",
            // checked once from the item and again from the stored entry's EventTypeId.
            if (this.appDay.SelectedAppointment != null)
            {
                if (CalendarEventType.Find(this.appDay.SelectedAppointment.CalendarEventTypeId).ReadOnly == "n")
                {
                    WeldeLio.Data.Calendar calendar = WeldeLio.Data.Calendar.Find(this.appDay.SelectedAppointment.CalendarId);
                    if (CalendarEventType.Find(calendar.EventTypeId).ReadOnly == "n")
                    {
                        CalendarEvent ce = new CalendarEvent(this.MainParent);
                        this.StartEditAppointment(null, ce, this.appDay.SelectedAppointment.CustomerId, this.appDay.SelectedAppointment.CalendarId);
                    }
                }
                else if ((this.appDay.SelectedAppointment.CustomerId > 0) && (this.MainParent != null))
                {
                    this.MainParent.LoadCustomerWindow(this.appDay.SelectedAppointment.CustomerId);
                }
            }
            else
            {
                // Double-clicking empty space starts a new event at the view's selection start.
                CalendarEvent e2 = new CalendarEvent(this.MainParent);
                e2.NewEvent(this.GetProperSelectedDate());
                this.ShowCalendarEventForm(e2);
            }
        }

        /// <summary>
        /// Loads the entry by id, then overlays it with cal when one is given, and shows the
        /// dialog. appDay_DoubleClick passes the item's CustomerId as userid. The view is repainted
        /// even when ce is null.
        /// </summary>
        public void StartEditAppointment(WeldeLio.Data.Calendar cal, CalendarEvent ce, int userid, int calendarid)
        {
            if (ce != null)
            {
                ce.UserId = userid;
                ce.LoadEvent(calendarid);
                if (cal != null)
                {
                    ce.LoadEvent(cal);
                }
                this.ShowCalendarEventForm(ce);
            }
            this.appDay.Invalidate();
        }

        private DateTime GetProperSelectedDate()
        {
            return this.appDay.SelectionStart;
        }

        private void InitializeCalendar()
        {
            // Starts in week mode on this week's Monday, pushes the week button found by its key,
            // and calls SetDaysToShow last so DaysToShow matches the mode.
            this.StatsUpdate();
            this.appDay.StartDate = this.GetDateOfMonday(DateTime.Now);
            this.CalendarMode = calendarModeType.week;
            this.toolBarList.Buttons[this.toolBarList.Buttons.IndexOfKey("tbbWeekLook")].Pushed = true;
            this.SetDaysToShow();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires their events. The StartDate and selection set
        /// here are replaced by InitializeCalendar in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DrawTool tool = new DrawTool();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Events));
            this.appDay = new DayView();
            this.toolbarIcons = new ImageList(this.components);
            this.toolBarList = new Possible.UI.Forms.ToolBar();
            this.toolBarButton1 = new ToolBarButton();
            this.toolBarToday = new ToolBarButton();
            this.tbbPrev = new ToolBarButton();
            this.tbbNext = new ToolBarButton();
            this.toolBarButton2 = new ToolBarButton();
            this.tbbDayLook = new ToolBarButton();
            this.tbbWeekLook = new ToolBarButton();
            this.tbbMonthLook = new ToolBarButton();
            this.toolBarButton3 = new ToolBarButton();
            this.tbbDayPlan = new ToolBarButton();
            this.tableLayoutPanel1 = new Possible.UI.Forms.TableLayoutPanel();
            this.LStats = new Possible.UI.Forms.Label();
            this.eventAppointmentStatus = new EventAppointmentStatus();
            this.tableLayoutPanel2 = new Possible.UI.Forms.TableLayoutPanel();
            this.mainContainer = new Possible.UI.Forms.SplitContainer();
            this.tableLayoutPanel3 = new Possible.UI.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.CalNext = new System.Windows.Forms.MonthCalendar();
            this.CalThis = new System.Windows.Forms.MonthCalendar();
            this.customersListWithFilter1 = new WeldeLio.AppModules.CustomersListWithFilter();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.mainContainer.Panel1.SuspendLayout();
            this.mainContainer.Panel2.SuspendLayout();
            this.mainContainer.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            base.SuspendLayout();
            tool.DayView = this.appDay;
            this.appDay.ActiveTool = tool;
            this.appDay.DaysToShow = 7;
            this.appDay.Dock = DockStyle.Fill;
            this.appDay.Location = new Point(3, 23);
            this.appDay.Name = "dayView";
            this.appDay.SelectedAppointment = null;
            this.appDay.SelectionEnd = new DateTime(2005, 11, 5, 0, 0, 0, 0);
            this.appDay.SelectionStart = new DateTime(0x7d5, 11, 1, 0, 0, 0, 0);
            this.appDay.Size = new Size(0x281, 335);
            this.appDay.StartDate = new DateTime(2006, 11, 14, 0, 0, 0, 0);
            this.appDay.StartWithHour = DayView.Hours.FourAM;
            this.appDay.TabIndex = 0;
            this.appDay.Text = "dayView1";
            this.appDay.DoubleClick += new EventHandler(this.appDay_DoubleClick);
            this.appDay.MouseMove += new MouseEventHandler(this.appDay_MouseMove);
            this.appDay.ResizedAppointment += new EventHandler(this.appDay_ResizedAppointment);
            this.appDay.MouseClick += new MouseEventHandler(this.appDay_MouseClick);
            this.appDay.ResolveAppointments += new ResolveAppointmentsEventHandler(this.appDay_ResolveAppointments);
            this.toolbarIcons.ImageStream = (ImageListStreamer) manager.GetObject("toolbarIcons.ImageStream");
            this.toolbarIcons.TransparentColor = Color.Transparent;
            this.toolbarIcons.Images.SetKeyName(0, "floppy_unmount.png");
            this.toolbarIcons.Images.SetKeyName(1, "edit-cut.png");
            this.toolbarIcons.Images.SetKeyName(2, "contact-new.png");
            this.toolbarIcons.Images.SetKeyName(3, "window-new.png");
            this.toolbarIcons.Images.SetKeyName(4, "system-file-manager.png");
            this.toolbarIcons.Images.SetKeyName(5, "address-book-new.png");
            this.toolbarIcons.Images.SetKeyName(6, "appointment.png");
            this.toolbarIcons.Images.SetKeyName(7, "date.png");
            this.toolbarIcons.Images.SetKeyName(8, "internet-news-reader.png");
            this.toolbarIcons.Images.SetKeyName(9, "go-next.png");
            this.toolbarIcons.Images.SetKeyName(10, "go-previous.png");
            this.toolbarIcons.Images.SetKeyName(11, "x-office-calendar.png");
            this.toolBarList.Buttons.AddRange(new ToolBarButton[] { this.toolBarButton1, this.toolBarToday, this.tbbPrev, this.tbbNext, this.toolBarButton2, this.tbbDayLook, this.tbbWeekLook, this.tbbMonthLook, this.toolBarButton3, this.tbbDayPlan });
            this.toolBarList.ButtonSize = new Size(12, 0xc);
            this.toolBarList.Dock = DockStyle.Fill;
            this.toolBarList.DropDownArrows = true;
            this.toolBarList.Appearance = ToolBarAppearance.Flat;
            this.toolBarList.ImageList = this.toolbarIcons;
            this.toolBarList.Location = new Point(0, 0);
            this.toolBarList.Margin = new Padding(0);
            this.toolBarList.Name = "toolBarList";
            this.toolBarList.ShowToolTips = true;
            this.toolBarList.Size = new Size(0x36f, 0x2a);
            this.toolBarList.TabIndex = 3;
            this.toolBarList.ButtonClick += new ToolBarButtonClickEventHandler(this.toolBarList_ButtonClick);
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.Style = ToolBarButtonStyle.Separator;
            this.toolBarToday.ImageKey = "window-new.png";
            this.toolBarToday.Name = "toolBarToday";
            this.toolBarToday.Text = "Dzisiaj";
            this.tbbPrev.ImageIndex = 10;
            this.tbbPrev.Name = "tbbPrev";
            this.tbbNext.ImageIndex = 9;
            this.tbbNext.Name = "tbbNext";
            this.toolBarButton2.Name = "toolBarButton2";
            this.toolBarButton2.Style = ToolBarButtonStyle.Separator;
            this.tbbDayLook.ImageKey = "internet-news-reader.png";
            this.tbbDayLook.Name = "tbbDayLook";
            this.tbbDayLook.Style = ToolBarButtonStyle.ToggleButton;
            this.tbbDayLook.Text = "Dzienny";
            this.tbbWeekLook.ImageKey = "appointment.png";
            this.tbbWeekLook.Name = "tbbWeekLook";
            this.tbbWeekLook.Pushed = true;
            this.tbbWeekLook.Style = ToolBarButtonStyle.ToggleButton;
            this.tbbWeekLook.Text = "Tygodniowy";
            this.tbbMonthLook.ImageKey = "date.png";
            this.tbbMonthLook.Name = "tbbMonthLook";
            this.tbbMonthLook.Style = ToolBarButtonStyle.ToggleButton;
            this.tbbMonthLook.Text = "Miesięczny";
            this.toolBarButton3.Name = "toolBarButton3";
            this.toolBarButton3.Style = ToolBarButtonStyle.Separator;
            this.tbbDayPlan.ImageKey = "x-office-calendar.png";
            this.tbbDayPlan.Name = "tbbDayPlan";
            this.tbbDayPlan.Text = "Plan dnia";
            this.tableLayoutPanel1.BackColor = SystemColors.Control;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.LStats, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.eventAppointmentStatus, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.appDay, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 115f));
            this.tableLayoutPanel1.Size = new Size(0x287, 476);
            this.tableLayoutPanel1.TabIndex = 0;
            this.LStats.AutoSize = true;
            this.LStats.Location = new Point(3, 0);
            this.LStats.Name = "LStats";
            this.LStats.Size = new Size(41, 13);
            this.LStats.TabIndex = 0;
            this.LStats.Text = "asdasd";
            this.eventAppointmentStatus.BackColor = Color.FromArgb(0xc0, 0xc0, 0xff);
            this.eventAppointmentStatus.Dock = DockStyle.Fill;
            this.eventAppointmentStatus.Location = new Point(3, 0x16c);
            this.eventAppointmentStatus.Name = "eventAppointmentStatus";
            this.eventAppointmentStatus.Size = new Size(0x281, 0x6d);
            this.eventAppointmentStatus.TabIndex = 1;
            this.eventAppointmentStatus.Visible = false;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel2.Controls.Add(this.toolBarList, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.mainContainer, 0, 1);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 50f));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel2.Size = new Size(0x36f, 532);
            this.tableLayoutPanel2.TabIndex = 3;
            this.tableLayoutPanel2.Paint += new PaintEventHandler(this.tableLayoutPanel2_Paint);
            this.mainContainer.Dock = DockStyle.Fill;
            this.mainContainer.Location = new Point(3, 0x35);
            this.mainContainer.Name = "splitContainer1";
            this.mainContainer.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.mainContainer.Panel2.Controls.Add(this.tableLayoutPanel3);
            this.mainContainer.Size = new Size(873, 476);
            this.mainContainer.SplitterDistance = 647;
            this.mainContainer.TabIndex = 4;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.customersListWithFilter1, 0, 1);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 330f));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel3.Size = new Size(222, 476);
            this.tableLayoutPanel3.TabIndex = 0;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel4.Controls.Add(this.CalNext, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.CalThis, 0, 0);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel4.Size = new Size(216, 324);
            this.tableLayoutPanel4.TabIndex = 2;
            this.CalNext.Dock = DockStyle.Fill;
            this.CalNext.Location = new Point(9, 171);
            this.CalNext.Name = "CalNext";
            this.CalNext.ShowWeekNumbers = true;
            this.CalNext.TabIndex = 0;
            this.CalNext.DateSelected += new DateRangeEventHandler(this.CalNext_DateSelected);
            this.CalNext.DateChanged += new DateRangeEventHandler(this.CalNext_DateChanged);
            this.CalThis.Dock = DockStyle.Fill;
            this.CalThis.Location = new Point(9, 9);
            this.CalThis.Name = "CalThis";
            this.CalThis.ShowWeekNumbers = true;
            this.CalThis.TabIndex = 1;
            this.CalThis.DateSelected += new DateRangeEventHandler(this.CalThis_DateSelected);
            this.CalThis.DateChanged += new DateRangeEventHandler(this.CalThis_DateChanged);
            this.customersListWithFilter1.BackColor = SystemColors.ControlLight;
            this.customersListWithFilter1.Dock = DockStyle.Fill;
            this.customersListWithFilter1.Location = new Point(3, 0x14d);
            this.customersListWithFilter1.Name = "customersListWithFilter1";
            this.customersListWithFilter1.Size = new Size(216, 140);
            this.customersListWithFilter1.TabIndex = 3;
            this.customersListWithFilter1.Load += new EventHandler(this.customersListWithFilter1_Load);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.tableLayoutPanel2);
            base.Name = "Events";
            base.Size = new Size(0x36f, 532);
            this.VisibleChanged += new EventHandler(this.Events_VisibleChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.mainContainer.Panel1.ResumeLayout(false);
            this.mainContainer.Panel2.ResumeLayout(false);
            this.mainContainer.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void Events_VisibleChanged(object sender, EventArgs e)
        {
            // Each change of visibility re-applies the start-hour setting.
            this.SetStartHour();
        }

        /// <summary>
        /// Reloads every source for the current range even if the start date has not moved, then
        /// repaints.
        /// </summary>
        public override void ReloadData()
        {
            this.RestoreAppointments();
            this.appDay.Invalidate();
        }

        /// <summary>
        /// Month mode shows a fixed 30 days, whatever the month's length. Any other mode value
        /// falls back to 7 days.
        /// </summary>
        private void SetDaysToShow()
        {
            if (this.CalendarMode == calendarModeType.day)
            {
                this.appDay.DaysToShow = 1;
            }
            else if (this.CalendarMode == calendarModeType.week)
            {
                this.appDay.DaysToShow = 7;
            }
            else if (this.CalendarMode == calendarModeType.month)
            {
                this.appDay.DaysToShow = 30;
            }
            else
            {
                this.appDay.DaysToShow = 7;
            }
        }

        public void SetStartHour()
        {
            // The setting's value is not read here. The view is only repainted when the key
            // exists.
            if (Data.Settings.FindByKey("CalendarStartHour") != null)
            {
                this.appDay.Invalidate();
            }
        }

        /// <summary>
        /// Shows the dialog modally, then acts on its result. Abort adds a customer and Ignore
        /// edits the entry's customer; both keep the calendar link set on the main window. Yes and
        /// No clear the link and reload the appointments. Any other result clears the link without
        /// reloading.
        /// </summary>
        private void ShowCalendarEventForm(CalendarEvent ce)
        {
            ce.ShowDialog();
            this.appEdited = true;
            switch (ce.DialogResult)
            {
                case DialogResult.Abort:
                    this.AddCustomer(ce.GetCurentCalendarData());
                    return;

                case DialogResult.Ignore:
                    this.EditCustomer(ce.GetCurentCalendarData());
                    return;

                case DialogResult.Yes:
                case DialogResult.No:
                    this.MainParent.SetIsComingFromCalendar(null);
                    this.RestoreAppointments();
                    return;
            }
            this.MainParent.SetIsComingFromCalendar(null);
        }

        private void StatsUpdate()
        {
            // The month name is formatted with the current culture.
            this.LStats.Text = "Rok: " + this.appDay.StartDate.ToString("yyyy") + ", miesiąc: " + this.appDay.StartDate.ToString("MMMM");
        }

        private void tableLayoutPanel2_Paint(object sender, PaintEventArgs e)
        {
        }

        private void toolBarList_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Every button is released first. Prev, Next and Day plan are not pushed again, so
            // after them no mode button stays pushed.
            foreach (ToolBarButton button in this.toolBarList.Buttons)
            {
                button.Pushed = false;
            }
            if (e.Button.Name == "toolBarToday")
            {
                // "Today" and the day-view button do the same thing: switch to a one-day view of
                // today.
                this.appDay.StartDate = DateTime.Today;
                this.CalendarMode = calendarModeType.day;
                e.Button.Pushed = true;
            }
            else if (e.Button.Name == "tbbDayLook")
            {
                this.appDay.StartDate = DateTime.Today;
                this.CalendarMode = calendarModeType.day;
                e.Button.Pushed = true;
            }
            else if (e.Button.Name == "tbbWeekLook")
            {
                this.appDay.StartDate = this.GetDateOfMonday(DateTime.Now.Date);
                this.CalendarMode = calendarModeType.week;
                e.Button.Pushed = true;
            }
            else if (e.Button.Name == "tbbMonthLook")
            {
                // Month view opens on the first of today's month, but in currentYear, the year of
                // the last resolved view.
                this.appDay.StartDate = new DateTime(this.currentYear, DateTime.Now.Month, 1);
                this.CalendarMode = calendarModeType.month;
                e.Button.Pushed = true;
            }
            else if (e.Button.Name == "tbbPrev")
            {
                // Prev steps back by the mode's unit, so one day, seven days or one calendar
                // month. Next below steps forward the same way.
                if (this.CalendarMode == calendarModeType.day)
                {
                    this.appDay.StartDate = this.appDay.StartDate.AddDays(-1.0);
                }
                else if (this.CalendarMode == calendarModeType.week)
                {
                    this.appDay.StartDate = this.appDay.StartDate.AddDays(-7.0);
                }
                else if (this.CalendarMode == calendarModeType.month)
                {
                    this.appDay.StartDate = this.appDay.StartDate.AddMonths(-1);
                }
                this.appDay.Invalidate();
            }
            else if (e.Button.Name == "tbbNext")
            {
                if (this.CalendarMode == calendarModeType.day)
                {
                    this.appDay.StartDate = this.appDay.StartDate.AddDays(1.0);
                }
                else if (this.CalendarMode == calendarModeType.week)
                {
                    this.appDay.StartDate = this.appDay.StartDate.AddDays(7.0);
                }
                else if (this.CalendarMode == calendarModeType.month)
                {
                    this.appDay.StartDate = this.appDay.StartDate.AddMonths(1);
                }
                this.appDay.Invalidate();
            }
            else if (e.Button.Name == "tbbDayPlan")
            {
                // Opens the day plan dialog modally; mode and start date stay as they are.
                new DayTasksDialog().ShowDialog();
            }
            // Runs after every button, so DaysToShow always matches the mode that is now current.
            this.SetDaysToShow();
        }

        /// <summary>
        /// Display mode. SetDaysToShow maps day to 1, week to 7 and month to 30 shown days.
        /// </summary>
        public enum calendarModeType
        {
            day,
            week,
            month
        }
    }
}
