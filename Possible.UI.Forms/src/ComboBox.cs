/*
 * Subclasses the standard WinForms combo box; ComboboxKeyboardGuard expects this type.
 */
namespace Possible.UI.Forms {
	public class ComboBox : System.Windows.Forms.ComboBox {
	}
}
