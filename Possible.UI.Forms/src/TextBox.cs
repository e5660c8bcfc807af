namespace Possible.UI.Forms {
	/// <summary>
	/// Empty subclass so forms can refer to one library type; MoneyTextBox builds on it.
	/// </summary>
	public class TextBox : System.Windows.Forms.TextBox {
	}
}
