using System;
using System.Drawing;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// One row of the events report: when, type, title and customer of a calendar event, in its
    /// type's colour. Ticking 'Wykonane' marks the stored event done (or not done) at once; the
    /// customer's name opens the customer card.
    /// </summary>
    public partial class EventListItem : UserControl
    {
        private WeldeLio.Data.Calendar cal;
        private WeldeLioMain mainParent;

        public EventListItem(WeldeLio.Data.Calendar c, WeldeLioMain mainParent)
        {
            InitializeComponent();
            this.cal = c;
            this.mainParent = mainParent;
            cbDone.Checked = c.Reported != 0;
            lDate.Text = c.Start.ToString("yyyy-MM-dd HH:mm");
            if (c.CalendarEventType != null)
            {
                lType.Text = c.CalendarEventType.TypeName;
                BackColor = Color.FromArgb(c.CalendarEventType.TypeBackColorR, c.CalendarEventType.TypeBackColorG, c.CalendarEventType.TypeBackColorB);
            }
            lTitle.Text = c.Title;
            llCustomer.Text = c.CustListValue;
        }

        /// <summary>
        /// The event is read again before saving: an entry of a repeating event is a copy whose
        /// dates are those of the occurrence, not of the stored series.
        /// </summary>
        private void cbDone_CheckedChanged(object sender, EventArgs e)
        {
            int reported = cbDone.Checked ? 1 : 0;
            if (cal.Reported != reported)
            {
                WeldeLio.Data.Calendar stored = WeldeLio.Data.Calendar.Find(cal.Id);
                stored.Reported = reported;
                stored.Save();
                cal.Reported = reported;
            }
        }

        private void llCustomer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (cal.CustomerId > 0)
            {
                mainParent.LoadCustomerWindow(cal.CustomerId);
            }
        }
    }
}
