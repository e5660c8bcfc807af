using System.Collections.Generic;
using System.Windows.Forms;

namespace Possible.UI.Forms {
	/// <summary>
	/// A scrolling column of item controls (the settings' event type rows), shown top to bottom
	/// in the order added.
	/// </summary>
	public class EventTypeList : System.Windows.Forms.UserControl {
		private List<Control> items = new List<Control>();

		public EventTypeList() {
			this.AutoScroll = true;
		}

		public void Add(Control item) {
			item.Dock = DockStyle.Top;
			this.Controls.Add(item);
			// Docking places the front-most control last, so the newest goes below the rest.
			item.BringToFront();
			items.Add(item);
		}

		/// <summary>
		/// The items added so far, in order.
		/// </summary>
		public List<Control> Get() {
			return items;
		}
	}
}
