using System;
using System.Windows.Forms;

namespace Possible.UI.Forms {
	/// <summary>
	/// A combo-like button showing its Text that drops a list of items with check boxes. Each
	/// tick or untick the user makes in the open list raises OnChange once the new state is in
	/// the list, so a handler reading GetItemCheckState sees it; filling the list in code while
	/// it is closed raises nothing.
	/// </summary>
	public class ComboCheckBox : System.Windows.Forms.UserControl {
		public delegate void OnChangedHandler(object sender, CheckedListBox list);
		public event OnChangedHandler OnChange;

		private System.Windows.Forms.Button btDrop = new System.Windows.Forms.Button();
		private CheckedListBox list = new CheckedListBox();
		private ToolStripDropDown dropDown = new ToolStripDropDown();

		public ComboCheckBox() {
			this.SuspendLayout();
			btDrop.Dock = DockStyle.Fill;
			btDrop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			btDrop.Click += new EventHandler(btDrop_Click);
			list.CheckOnClick = true;
			list.IntegralHeight = false;
			list.ItemCheck += new ItemCheckEventHandler(list_ItemCheck);
			ToolStripControlHost host = new ToolStripControlHost(list);
			host.Margin = Padding.Empty;
			host.Padding = Padding.Empty;
			host.AutoSize = false;
			dropDown.Padding = Padding.Empty;
			dropDown.Items.Add(host);
			this.Controls.Add(btDrop);
			this.Size = new System.Drawing.Size(127, 20);
			ListWidth = 127;
			ListHeight = 100;
			this.ResumeLayout(false);
		}

		public CheckedListBox.ObjectCollection Items {
			get { return list.Items; }
		}

		public string DisplayMember {
			get { return list.DisplayMember; }
			set { list.DisplayMember = value; }
		}

		public int ListWidth {
			get { return list.Width; }
			set { list.Width = value; dropDown.Items[0].Width = value; }
		}

		public int ListHeight {
			get { return list.Height; }
			set { list.Height = value; dropDown.Items[0].Height = value; }
		}

		public CheckState GetItemCheckState(int index) {
			return list.GetItemCheckState(index);
		}

		protected override void OnTextChanged(EventArgs e) {
			btDrop.Text = this.Text;
			base.OnTextChanged(e);
		}

		private void btDrop_Click(object sender, EventArgs e) {
			dropDown.Show(this, 0, this.Height);
		}

		private void list_ItemCheck(object sender, ItemCheckEventArgs e) {
			// ItemCheck comes before the list stores the new state, so the report is posted
			// to run after it.
			if (dropDown.Visible && this.IsHandleCreated) {
				this.BeginInvoke(new MethodInvoker(RaiseChange));
			}
		}

		private void RaiseChange() {
			if (OnChange != null) {
				OnChange(this, list);
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				dropDown.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
