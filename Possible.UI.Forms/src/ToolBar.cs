/*
 * Subclasses the standard WinForms tool bar without adding any members.
 */
namespace Possible.UI.Forms {
	public class ToolBar : System.Windows.Forms.ToolBar {
	}
}
