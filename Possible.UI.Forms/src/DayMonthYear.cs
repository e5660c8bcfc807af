using System;
using System.Globalization;
using System.Windows.Forms;

namespace Possible.UI.Forms {
	/// <summary>
	/// Three lists for a day, a month and a year, each of which may be left blank, for filters
	/// such as "born in March" or "policies started on the 14th". A blank part reads -1, and
	/// setting -1 (or a value outside the list) blanks it.
	/// </summary>
	public class DayMonthYear : System.Windows.Forms.UserControl {
		private System.Windows.Forms.ComboBox cbDay = new System.Windows.Forms.ComboBox();
		private System.Windows.Forms.ComboBox cbMonth = new System.Windows.Forms.ComboBox();
		private System.Windows.Forms.ComboBox cbYear = new System.Windows.Forms.ComboBox();

		public DayMonthYear() {
			this.SuspendLayout();
			cbDay.Items.Add("");
			for (int d = 1; d <= 31; d++) {
				cbDay.Items.Add(d);
			}
			cbMonth.Items.Add("");
			// Item i is month i, named in the program's culture.
			for (int m = 0; m < 12; m++) {
				cbMonth.Items.Add(CultureInfo.CurrentCulture.DateTimeFormat.MonthNames[m]);
			}
			cbYear.Items.Add("");
			for (int y = DateTime.Today.Year + 10; y >= 1900; y--) {
				cbYear.Items.Add(y);
			}
			cbDay.Width = 50;
			cbMonth.Width = 120;
			System.Windows.Forms.ComboBox[] boxes = new System.Windows.Forms.ComboBox[] { cbYear, cbMonth, cbDay };
			// Docked left in reverse order, so they read day, month, year from the left.
			foreach (System.Windows.Forms.ComboBox cb in boxes) {
				cb.DropDownStyle = ComboBoxStyle.DropDownList;
				cb.Dock = cb == cbYear ? DockStyle.Fill : DockStyle.Left;
				cb.SelectedIndex = 0;
				this.Controls.Add(cb);
			}
			this.Size = new System.Drawing.Size(262, 23);
			this.ResumeLayout(false);
		}

		public int Day {
			get { return cbDay.SelectedIndex > 0 ? cbDay.SelectedIndex : -1; }
			set { cbDay.SelectedIndex = (value >= 1 && value <= 31) ? value : 0; }
		}

		public int Month {
			get { return cbMonth.SelectedIndex > 0 ? cbMonth.SelectedIndex : -1; }
			set { cbMonth.SelectedIndex = (value >= 1 && value <= 12) ? value : 0; }
		}

		public int Year {
			get { return cbYear.SelectedIndex > 0 ? (int)cbYear.SelectedItem : -1; }
			set {
				int index = cbYear.Items.IndexOf(value);
				cbYear.SelectedIndex = index > 0 ? index : 0;
			}
		}
	}
}
