/*
 * Shows a please-wait window whose message and progress bar are driven by callers. The
 * parameterless constructor hides the bar until showProgBar is called, while the other sets its
 * maximum. setProgress fits the ProgressChanged handler signature, and FormCloseT closes the
 * window from any thread.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace WeldeLio
{
    public partial class WaitDialog : Form
    {

        public WaitDialog()
        {
            InitializeComponent();
            progBar.Visible = false;
        }

        public WaitDialog(int value)
        {
            InitializeComponent();
            progBar.Value = 0;
            progBar.Maximum = value;
        }

        public ProgressBarStyle ProgressStyle
        {
            get { return this.progBar.Style; }
            set { this.progBar.Style = value; }
        }

        public void showProgBar() {
            progBar.Visible = true;
        }

        public void setTitle(string title) {
            label.Text = title;
        }
        public void setProgress(object sender, ProgressChangedEventArgs e)
        {
            // Reports above Maximum are capped: with Maximum 50, a report of 80 shows 50.
            if (e.ProgressPercentage > progBar.Maximum)
            {
                progBar.Value = progBar.Maximum;
            }
            else
            {
                progBar.Value = e.ProgressPercentage;
            }
            progBar.Update();
        }

        delegate void FormCloseDelegate();
        private void FormClose()
        {
            Close();
        }

        /// <summary>
        /// From another thread, the close is queued with BeginInvoke and this method returns
        /// without waiting; on the UI thread it closes directly.
        /// </summary>
        public void FormCloseT()
        {
            if (this.InvokeRequired)
            {
                FormCloseDelegate d = new FormCloseDelegate(FormClose);
                this.BeginInvoke(d);
            }
            else
            {
                Close();
            }
        
        }
    }
}
