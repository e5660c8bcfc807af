/*
 * Form base that stores another Form as ApplicationForm and reports DesignMode true only when the
 * process is named devenv.
 */
using System.Windows.Forms;
using System.Diagnostics;

namespace Possible.UI.Forms {
	public class Form : System.Windows.Forms.Form {
		#region "Properties"
		private Form appform = null;
		public Form ApplicationForm {
			get { return appform; }
			set { appform = value; }
		}
		public bool DesignMode {
			get {
				return Process.GetCurrentProcess().ProcessName == "devenv";
			}
		}
		#endregion

	}
}
