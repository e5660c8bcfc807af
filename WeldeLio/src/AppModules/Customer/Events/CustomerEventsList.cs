/*
 * A list-view tab of the customer card that shows one customer's calendar events and opens one in
 * the main window's calendar screen on double click. SetupCustomerEventsList must run first: it
 * stores the main window and reloads the items. Each row keeps its Data.Calendar in Tag for the
 * double-click handler. Until setup runs, the list is empty and EventsCount is 0.
 */
using System;
using System.Windows.Forms;

namespace WeldeLio.AppModules.Customer.Events
{
    /// <summary>
    /// The calendar events of one customer (a tab of the customer card).
    /// </summary>
    public class CustomerEventsList : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Possible.UI.Forms.ListView lvEvents;
        private System.Windows.Forms.ColumnHeader chStart;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chTitle;
        private System.Windows.Forms.ColumnHeader chDescription;

        private WeldeLioMain mainParent;
        /// <summary>
        /// Starts as an empty array so EventsCount reads 0 before setup rather than failing.
        /// </summary>
        private Data.Calendar[] events = new Data.Calendar[0];

        public CustomerEventsList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The number of calendar events of the customer shown in the list.
        /// </summary>
        public int EventsCount
        {
            get { return events.Length; }
        }

        /// <summary>
        /// Lists the calendar events of the customer; a customer not saved yet has none.
        /// </summary>
        public void SetupCustomerEventsList(Data.Customer customer, WeldeLioMain mainParent)
        {
            this.mainParent = mainParent;
            // Ids of 0 or below are treated as not saved and skip the query.
            events = customer.Id > 0 ? Data.Calendar.FindByCustomer(customer.Id) : new Data.Calendar[0];
            lvEvents.Items.Clear();
            foreach (Data.Calendar cal in events)
            {
                // Cells follow chStart, chType, chTitle, chDescription; an event without a type
                // gets an empty cell.
                ListViewItem item = lvEvents.Items.Add(cal.Start.ToString("yyyy-MM-dd HH:mm"));
                item.Tag = cal;
                item.SubItems.Add(cal.CalendarEventType != null ? cal.CalendarEventType.TypeName : "");
                item.SubItems.Add(cal.Title);
                item.SubItems.Add(cal.Description);
            }
        }

        /// <summary>
        /// Opens the event in the calendar screen of the main window, the way the card of an
        /// event does (SetIsComingFromCalendar).
        /// </summary>
        private void lvEvents_DoubleClick(object sender, EventArgs e)
        {
            // With MultiSelect off, only the first selected item can exist. No selection, or no
            // main window, does nothing.
            if (lvEvents.SelectedItems.Count > 0 && mainParent != null)
            {
                mainParent.SetIsComingFromCalendar((Data.Calendar)lvEvents.SelectedItems[0].Tag);
                mainParent.LoadControl("Events");
                mainParent.Activate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lvEvents = new Possible.UI.Forms.ListView();
            this.chStart = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chTitle = new System.Windows.Forms.ColumnHeader();
            this.chDescription = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvEvents
            // 
            this.lvEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chStart,
            this.chType,
            this.chTitle,
            this.chDescription});
            this.lvEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvEvents.FullRowSelect = true;
            this.lvEvents.HideSelection = false;
            this.lvEvents.Location = new System.Drawing.Point(0, 0);
            this.lvEvents.MultiSelect = false;
            this.lvEvents.Name = "lvEvents";
            this.lvEvents.Size = new System.Drawing.Size(484, 300);
            this.lvEvents.TabIndex = 0;
            this.lvEvents.UseCompatibleStateImageBehavior = false;
            this.lvEvents.View = System.Windows.Forms.View.Details;
            this.lvEvents.DoubleClick += new System.EventHandler(this.lvEvents_DoubleClick);
            // 
            // chStart
            // 
            this.chStart.Text = "Początek";
            this.chStart.Width = 110;
            // 
            // chType
            // 
            this.chType.Text = "Rodzaj";
            this.chType.Width = 90;
            // 
            // chTitle
            // 
            this.chTitle.Text = "Tytuł";
            this.chTitle.Width = 140;
            // 
            // chDescription
            // 
            this.chDescription.Text = "Opis";
            this.chDescription.Width = 140;
            // 
            // CustomerEventsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvEvents);
            this.Name = "CustomerEventsList";
            this.Size = new System.Drawing.Size(484, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
