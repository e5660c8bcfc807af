using System;
using System.Drawing;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// The reminder's window for an event coming up (Reminder.rThread shows it modally). 'Przypomnij
    /// później' puts the event on Reminder.delayList for the time chosen (15 or more = minutes,
    /// less = hours, as the reminder reads it); 'Wykonane' marks the stored event done; 'Zamknij'
    /// only closes, and the event is not shown again in this run.
    /// </summary>
    public partial class popup : Possible.UI.Forms.Form
    {
        private static readonly int[] delayValues = new int[] { 15, 30, 1, 2, 4 };
        private REvent ev;

        public popup(REvent ev)
        {
            InitializeComponent();
            this.ev = ev;
            BackColor = Color.FromArgb(ev.colR, ev.colG, ev.colB);
            lTitle.Text = ev.Title;
            lType.Text = ev.EventType;
            lCustomer.Text = (ev.FirstName + " " + ev.LastName).Trim();
            lTime.Text = ev.StartDate.ToString("yyyy-MM-dd HH:mm") + " - " + ev.EndDate.ToString("HH:mm");
            tbDescription.Text = ev.Description;
            cbDelay.SelectedIndex = 0;
        }

        private void popup_Load(object sender, EventArgs e)
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width - 10, area.Bottom - Height - 10);
        }

        private void bDelay_Click(object sender, EventArgs e)
        {
            delays d = new delays();
            d.startDate = DateTime.Now;
            d.delay = delayValues[cbDelay.SelectedIndex];
            d.eventid = ev.Id;
            Reminder.delayList.Add(d);
            Close();
        }

        private void bDone_Click(object sender, EventArgs e)
        {
            WeldeLio.Data.Calendar cal = WeldeLio.Data.Calendar.Find(ev.Id);
            if (cal != null)
            {
                cal.Reported = 1;
                cal.Save();
            }
            Close();
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
