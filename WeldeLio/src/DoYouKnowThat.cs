/*
 * Shows a tips dialog that reads all Tips records, starts at a random one and lets the user step
 * forwards and backwards with wrap-around. Each tip is rendered by merging its content into an
 * HTML template file and passing the result to the embedded browser. The "do not show again" check
 * box mirrors the "Advices" setting, which the constructor reads and the closing handler writes
 * back.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Castle.ActiveRecord;
using Possible.UI.Forms;
using WeldeLio.Data;
using System.IO;
namespace WeldeLio
{
    /// <summary>
    /// Czy wiesz, że....
    /// </summary>
    public partial class DoYouKnowThat : Possible.UI.Forms.Form
    {
        /// <summary>
        /// Tips
        /// </summary>
        private Tips[] tips;
        /// <summary>
        /// Random
        /// </summary>
        private Random random = new Random();
        /// <summary>
        /// current index
        /// </summary>
        private int index = -1;
        /// <summary>
        /// Constructor
        /// </summary>
        public DoYouKnowThat()
        {
            InitializeComponent();

            // A stored "false" means the user asked not to see tips, so the box starts ticked.
            // With no record, the box keeps its designer default.
            WeldeLio.Data.Settings settings = Data.Settings.FindByKey("Advices");
            if (settings != null)
            {
                if (settings.Value == "false")
                {
                    cbAdvice.Checked = true;
                }
                else
                {
                    cbAdvice.Checked = false;
                }
            }

            tips = Tips.FindAll();
            if (tips != null && tips.Length > 0)
            {
                // Random.Next excludes its upper bound. With 5 tips the start index is 0 to 3, so
                // the last tip is never shown first. With one tip, Next(0) returns 0.
                index = random.Next(tips.Length - 1);
                LoadTip(index);
            }
            else
            {
                // With no tips the navigation buttons are disabled, so their handlers never index
                // into an empty array.
                btNext.Enabled = false;
                btPrev.Enabled = false;
            }
        }
        /// <summary>
        /// html template
        /// </summary>
        private string Html;
        /// <summary>
        /// Loads html to buffer
        /// </summary>
        private void LoadHTML()
        {
            // The template is reread on every tip. If the file is missing, Html keeps its previous
            // value, which is null until a read succeeds.
            if (File.Exists(Application.StartupPath + "\\\\data\\\\tips.tpl"))
            {
                Html = File.ReadAllText(Application.StartupPath + "\\\\data\\\\tips.tpl", Encoding.UTF8);
            }
        }
        /// <summary>
        /// loads tip to browser
        /// </summary>
        /// <param name="index"></param>
        private void LoadTip(int index)
        {
            LoadHTML();
            this.Text = "Czy wiesz, że... " + tips[index].Title;
            // Without a template the title still changes, but the browser keeps its old page.
            if (Html != null)
            {
                // Every {PLACEHOLDER} is replaced by the tip content unchanged, so that content is
                // inserted as raw HTML.
                wbAdvice.DocumentText = Html.Replace("{PLACEHOLDER}", tips[index].Content);
                wbAdvice.Update();
            }
        }
        #region Handlers
        /// <summary>
        /// Load next
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btNext_Click(object sender, EventArgs e)
        {
            // Forward wrap: with 5 tips, index 4 becomes -1 and is then incremented to 0.
            if (index == tips.Length - 1)
            {
                index = -1;
            }
            LoadTip(index = index + 1);
        }
        /// <summary>
        /// load prev
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btPrev_Click(object sender, EventArgs e)
        {
            // Backward wrap: index 0 becomes Length, and the decrement lands on the last tip, for
            // example 4 of 5.
            if (index == 0)
            {
                index = tips.Length;
            }
            LoadTip(index = index - 1);
        }
        /// <summary>
        /// Closing handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoYouKnowThat_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs however the form closes, including through btClose, which is both the
            // accept and cancel button. The setting is created if it is missing and stored as
            // "false" when the box is ticked.
            WeldeLio.Data.Settings settings = Data.Settings.FindByKey("Advices");
            if (settings == null)
            {
                settings = new Data.Settings();
            }

            settings.Key = "Advices";
            if (cbAdvice.Checked)
            {
                settings.Value = "false";
            }
            else
            {
                settings.Value = "true";
            }
            settings.Save();
        }
        #endregion
        private void wbAdvice_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {

        }

        /// <summary>
        /// Closing raises FormClosing, which saves the check box state.
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
