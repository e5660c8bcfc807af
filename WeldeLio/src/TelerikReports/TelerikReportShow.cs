using System;

namespace WeldeLio.TelerikReports
{
    /// <summary>
    /// The window that shows a report (Viever.Report) of the Telerik report classes.
    /// </summary>
    public partial class TelerikReportShow : Possible.UI.Forms.Form
    {
        public TelerikReportShow()
        {
            InitializeComponent();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
