// A small replacement for the "Calendar DayView" control (namespace Calendar), which can't be had:
// only the members the calendar panel (WeldeLio Events.cs) calls. A day/week view: one column per day,
// half-hour rows under a header of dates, hours on the left and a scroll bar on the right. Each time
// it is drawn it asks for its appointments through ResolveAppointments. A click selects an
// appointment (or, through the DrawTool, a time range on an empty slot); dragging an unlocked
// appointment moves it, dragging its top or bottom edge resizes it, and ResizedAppointment is raised
// when the button is let go. DoubleClick, MouseClick and MouseMove are the Control's own events.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Calendar
{
    /// <summary>The tool that draws a time selection by dragging over empty slots.</summary>
    public class DrawTool
    {
        private bool selecting;

        public DayView DayView { get; set; }

        internal void MouseDown(MouseEventArgs e)
        {
            DateTime t = DayView.TimeAt(e.X, e.Y);
            DayView.SelectionStart = t;
            DayView.SelectionEnd = t.AddMinutes(DayView.SlotMinutes);
            selecting = e.Button == MouseButtons.Left;
        }

        internal void MouseMove(MouseEventArgs e)
        {
            if (!selecting || e.Button != MouseButtons.Left)
                return;
            DateTime t = DayView.TimeAt(e.X, e.Y);
            if (t.Date == DayView.SelectionStart.Date && t >= DayView.SelectionStart)
                DayView.SelectionEnd = t.AddMinutes(DayView.SlotMinutes);
        }

        internal void MouseUp(MouseEventArgs e)
        {
            selecting = false;
        }
    }

    public class DayView : Control
    {
        /// <summary>The first hour shown at the top before scrolling.</summary>
        public enum Hours
        {
            FourAM = 4
        }

        internal const int SlotMinutes = 30;
        private const int Slots = 24 * 60 / SlotMinutes, HeaderHeight = 20, HourWidth = 45, SlotHeight = 18, Edge = 4;
        private enum Drag { None, Move, Top, Bottom }

        private readonly VScrollBar scroll = new VScrollBar();
        private readonly List<KeyValuePair<Appointment, Rectangle>> layout = new List<KeyValuePair<Appointment, Rectangle>>();
        private DateTime startDate = DateTime.Today, selectionStart, selectionEnd;
        private int daysToShow = 1;
        private Appointment selected;
        private Drag drag;
        private DateTime grabTime;

        public event ResolveAppointmentsEventHandler ResolveAppointments;
        public event EventHandler ResizedAppointment;

        public DayView()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.White;
            scroll.Dock = DockStyle.Right;
            scroll.Maximum = Slots - 1;
            scroll.ValueChanged += delegate { Invalidate(); };
            Controls.Add(scroll);
        }

        /// <summary>The first day shown; the time of day is dropped. Setting it clears the selected appointment.</summary>
        public DateTime StartDate
        {
            get { return startDate; }
            set
            {
                startDate = value.Date;
                selected = null;
                Invalidate();
            }
        }

        public int DaysToShow
        {
            get { return daysToShow; }
            set
            {
                daysToShow = Math.Max(1, value);
                Invalidate();
            }
        }

        public Appointment SelectedAppointment
        {
            get { return selected; }
            set
            {
                selected = value;
                Invalidate();
            }
        }

        public DateTime SelectionStart
        {
            get { return selectionStart; }
            set { selectionStart = value; Invalidate(); }
        }

        public DateTime SelectionEnd
        {
            get { return selectionEnd; }
            set { selectionEnd = value; Invalidate(); }
        }

        public DrawTool ActiveTool { get; set; }

        public Hours StartWithHour
        {
            set { scroll.Value = Math.Min((int) value * 60 / SlotMinutes, ScrollMax); }
        }

        /// <summary>The appointment drawn at a point of the view, or null.</summary>
        public Appointment GetAppointmentAt(int x, int y)
        {
            for (int i = layout.Count - 1; i >= 0; i--)
                if (layout[i].Value.Contains(x, y))
                    return layout[i].Key;
            return null;
        }

        private int ScrollMax
        {
            get { return Math.Max(0, scroll.Maximum - scroll.LargeChange + 1); }
        }

        private int DayWidth
        {
            get { return Math.Max(1, (ClientSize.Width - HourWidth - scroll.Width) / daysToShow); }
        }

        private int Y(double minutes)
        {
            return HeaderHeight + (int) Math.Round((minutes / SlotMinutes - scroll.Value) * SlotHeight);
        }

        /// <summary>The start of the slot under a point (clamped to the shown days).</summary>
        internal DateTime TimeAt(int x, int y)
        {
            int day = Math.Max(0, Math.Min(daysToShow - 1, (x - HourWidth) / DayWidth));
            int slot = Math.Max(0, Math.Min(Slots - 1, scroll.Value + (int) Math.Floor((y - HeaderHeight) / (double) SlotHeight)));
            return startDate.AddDays(day).AddMinutes(slot * SlotMinutes);
        }

        protected override void OnResize(EventArgs e)
        {
            scroll.LargeChange = Math.Max(1, (ClientSize.Height - HeaderHeight) / SlotHeight);
            if (scroll.Value > ScrollMax)
                scroll.Value = ScrollMax;
            base.OnResize(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            scroll.Value = Math.Max(0, Math.Min(ScrollMax, scroll.Value - e.Delta / 120 * 2));
            base.OnMouseWheel(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            Appointment a = GetAppointmentAt(e.X, e.Y);
            drag = Drag.None;
            if (a != null)
            {
                selected = a;
                if (e.Button == MouseButtons.Left && !a.Locked)
                {
                    Rectangle r = layout.Find(p => p.Key == a).Value;
                    drag = e.Y - r.Top < Edge ? Drag.Top : r.Bottom - e.Y <= Edge ? Drag.Bottom : Drag.Move;
                    grabTime = TimeAt(e.X, e.Y);
                }
            }
            else
            {
                selected = null;
                if (ActiveTool != null)
                    ActiveTool.MouseDown(e);
            }
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (drag != Drag.None && e.Button == MouseButtons.Left)
            {
                DateTime t = TimeAt(e.X, e.Y);
                DateTime onDay = selected.StartDate.Date + t.TimeOfDay;
                if (drag == Drag.Bottom && onDay.AddMinutes(SlotMinutes) > selected.StartDate)
                    selected.EndDate = onDay.AddMinutes(SlotMinutes);
                else if (drag == Drag.Top && onDay < selected.EndDate)
                    selected.StartDate = onDay;
                else if (drag == Drag.Move && t != grabTime)
                {
                    TimeSpan delta = t - grabTime;
                    selected.StartDate += delta;
                    selected.EndDate += delta;
                    grabTime = t;
                }
                Invalidate();
            }
            else if (ActiveTool != null && drag == Drag.None)
                ActiveTool.MouseMove(e);
            Appointment a = GetAppointmentAt(e.X, e.Y);
            Rectangle r = a == null ? Rectangle.Empty : layout.Find(p => p.Key == a).Value;
            Cursor = a != null && !a.Locked && (e.Y - r.Top < Edge || r.Bottom - e.Y <= Edge) ? Cursors.SizeNS : Cursors.Default;
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Raised after every press on an unlocked appointment, moved or not.
            bool pressed = drag != Drag.None;
            drag = Drag.None;
            if (ActiveTool != null)
                ActiveTool.MouseUp(e);
            base.OnMouseUp(e);
            if (pressed && ResizedAppointment != null)
                ResizedAppointment(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ResolveAppointmentsEventArgs args = new ResolveAppointmentsEventArgs(startDate, startDate.AddDays(daysToShow));
            if (ResolveAppointments != null)
                ResolveAppointments(this, args);
            Graphics g = e.Graphics;
            int w = DayWidth, bottom = ClientSize.Height, right = HourWidth + daysToShow * w;
            Arrange(args.Appointments ?? new List<Appointment>(), w);
            g.SetClip(new Rectangle(0, HeaderHeight, right, bottom));
            using (Pen light = new Pen(Color.FromArgb(230, 230, 230)), dark = new Pen(Color.Silver))
            using (Brush sel = new SolidBrush(Color.FromArgb(200, 220, 255)))
            {
                if (selected == null && selectionEnd > selectionStart && selectionStart >= startDate && selectionStart < startDate.AddDays(daysToShow))
                {
                    int top = Y(selectionStart.TimeOfDay.TotalMinutes);
                    g.FillRectangle(sel, HourWidth + (selectionStart - startDate).Days * w, top, w, Y((selectionEnd - selectionStart.Date).TotalMinutes) - top);
                }
                for (int s = scroll.Value; s < Slots && Y(s * SlotMinutes) < bottom; s++)
                {
                    int y = Y(s * SlotMinutes);
                    bool hour = s * SlotMinutes % 60 == 0;
                    g.DrawLine(hour ? dark : light, hour ? 0 : HourWidth, y, right, y);
                    if (hour)
                        TextRenderer.DrawText(g, (s * SlotMinutes / 60).ToString("00") + ":00", Font, new Point(2, y + 2), ForeColor);
                }
                for (int d = 0; d <= daysToShow; d++)
                    g.DrawLine(dark, HourWidth + d * w, 0, HourWidth + d * w, bottom);
            }
            foreach (KeyValuePair<Appointment, Rectangle> p in layout)
            {
                Appointment a = p.Key;
                Rectangle r = p.Value;
                using (Brush fill = new SolidBrush(a.Color.A == 0 ? Color.White : a.Color))
                using (Pen border = new Pen(a == selected ? Color.Black : Color.DarkBlue, a == selected ? 2 : 1))
                {
                    g.FillRectangle(fill, r);
                    g.DrawRectangle(border, r);
                }
                TextRenderer.DrawText(g, a.Title, Font, Rectangle.Inflate(r, -2, -1), Color.Black, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            }
            g.ResetClip();
            using (Brush header = new SolidBrush(Color.FromArgb(235, 235, 245)))
                g.FillRectangle(header, 0, 0, right, HeaderHeight);
            for (int d = 0; d < daysToShow; d++)
            {
                DateTime day = startDate.AddDays(d);
                string head = daysToShow > 7 ? day.ToString("dd") : day.ToString("ddd dd.MM");
                TextRenderer.DrawText(g, head, Font, new Rectangle(HourWidth + d * w, 0, w, HeaderHeight), day == DateTime.Today ? Color.Blue : ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            base.OnPaint(e);
        }

        /// <summary>Places each appointment on its start day, from its start to its end (the end of
        /// that day at most); appointments of a day that overlap share the column side by side.</summary>
        private void Arrange(List<Appointment> appointments, int w)
        {
            layout.Clear();
            for (int d = 0; d < daysToShow; d++)
            {
                DateTime day = startDate.AddDays(d);
                List<Appointment> today = appointments.FindAll(a => a.StartDate.Date == day);
                today.Sort((a, b) => a.StartDate.CompareTo(b.StartDate));
                List<DateTime> laneEnds = new List<DateTime>();
                List<int> lanes = new List<int>();
                foreach (Appointment a in today)
                {
                    int lane = laneEnds.FindIndex(end => end <= a.StartDate);
                    if (lane < 0) { lane = laneEnds.Count; laneEnds.Add(a.EndDate); }
                    else laneEnds[lane] = a.EndDate;
                    lanes.Add(lane);
                }
                for (int i = 0; i < today.Count; i++)
                {
                    Appointment a = today[i];
                    double end = Math.Min(24 * 60, Math.Max((a.EndDate - day).TotalMinutes, a.StartDate.TimeOfDay.TotalMinutes + SlotMinutes / 2));
                    int top = Y(a.StartDate.TimeOfDay.TotalMinutes), lw = (w - 6) / laneEnds.Count;
                    Rectangle r = Rectangle.Intersect(new Rectangle(HourWidth + d * w + 3 + lanes[i] * lw, top, lw - 1, Y(end) - top),
                        new Rectangle(0, HeaderHeight, ClientSize.Width, ClientSize.Height));
                    if (!r.IsEmpty)
                        layout.Add(new KeyValuePair<Appointment, Rectangle>(a, r));
                }
            }
        }
    }
}
