using System;
using System.Windows.Forms;

namespace Possible.UI.Forms {
	/// <summary>
	/// One recipient row of a MailList: how the address is sent (Do / DW / UDW), the address
	/// itself as Text, and a button that takes the row away.
	/// </summary>
	public class MailListItem : System.Windows.Forms.UserControl {
		/// <summary>
		/// The numbers are stored with sent mails: 0 To, 1 Cc, 2 Bcc.
		/// </summary>
		public enum ModeType {
			To = 0,
			Cc = 1,
			Bcc = 2
		}

		internal event EventHandler RemoveClicked;

		private System.Windows.Forms.ComboBox cbMode = new System.Windows.Forms.ComboBox();
		private System.Windows.Forms.TextBox tbAddress = new System.Windows.Forms.TextBox();
		private System.Windows.Forms.Button btRemove = new System.Windows.Forms.Button();

		public MailListItem() {
			this.SuspendLayout();
			cbMode.DropDownStyle = ComboBoxStyle.DropDownList;
			cbMode.Items.AddRange(new object[] { "Do:", "DW:", "UDW:" });
			cbMode.SelectedIndex = 0;
			cbMode.Width = 60;
			cbMode.Dock = DockStyle.Left;
			tbAddress.Dock = DockStyle.Fill;
			tbAddress.TextChanged += new EventHandler(tbAddress_TextChanged);
			btRemove.Text = "X";
			btRemove.Width = 24;
			btRemove.Dock = DockStyle.Right;
			btRemove.Click += new EventHandler(btRemove_Click);
			this.Controls.Add(tbAddress);
			this.Controls.Add(btRemove);
			this.Controls.Add(cbMode);
			this.Size = new System.Drawing.Size(400, 22);
			this.ResumeLayout(false);
		}

		public ModeType Mode {
			get { return (ModeType)cbMode.SelectedIndex; }
			set { cbMode.SelectedIndex = (int)value; }
		}

		/// <summary>
		/// The address typed in the row.
		/// </summary>
		public override string Text {
			get { return tbAddress.Text; }
			set { tbAddress.Text = value; }
		}

		internal void SetSuggestions(AutoCompleteStringCollection suggestions) {
			tbAddress.AutoCompleteCustomSource = suggestions;
			tbAddress.AutoCompleteSource = AutoCompleteSource.CustomSource;
			tbAddress.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
		}

		private void tbAddress_TextChanged(object sender, EventArgs e) {
			OnTextChanged(e);
		}

		private void btRemove_Click(object sender, EventArgs e) {
			if (RemoveClicked != null) {
				RemoveClicked(this, e);
			}
		}
	}
}
