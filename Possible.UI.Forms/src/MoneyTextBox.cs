using System;
using System.Globalization;
using System.Windows.Forms;

namespace Possible.UI.Forms {
	/// <summary>
	/// A box for an amount of money in the program's culture (pl-PL: "1 234,50"). Only digits,
	/// one decimal separator and spaces can be typed; a dot is taken as the decimal separator.
	/// On leaving, a readable amount is shown again with two decimals and grouped thousands, the
	/// same "N" form the program uses for amounts it writes.
	/// </summary>
	public class MoneyTextBox : TextBox {

		public MoneyTextBox() {
			this.TextAlign = HorizontalAlignment.Right;
		}

		/// <summary>
		/// The amount typed, or -1 when the box is empty or holds no readable amount.
		/// </summary>
		public float Value {
			get {
				decimal amount;
				if (TryParse(this.Text, out amount)) {
					return (float)amount;
				}
				return -1;
			}
		}

		private static bool TryParse(string text, out decimal amount) {
			NumberFormatInfo nfi = NumberFormatInfo.CurrentInfo;
			// Any space counts as a thousands separator, whether typed or the no-break space
			// the culture formats with.
			text = text.Replace(" ", "").Replace("\u00a0", "").Replace(nfi.NumberGroupSeparator, "");
			if (nfi.NumberDecimalSeparator != ".") {
				text = text.Replace(".", nfi.NumberDecimalSeparator);
			}
			return decimal.TryParse(text, NumberStyles.AllowDecimalPoint, nfi, out amount);
		}

		protected override void OnKeyPress(KeyPressEventArgs e) {
			string separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
			if (e.KeyChar == '.' || e.KeyChar == ',' || e.KeyChar.ToString() == separator) {
				// A second separator is refused; the one typed becomes the culture's.
				if (this.Text.Remove(this.SelectionStart, this.SelectionLength).Contains(separator)) {
					e.Handled = true;
				} else if (e.KeyChar.ToString() != separator) {
					e.Handled = true;
					this.SelectedText = separator;
				}
			} else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && e.KeyChar != ' ') {
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		protected override void OnLeave(EventArgs e) {
			decimal amount;
			if (TryParse(this.Text, out amount)) {
				this.Text = amount.ToString("N2", NumberFormatInfo.CurrentInfo);
			}
			base.OnLeave(e);
		}
	}
}
