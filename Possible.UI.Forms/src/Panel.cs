/*
 * Subclasses the standard WinForms panel without adding any members of its own.
 */
namespace Possible.UI.Forms {
	public class Panel : System.Windows.Forms.Panel {

	}
}
