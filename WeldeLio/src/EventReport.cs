/*
 * Shows calendar events in a scrollable list, chosen by one of three radio filters, and produces a
 * printable XML report of the same selection. Every reload goes through rbEventType_Load. It
 * clears the list and starts a new BackgroundWorker whose DoWork queries the data layer by the
 * checked filter. The completed handler then builds one EventListItem per event on the UI thread.
 * Loads start when the control becomes visible, a filter gains its check, or bSave is clicked.
 * bPrint_Click queries again on its own and hands the XML to ReportView.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeldeLio.Data;
using NHibernate.Expression;
using WeldeLio.Properties;
using Possible.UI.Forms;


namespace WeldeLio
{
	/// <summary>
	/// Lists calendar events filtered by the three radio buttons, loads them on a background
	/// worker, and builds an XML report for ReportView.
	/// </summary>
	public class EventReport : PossibleUserControl
	{
		private System.ComponentModel.IContainer components = null;
        private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbEventTypeAll;
        private System.Windows.Forms.RadioButton rbEventTypeDone;
        private System.Windows.Forms.RadioButton rbEventTypeNotDone;
        /// <summary>
        /// Passed unchanged into every EventListItem built by the completed handler.
        /// </summary>
        public WeldeLioMain MainParent;
        /// <summary>
        /// Result of the latest accepted load. It is null after a failed load or when no filter
        /// branch ran.
        /// </summary>
        private WeldeLio.Data.Calendar[] clist;
        /// <summary>
        /// The most recent worker started. The completed handler compares its sender to this to
        /// drop results from older loads.
        /// </summary>
        private System.ComponentModel.BackgroundWorker currentWorker;
        private System.Windows.Forms.FlowLayoutPanel pMain;
        private Possible.UI.Forms.Button bSave;
        private System.Windows.Forms.ProgressBar pbar;
        private Possible.UI.Forms.Button bPrint;
        private Possible.UI.Forms.Label linfo;
        private Possible.UI.Forms.Panel panel1;

		/// <summary>
		/// The designer sets rbEventTypeNotDone.Checked before attaching its CheckedChanged
		/// handler, so construction triggers no load; the first load comes from VisibleChanged.
		/// </summary>
		public EventReport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        /// <summary>
        /// Each call clears the list and starts a new load. Layout stays suspended and the list
        /// hidden until the completed handler resumes it.
        /// </summary>
        public void rbEventType_Load()
        {
            // SuspendLayout calls nest. Both exits of the completed handler call ResumeLayout
            // once, pairing one resume with this suspend even for a stale worker.
            this.pMain.SuspendLayout();
            this.pbar.Visible = true;
            // The bar starts at 1. The completed handler then sets Maximum to the event count.
            this.pbar.Minimum = 1;
            this.pbar.Value = 1;
            pMain.Visible = false;
            // Without clearing, switching filters would append the new items to the old ones.
            for (int c = pMain.Controls.Count - 1; c >= 0; c--)
                pMain.Controls[c].Dispose();
            pMain.Controls.Clear();
            //Create worker thread
            System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(GetEventsWorker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(GetEventsWorker_RunWorkerCompleted);
            this.currentWorker = worker;
            worker.RunWorkerAsync();
        }
        /// <summary>
        /// Runs on the UI thread, so building the EventListItem controls here is allowed.
        /// </summary>
        private void GetEventsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            EventListItem cp;
            // A quick double switch starts workers A then B. When A finishes, sender is A but
            // currentWorker is B, so A's result is discarded. Only its layout suspension is
            // undone.
            if (sender != this.currentWorker)
            {
                pMain.ResumeLayout();
                return;
            }
            if (e.Error != null)
            {
                // Clearing the result makes the handler below show an empty list instead of items
                // from an earlier load.
                this.clist = null;
                MessageBox.Show("Nie udało się wczytać zdarzeń: " + e.Error.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                this.clist = (WeldeLio.Data.Calendar[])e.Result;
            }
            // Null when the load failed, or when DoWork took no branch and left Result unset.
            if (this.clist != null)
            {
                this.pbar.Maximum = this.clist.Length;
                this.pbar.Step = 1;
                foreach (WeldeLio.Data.Calendar c in this.clist)
                {
                    // Each item is added in the order the query returned, and pMain flows them
                    // top-down.
                    cp = new EventListItem(c, this.MainParent);
                    this.pMain.Controls.Add(cp);
                    // With 3 events, Maximum is 3 and Value goes 1, 2, 3. The guard skips the last
                    // step so Value never exceeds Maximum, which would throw.
                    if (pbar.Value < pbar.Maximum)
                    {
                        pbar.Value = pbar.Value + 1;
                    }
                    // The loop blocks the message pump, so the bar is repainted by hand.
                    this.pbar.Refresh();
                }
            }
            // Reached on every non-stale path, so the list is shown again and the bar hidden even
            // after an error.
            this.pMain.Visible = true;
            pbar.Visible = false;
            pMain.ResumeLayout();
        }
        /// <summary>
        /// Runs on a pool thread and only returns data through e.Result; the completed handler does
        /// all UI work. If no radio button is checked, Result stays null.
        /// </summary>
        private void GetEventsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (rbEventTypeNotDone.Checked == true)
            {
                // Uses Now rather than Today, so events due earlier today already count.
                e.Result = WeldeLio.Data.Calendar.FindNotDone(System.DateTime.Now);
            }
            else if (rbEventTypeDone.Checked == true)
            {
                // Same window as the All branch, from a fixed start date to today plus 35 days,
                // restricted to rows with Reported equal to 1.
                e.Result = WeldeLio.Data.Calendar.FindBetween(new System.DateTime(2005, 1, 1), System.DateTime.Today.AddDays(35),
                    Expression.Eq("Reported", 1));
            }
            else if (rbEventTypeAll.Checked == true)
            {
                // The same range as the Done branch, with no extra criterion.
                e.Result = WeldeLio.Data.Calendar.FindBetween(new System.DateTime(2005, 1, 1), System.DateTime.Today.AddDays(35));
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            return;
        }

        private void cbDone_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// CheckedChanged fires on both the button losing and the button gaining the check. The
        /// Checked test keeps it to one reload per switch.
        /// </summary>
        private void rbEventTypeNotDone_CheckedChanged(object sender, EventArgs e)
        {
            if (rbEventTypeNotDone.Checked == true)
            {
                this.rbEventType_Load();
            }
        }

        private void rbEventTypeDone_CheckedChanged(object sender, EventArgs e)
        {
            if (rbEventTypeDone.Checked == true)
            {
                this.rbEventType_Load();
            }
        }

        private void rbEventTypeAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rbEventTypeAll.Checked == true)
            {
                this.rbEventType_Load();
            }
        }

        private void bSave_Click(object sender, EventArgs e)
        {
            // The handler wired to bSave only triggers a reload.
            this.rbEventType_Load();
        }

        private void bPrint_Click(object sender, EventArgs e)
        {
            // Set by whichever filter branch runs and enumerated directly, so each query result
            // must be non-null.
            WeldeLio.Data.Calendar[] cl = null;
            // The document layout is report, then title, date, author and list. The events element
            // sits inside list, and each event wraps the fragment from Calendar.GetXml.
            string xml = "<report>";
            xml += "<ReportTitle>{{ReportTitle}}</ReportTitle>";
            xml += "<ReportDate>"+DateTime.Now.ToString("dd-MM-yyyy HH:mm")+"</ReportDate>";
            // Author is the ForeName and LastName settings joined by a single space.
            xml += "<ReportDoneBy>" + WeldeLio.Data.Settings.Get("ForeName") +
                " " + WeldeLio.Data.Settings.Get("LastName") + "</ReportDoneBy>";
            xml += "<list>";
            // The report reruns the same query as the visible list instead of reusing clist, so it
            // shows the database as it is when printing.
            if (rbEventTypeAll.Checked == true)
            {
                // The title placeholder is filled in only after the filter is known.
                xml = xml.Replace("{{ReportTitle}}","Raport wszystkich zdarzeń");
                cl = WeldeLio.Data.Calendar.FindBetween
                    (new System.DateTime(2005, 1, 1), System.DateTime.Today.AddDays(35));
                xml += "<events>";
                foreach (WeldeLio.Data.Calendar c in cl)
                {
                    xml += "<event>";
                    xml += c.GetXml();
                    xml += "</event>";
                }
                xml += "</events>";
            }
            // The three ifs are independent, but the buttons share panel3, so at most one is
            // checked and at most one events block is appended.
            if (rbEventTypeDone.Checked == true)
            {
                xml = xml.Replace("{{ReportTitle}}", "Raport zdarzeń wykonanych");
                cl = WeldeLio.Data.Calendar.FindBetween(new System.DateTime(2005, 1, 1), System.DateTime.Today.AddDays(35),
                    Expression.Eq("Reported", 1));
                xml += "<events>";
                foreach (WeldeLio.Data.Calendar c in cl)
                {
                    xml += "<event>";
                    xml += c.GetXml();
                    xml += "</event>";
                }
                xml += "</events>";
                
            }
            if (rbEventTypeNotDone.Checked == true)
            {
                xml = xml.Replace("{{ReportTitle}}", "Raport zdarzeń zaległych");
                cl = WeldeLio.Data.Calendar.FindNotDone(System.DateTime.Now);
                xml += "<events>";
                foreach (WeldeLio.Data.Calendar c in cl)
                {
                    xml += "<event>";
                    xml += c.GetXml();
                    xml += "</event>";
                }
                xml += "</events>";
            }
            // If no filter was checked, the title placeholder stays in the text and list is empty.
            xml += "</list></report>";
            if (xml != "")
			{
				// Display receives the XML text plus the XML and XSL names, and the window opens
				// with this control as owner.
				ReportView rp = new ReportView();
                rp.Display(xml,"EventsReport.xml","EventsReport.xsl");
				rp.Show(this);
			}
			else
			{
                MessageBox.Show(Resources.ReportsSelectedCustomersChoose, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
        }

        /// <summary>
        /// The list reloads each time the control becomes visible.
        /// </summary>
        private void EventReport_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                this.rbEventType_Load();
            }
        }


        /// <summary>
        /// Frees the designer container when disposing from code, then lets the base class dispose
        /// the child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tableLayoutPanel1 = new Possible.UI.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.linfo = new Possible.UI.Forms.Label();
            this.panel1 = new Possible.UI.Forms.Panel();
            this.bPrint = new Possible.UI.Forms.Button();
            this.bSave = new Possible.UI.Forms.Button();
            this.rbEventTypeAll = new System.Windows.Forms.RadioButton();
            this.rbEventTypeDone = new System.Windows.Forms.RadioButton();
            this.rbEventTypeNotDone = new System.Windows.Forms.RadioButton();
            this.pMain = new System.Windows.Forms.FlowLayoutPanel();
            this.pbar = new System.Windows.Forms.ProgressBar();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pMain, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pbar, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(713, 370);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LightSteelBlue;
            this.panel3.Controls.Add(this.linfo);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.bPrint);
            this.panel3.Controls.Add(this.bSave);
            this.panel3.Controls.Add(this.rbEventTypeAll);
            this.panel3.Controls.Add(this.rbEventTypeDone);
            this.panel3.Controls.Add(this.rbEventTypeNotDone);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(707, 30);
            this.panel3.TabIndex = 25;
            // 
            // linfo
            // 
            this.linfo.AutoSize = true;
            this.linfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.linfo.Location = new System.Drawing.Point(510, 8);
            this.linfo.Name = "linfo";
            this.linfo.Size = new System.Drawing.Size(129, 13);
            this.linfo.TabIndex = 6;
            this.linfo.Text = "Zdarzenia po terminie";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Red;
            this.panel1.Location = new System.Drawing.Point(496, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(13, 26);
            this.panel1.TabIndex = 5;
            // 
            // bPrint
            // 
            this.bPrint.Location = new System.Drawing.Point(378, 4);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(100, 23);
            this.bPrint.Skin = null;
            this.bPrint.Special = null;
            this.bPrint.TabIndex = 4;
            this.bPrint.Text = "Drukuj";
            this.bPrint.UseSkinning = false;
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // bSave
            // 
            this.bSave.Location = new System.Drawing.Point(267, 3);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(100, 23);
            this.bSave.Skin = null;
            this.bSave.Special = null;
            this.bSave.TabIndex = 3;
            this.bSave.Text = "Zapisz zmiany";
            this.bSave.UseSkinning = false;
            this.bSave.UseVisualStyleBackColor = true;
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // rbEventTypeAll
            // 
            this.rbEventTypeAll.AutoSize = true;
            this.rbEventTypeAll.Location = new System.Drawing.Point(179, 5);
            this.rbEventTypeAll.Name = "rbEventTypeAll";
            this.rbEventTypeAll.Size = new System.Drawing.Size(73, 17);
            this.rbEventTypeAll.TabIndex = 2;
            this.rbEventTypeAll.TabStop = true;
            this.rbEventTypeAll.Text = "Wszystkie";
            this.rbEventTypeAll.UseVisualStyleBackColor = true;
            this.rbEventTypeAll.CheckedChanged += new System.EventHandler(this.rbEventTypeAll_CheckedChanged);
            // 
            // rbEventTypeDone
            // 
            this.rbEventTypeDone.AutoSize = true;
            this.rbEventTypeDone.Location = new System.Drawing.Point(100, 5);
            this.rbEventTypeDone.Name = "rbEventTypeDone";
            this.rbEventTypeDone.Size = new System.Drawing.Size(77, 17);
            this.rbEventTypeDone.TabIndex = 1;
            this.rbEventTypeDone.TabStop = true;
            this.rbEventTypeDone.Text = "Wykonane";
            this.rbEventTypeDone.UseVisualStyleBackColor = true;
            this.rbEventTypeDone.CheckedChanged += new System.EventHandler(this.rbEventTypeDone_CheckedChanged);
            // 
            // rbEventTypeNotDone
            // 
            this.rbEventTypeNotDone.AutoSize = true;
            this.rbEventTypeNotDone.Checked = true;
            this.rbEventTypeNotDone.Location = new System.Drawing.Point(6, 5);
            this.rbEventTypeNotDone.Name = "rbEventTypeNotDone";
            this.rbEventTypeNotDone.Size = new System.Drawing.Size(93, 17);
            this.rbEventTypeNotDone.TabIndex = 0;
            this.rbEventTypeNotDone.TabStop = true;
            this.rbEventTypeNotDone.Text = "Nie wykonane";
            this.rbEventTypeNotDone.UseVisualStyleBackColor = true;
            this.rbEventTypeNotDone.CheckedChanged += new System.EventHandler(this.rbEventTypeNotDone_CheckedChanged);
            // 
            // pMain
            // 
            this.pMain.AutoScroll = true;
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.pMain.Location = new System.Drawing.Point(3, 39);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(707, 308);
            this.pMain.TabIndex = 26;
            this.pMain.WrapContents = false;
            // 
            // pbar
            // 
            this.pbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbar.Location = new System.Drawing.Point(3, 353);
            this.pbar.Name = "pbar";
            this.pbar.Size = new System.Drawing.Size(707, 14);
            this.pbar.TabIndex = 27;
            // 
            // EventReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Name = "EventReport";
            this.Size = new System.Drawing.Size(713, 370);
            this.VisibleChanged += new System.EventHandler(this.EventReport_VisibleChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
