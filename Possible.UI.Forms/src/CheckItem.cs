using System;
using System.Windows.Forms;

namespace Possible.UI.Forms {
	/// <summary>
	/// One instalment row of a payment slip set: due date, amount, paid flag, the date the slip
	/// was made, and a button that hands that date to the report handler given. Height is the
	/// instalment amount here, not the row's pixel height.
	/// </summary>
	public class CheckItem : System.Windows.Forms.UserControl {
		public delegate void CheckItemReportingDelegate(DateTime date);

		private CheckItemReportingDelegate handler;
		private System.Windows.Forms.DateTimePicker dtTo = new System.Windows.Forms.DateTimePicker();
		private System.Windows.Forms.NumericUpDown numHeight = new System.Windows.Forms.NumericUpDown();
		private System.Windows.Forms.CheckBox chPaid = new System.Windows.Forms.CheckBox();
		private System.Windows.Forms.DateTimePicker dtMade = new System.Windows.Forms.DateTimePicker();
		private System.Windows.Forms.Button btReport = new System.Windows.Forms.Button();

		public CheckItem(double height, bool paid, DateTime to, CheckItemReportingDelegate handler, DateTime madeDate) {
			this.handler = handler;
			this.SuspendLayout();
			System.Windows.Forms.FlowLayoutPanel row = new System.Windows.Forms.FlowLayoutPanel();
			row.Dock = DockStyle.Fill;
			row.WrapContents = false;
			dtTo.Format = DateTimePickerFormat.Short;
			dtTo.Width = 100;
			dtTo.Value = to;
			numHeight.DecimalPlaces = 2;
			numHeight.Maximum = 100000000;
			numHeight.ThousandsSeparator = true;
			numHeight.Width = 100;
			numHeight.Value = (decimal)height;
			chPaid.Text = "Zapłacona";
			chPaid.Checked = paid;
			dtMade.Format = DateTimePickerFormat.Short;
			dtMade.Width = 100;
			dtMade.Value = madeDate;
			btReport.Text = "Drukuj";
			btReport.Click += new EventHandler(btReport_Click);
			row.Controls.Add(NewLabel("Termin:"));
			row.Controls.Add(dtTo);
			row.Controls.Add(NewLabel("Kwota:"));
			row.Controls.Add(numHeight);
			row.Controls.Add(chPaid);
			row.Controls.Add(NewLabel("Wystawiona:"));
			row.Controls.Add(dtMade);
			row.Controls.Add(btReport);
			this.Controls.Add(row);
			this.Dock = DockStyle.Fill;
			this.Size = new System.Drawing.Size(700, 30);
			this.ResumeLayout(false);
		}

		private static System.Windows.Forms.Label NewLabel(string text) {
			System.Windows.Forms.Label label = new System.Windows.Forms.Label();
			label.Text = text;
			label.AutoSize = true;
			label.Margin = new Padding(3, 6, 0, 0);
			return label;
		}

		/// <summary>
		/// The instalment amount; it hides the control's pixel height.
		/// </summary>
		public new double Height {
			get { return (double)numHeight.Value; }
		}

		public bool Paid {
			get { return chPaid.Checked; }
		}

		/// <summary>
		/// The due date.
		/// </summary>
		public DateTime To {
			get { return dtTo.Value.Date; }
		}

		public DateTime MadeDate {
			get { return dtMade.Value.Date; }
		}

		private void btReport_Click(object sender, EventArgs e) {
			if (handler != null) {
				handler(MadeDate);
			}
		}
	}
}
