/*
 * Shows a news feed in an embedded browser. On load it renders the locally cached RSS file, then a
 * timer that fires once starts a background download of a fresh copy. When that download succeeds
 * it replaces the cache and the page is rendered again on the control's thread. Items are filtered
 * by their categories against whether the product is registered, wrapped in title and content
 * divs, and put into an optional HTML template. Links starting with http are opened outside the
 * control instead of inside it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using WeldeLio.Data;
using WeldeLio.Properties;
using Rss;

namespace WeldeLio
{
    public partial class News : Possible.UI.Forms.PossibleUserControl
    {
        public WeldeLioMain MainParent;
        RssFeed rss;
        string body;
        /// <summary>
        /// Created in News_Load; it ticks only once because the first tick stops it.
        /// </summary>
        Timer timer;
        Color _BackColor;

        public News()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts the download on a worker thread and stops the timer. With the 3000 ms interval
        /// set in News_Load, the feed is fetched once, about three seconds after load.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            BackgroundWorker bw = new BackgroundWorker();
            bw.WorkerReportsProgress = false;
            bw.WorkerSupportsCancellation = false;
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerAsync();
            timer.Stop();
        }

        private void News_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                ShowRss();
            }
        }

        private void ShowRss()
        {
            bool registered = false;
            // The product counts as registered when Updates has an entry under
            // Program.ProductName.
            Updates u = Updates.FindByName(Program.ProductName);
            if (u != null)
            {
                registered = true;
            }

            // With no cached file, the bare NewsCouldntLoad text is shown without the template.
            if (File.Exists(Application.StartupPath + "\\news.xml"))
            {
                rss = RssFeed.Read(Application.StartupPath + "\\news.xml");
                // A feed that reads but has no channel shows the not-loaded text inside the
                // template instead.
                if (rss != null && rss.Channels.Count > 0)
                {
                    body = "";
                    foreach (RssItem ril in rss.Channels[0].Items)
                    {

                        System.Collections.Generic.List<string> kateg = new System.Collections.Generic.List<string>();
                        foreach (RssCategory kat in ril.Categories)
                        {
                            // Category names are lowercased, so "Registered" and "REGISTERED" both
                            // match the checks below.
                            kateg.Add(kat.Name.ToLower());
                        }
                        // An item is shown when it is tagged registered and the product is
                        // registered, tagged unregistered and it is not, or has no categories at
                        // all. An item tagged only "sale" is dropped, while one tagged both
                        // registered and unregistered shows either way.
                        if (kateg.Contains("registered") && registered != false)
                        {
                            // Title and description go in unescaped, so any HTML they contain is
                            // rendered.
                            body += "<div class=\"title\">" + ril.Title + "</div>\n";
                            body += "<div class=\"content\">" + ril.Description + "</div>\n";
                        }
                        else if (kateg.Contains("unregistered") && !registered)
                        {
                            body += "<div class=\"title\">" + ril.Title + "</div>\n";
                            body += "<div class=\"content\">" + ril.Description + "</div>\n";
                        }
                        else if (kateg.Count == 0)
                        {
                            body += "<div class=\"title\">" + ril.Title + "</div>\n";
                            body += "<div class=\"content\">" + ril.Description + "</div>\n";
                        }
                    }

                    // Without a template file the page is just the item divs; with one, every
                    // {PLACEHOLDER} occurrence receives the body.
                    string tpl = "{PLACEHOLDER}";
                    if (File.Exists(Application.StartupPath+"\\data\\news.tpl"))
                    {
                        tpl = File.ReadAllText(Application.StartupPath+"\\data\\news.tpl");
                    }

                    tpl = tpl.Replace("{PLACEHOLDER}", body);

                    this.webPage.DocumentText = tpl;
                }
                else
                {
                    string str = Resources.NewsCouldntLoad;
                    string tpl = "{PLACEHOLDER}";
                    if (File.Exists(Application.StartupPath + "\\data\\news.tpl"))
                    {
                        tpl = File.ReadAllText(Application.StartupPath + "\\data\\news.tpl");
                    }

                    tpl = tpl.Replace("{PLACEHOLDER}", str);

                    this.webPage.DocumentText = tpl;
                }
            }
            else
            {
                this.webPage.DocumentText = Resources.NewsCouldntLoad;
            }
        }

        /// <summary>
        /// DownloadFileAsync returns at once, so the worker ends immediately and the result arrives
        /// in wc_DownloadFileCompleted. The target is news.new.xml, so news.xml is touched only
        /// after a completed download.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            WebClient wc = new WebClient();
            wc.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(wc_DownloadFileCompleted);
            wc.DownloadFileAsync(new Uri(System.Configuration.ConfigurationManager.AppSettings["NewsUrl"]), Application.StartupPath + "\\news.new.xml");
        }

        /// <summary>
        /// Only a download with no error and a non-empty file replaces the cache; an error leaves
        /// news.xml as it was.
        /// </summary>
        private void wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                FileInfo fl = new FileInfo(Application.StartupPath + "\\news.new.xml");
                if (fl.Length > 0)
                {
                    // The old file is deleted first because File.Move fails when the destination
                    // already exists.
                    File.Delete(Application.StartupPath + "\\news.xml");
                    File.Move(Application.StartupPath + "\\news.new.xml", Application.StartupPath + "\\news.xml");
                    // ShowRss is marshalled with BeginInvoke because this handler may run off the
                    // UI thread, while webPage must be updated on the control's thread.
                    this.BeginInvoke(new MethodInvoker(ShowRss));
                }
                else
                {
                    File.Delete(Application.StartupPath + "\\news.new.xml");
                    MessageBox.Show("Delete");
                }
            }
        }

        private void label1_MouseClick(object sender, MouseEventArgs e)
        {
            Process.Start("http://www.agent-news.example");
        }

        private void webPage_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // This catches both http and https URLs. The navigation is cancelled and the URL
            // handed to the shell, while other schemes, such as the about: page used by
            // DocumentText, load normally.
            if (e.Url.ToString().StartsWith("http"))
            {
                e.Cancel = true;
                Process.Start(e.Url.ToString());
            }
        }

        /// <summary>
        /// Renders the cached feed first so content appears at once, then arms the 3000 ms timer
        /// that triggers the single refresh.
        /// </summary>
        private void News_Load(object sender, EventArgs e)
        {
            _BackColor = this.BackColor;
            ShowRss();
            timer = new Timer();
            timer.Interval = 3000;
            timer.Tick += timer_Tick;
            timer.Start();
        }

    }
}
