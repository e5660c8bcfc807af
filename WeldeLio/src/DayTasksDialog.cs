/*
 * Lists the calendar events of the days picked in the month calendar and prints them as a report.
 * The calendar allows at most seven selected days. FillTasks rebuilds the list at start-up and on
 * every date change. SelectedDays is used by both the list and the print, so both cover the same
 * days.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeldeLio.ReportsXML;

namespace WeldeLio
{
    /// <summary>
    /// 'Plan dnia': the calendar events of the days picked (up to a week), and their print - the
    /// day tasks report (events, birthdays, name days, policy anniversaries) shown by ReportView.
    /// </summary>
    public partial class DayTasksDialog : Possible.UI.Forms.Form
    {
        public DayTasksDialog()
        {
            InitializeComponent();
            // Starts with only today selected.
            mcDays.SetDate(DateTime.Today);
            FillTasks();
        }

        private DateTime[] SelectedDays()
        {
            List<DateTime> days = new List<DateTime>();
            // The range is inclusive and time-free: for a selection from Monday to Wednesday the
            // loop yields three dates, and for a single day it yields one.
            for (DateTime d = mcDays.SelectionStart.Date; d <= mcDays.SelectionEnd.Date; d = d.AddDays(1))
            {
                days.Add(d);
            }
            return days.ToArray();
        }

        private void FillTasks()
        {
            // This stops the list from redrawing after every added row until EndUpdate.
            lvTasks.BeginUpdate();
            lvTasks.Items.Clear();
            foreach (DateTime day in SelectedDays())
            {
                foreach (WeldeLio.Data.Calendar cal in WeldeLio.Data.Calendar.FindByDay(day))
                {
                    ListViewItem item = lvTasks.Items.Add(cal.Start.ToString("yyyy-MM-dd"));
                    // All-day events get an empty time cell; all others show hours and minutes.
                    item.SubItems.Add(cal.EventTypeId == WeldeLio.Events.EventTypeAllDayId ? "" : cal.Start.ToString("HH:mm"));
                    item.SubItems.Add(cal.CalendarEventType != null ? cal.CalendarEventType.TypeName : "");
                    item.SubItems.Add(cal.Title);
                    item.SubItems.Add(cal.CustListValue);
                    // Any non-zero Reported value shows as "Tak".
                    item.SubItems.Add(cal.Reported != 0 ? "Tak" : "Nie");
                }
            }
            lvTasks.EndUpdate();
        }

        private void mcDays_DateChanged(object sender, DateRangeEventArgs e)
        {
            FillTasks();
        }

        private void bPrint_Click(object sender, EventArgs e)
        {
            ReportView rv = new ReportView();
            // The report is built again from the current selection, so it matches what the list
            // shows.
            rv.Display(DayTasks.GetReportXML(SelectedDays()), "DayTasks.xml", "DayTasks.xsl");
            rv.Show(this);
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
