// A small replacement for the "Calendar DayView" control library (namespace Calendar), which can't be
// had: the appointment the day view shows, with the extra members the program's customised build
// carried (customer, event type, report state ...), and the event that asks for the appointments.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Calendar
{
    /// <summary>One entry of the day view. The view draws StartDate to EndDate on StartDate's day in
    /// Color with Title; a Locked entry can be selected but not moved or resized.</summary>
    public class Appointment
    {
        private Color color = Color.White;

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public Color Color { get { return color; } set { color = value; } }
        public bool Locked { get; set; }

        // Members of the program's customised build: they only travel with the entry.
        public int CalendarId { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public int CalendarEventTypeId { get; set; }
        public string TypeName { get; set; }
        public int Reported { get; set; }
        public string PolicyNumber { get; set; }
    }

    /// <summary>Raised each time the view is drawn: the handler gives the appointments of the shown
    /// days, StartDate (midnight of the first day) to EndDate (midnight after the last day).</summary>
    public class ResolveAppointmentsEventArgs : EventArgs
    {
        private readonly DateTime startDate, endDate;

        public ResolveAppointmentsEventArgs(DateTime startDate, DateTime endDate)
        {
            this.startDate = startDate;
            this.endDate = endDate;
        }

        public DateTime StartDate { get { return startDate; } }
        public DateTime EndDate { get { return endDate; } }
        public List<Appointment> Appointments { get; set; }
    }

    public delegate void ResolveAppointmentsEventHandler(object sender, ResolveAppointmentsEventArgs args);
}
