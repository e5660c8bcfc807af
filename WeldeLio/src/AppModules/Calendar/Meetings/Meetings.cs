using System;
using System.Windows.Forms;

namespace WeldeLio.AppModules.Calendar.Meetings
{
    /// <summary>
    /// The desktop's 'Dzisiaj' page: today's calendar events, birthdays and name days, and the
    /// policies, instalments and insurances falling due in the reminder window (Data.Events). A
    /// link opens the event in the calendar or the customer's card.
    /// </summary>
    public partial class Meetings : Possible.UI.Forms.PossibleUserControl
    {
        public WeldeLioMain MainParent;

        public Meetings()
        {
            InitializeComponent();
        }

        public void UpdateEvents()
        {
            webPage.DocumentText = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">"
                + "<style>body{font-family:Tahoma,sans-serif;font-size:8pt}.title{font-weight:bold;margin-top:6px}"
                + ".content{margin-left:8px}</style></head><body>\n" + new WeldeLio.Data.Events().TodayEvents() + "</body></html>";
        }

        private void Meetings_Load(object sender, EventArgs e)
        {
            UpdateEvents();
        }

        /// <summary>
        /// Links are "?type/id": type 3 is a calendar event, the others (birthday, name day,
        /// policy) carry the customer's id.
        /// </summary>
        private void webPage_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            string url = e.Url.ToString();
            int query = url.IndexOf('?');
            if (query < 0)
            {
                return;
            }
            e.Cancel = true;
            string[] link = url.Substring(query + 1).Split('/');
            int id = int.Parse(link[1]);
            if (link[0] == "3")
            {
                MainParent.SetIsComingFromCalendar(WeldeLio.Data.Calendar.Find(id));
                MainParent.LoadControl("Events");
            }
            else
            {
                MainParent.LoadCustomerWindow(id);
            }
        }
    }
}
