using System;
using System.Windows.Forms;

namespace WeldeLio.AppModules.Pulpit.MainWindowsEvents
{
    /// <summary>
    /// The desktop's list of calendar events past their time and not done (Data.Events). A link
    /// opens the event in the calendar, where it can be marked done.
    /// </summary>
    public partial class ExpiredEvents : Possible.UI.Forms.PossibleUserControl
    {
        public WeldeLioMain MainParent;

        public ExpiredEvents()
        {
            InitializeComponent();
        }

        public void UpdateEvents()
        {
            string events = new WeldeLio.Data.Events().getOldEvents();
            if (events.Length == 0)
            {
                events = "<div class=\"content\">Brak zaległych zdarzeń.</div>";
            }
            webPage.DocumentText = "<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">"
                + "<style>body{font-family:Tahoma,sans-serif;font-size:8pt}.content{margin-left:8px}</style></head><body>\n"
                + events + "</body></html>";
        }

        private void ExpiredEvents_Load(object sender, EventArgs e)
        {
            UpdateEvents();
        }

        /// <summary>
        /// Links are "?id" of the calendar event.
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
            MainParent.SetIsComingFromCalendar(WeldeLio.Data.Calendar.Find(int.Parse(url.Substring(query + 1))));
            MainParent.LoadControl("Events");
        }
    }
}
