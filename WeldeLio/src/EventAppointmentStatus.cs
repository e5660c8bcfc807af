using System;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// The panel under the calendar describing the appointment the pointer is over: title,
    /// description, type, place and whether it is done. The calendar fills it and sets its colour.
    /// </summary>
    public partial class EventAppointmentStatus : UserControl
    {
        public EventAppointmentStatus()
        {
            InitializeComponent();
        }

        public string Title
        {
            get { return lTitle.Text; }
            set { lTitle.Text = value; }
        }

        public string Description
        {
            get { return lDescription.Text; }
            set { lDescription.Text = value; }
        }

        public string Type
        {
            get { return lType.Text; }
            set { lType.Text = value; }
        }

        public string Locations
        {
            get { return lLocation.Text; }
            set { lLocation.Text = value; }
        }

        /// <summary>
        /// "Tak" or "Nie"; entries that have no done state are given none, so it is cleared with
        /// the rest.
        /// </summary>
        public string Done
        {
            get { return lDone.Text; }
            set { lDone.Text = value; }
        }

        public void ClearTexts()
        {
            Title = "";
            Description = "";
            Type = "";
            Locations = "";
            Done = "";
        }
    }
}
