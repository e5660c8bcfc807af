using System;
using System.Globalization;
using System.Windows.Forms;

namespace Possible.UI.Forms {
	/// <summary>
	/// A date box that may stay empty: the date is typed in the program's short date format or
	/// picked from a calendar dropped by the button. 1 January 1900 stands for "no date": it is
	/// shown as an empty box, and an empty box gives it back, which is what forms test with
	/// Value.Year == 1900.
	/// </summary>
	public class DatePicker : System.Windows.Forms.UserControl {
		private static readonly DateTime NoDate = new DateTime(1900, 1, 1);

		private System.Windows.Forms.TextBox tbDate = new System.Windows.Forms.TextBox();
		private System.Windows.Forms.Button btCalendar = new System.Windows.Forms.Button();
		private System.Windows.Forms.MonthCalendar calendar;
		private ToolStripDropDown dropDown;
		private DateTime value = NoDate;

		public DatePicker() {
			this.SuspendLayout();
			this.tbDate.Dock = DockStyle.Fill;
			this.tbDate.Leave += new EventHandler(tbDate_Leave);
			this.btCalendar.Dock = DockStyle.Right;
			this.btCalendar.Width = 20;
			this.btCalendar.Text = "...";
			this.btCalendar.TabStop = false;
			this.btCalendar.Click += new EventHandler(btCalendar_Click);
			this.Controls.Add(this.tbDate);
			this.Controls.Add(this.btCalendar);
			this.Size = new System.Drawing.Size(100, 21);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Reading parses the box: a date other than the one last given is returned at midnight,
		/// the same day keeps the time it was given with, and unreadable text gives the last date
		/// set.
		/// </summary>
		public DateTime Value {
			get {
				string text = tbDate.Text.Trim();
				if (text == "") {
					return NoDate;
				}
				DateTime typed;
				if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out typed) && typed.Date != value.Date) {
					return typed.Date;
				}
				return value;
			}
			set {
				this.value = value;
				tbDate.Text = value.Date == NoDate ? "" : value.ToShortDateString();
			}
		}

		private void tbDate_Leave(object sender, EventArgs e) {
			// Shows the date read back in the culture's form, or the last good one.
			Value = Value;
		}

		private void btCalendar_Click(object sender, EventArgs e) {
			if (dropDown == null) {
				calendar = new System.Windows.Forms.MonthCalendar();
				calendar.MaxSelectionCount = 1;
				calendar.DateSelected += new DateRangeEventHandler(calendar_DateSelected);
				ToolStripControlHost host = new ToolStripControlHost(calendar);
				host.Margin = Padding.Empty;
				host.Padding = Padding.Empty;
				dropDown = new ToolStripDropDown();
				dropDown.Padding = Padding.Empty;
				dropDown.Items.Add(host);
			}
			DateTime current = Value;
			calendar.SetDate(current.Date == NoDate ? DateTime.Today : current);
			dropDown.Show(this, 0, this.Height);
		}

		private void calendar_DateSelected(object sender, DateRangeEventArgs e) {
			Value = e.Start;
			dropDown.Close();
			tbDate.Focus();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && dropDown != null) {
				dropDown.Dispose();
				dropDown = null;
			}
			base.Dispose(disposing);
		}
	}
}
