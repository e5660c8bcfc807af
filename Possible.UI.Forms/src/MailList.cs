using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Possible.UI.Forms {
	/// <summary>
	/// The recipients of a mailing, one MailListItem row each, with an empty row at the bottom
	/// for typing a new address; once something is typed there, a fresh empty row is added below.
	/// Addresses typed are suggested from CustomersMail.
	/// </summary>
	public class MailList : System.Windows.Forms.UserControl {
		/// <summary>
		/// A recipient as stored and sent: the address and how it is sent. A struct, so a
		/// default value is ready to fill.
		/// </summary>
		public struct RecipientList {
			public string Address;
			public MailListItem.ModeType ToId;
		}

		private const int RowHeight = 22;
		private List<MailListItem> rows = new List<MailListItem>();
		private AutoCompleteStringCollection suggestions = new AutoCompleteStringCollection();

		public MailList() {
			Reset();
		}

		public List<string> CustomersMail {
			set {
				suggestions = new AutoCompleteStringCollection();
				foreach (string mail in value) {
					if (mail != null && mail.Trim() != "") {
						suggestions.Add(mail.Trim());
					}
				}
				foreach (MailListItem row in rows) {
					row.SetSuggestions(suggestions);
				}
			}
		}

		/// <summary>
		/// Reading gives the rows holding an address, top to bottom; setting replaces every row.
		/// </summary>
		public List<RecipientList> Mails {
			get {
				List<RecipientList> mails = new List<RecipientList>();
				foreach (MailListItem row in rows) {
					if (row.Text.Trim() != "") {
						RecipientList recipient = new RecipientList();
						recipient.Address = row.Text.Trim();
						recipient.ToId = row.Mode;
						mails.Add(recipient);
					}
				}
				return mails;
			}
			set {
				Reset();
				foreach (RecipientList recipient in value) {
					MailListItem row = new MailListItem();
					row.Text = recipient.Address;
					row.Mode = recipient.ToId;
					Add(row);
				}
			}
		}

		/// <summary>
		/// Adds the row above the empty one. The list does not check for a repeated address:
		/// callers ask IsMailExists first.
		/// </summary>
		public void Add(MailListItem item) {
			AddRow(item, rows.Count - 1);
		}

		/// <summary>
		/// True when a row already holds this address, whatever the case of its letters.
		/// </summary>
		public bool IsMailExists(string mail) {
			foreach (MailListItem row in rows) {
				if (string.Equals(row.Text.Trim(), mail.Trim(), StringComparison.OrdinalIgnoreCase)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Drops every row and leaves one empty row.
		/// </summary>
		public void Reset() {
			foreach (MailListItem row in rows) {
				this.Controls.Remove(row);
				row.Dispose();
			}
			rows.Clear();
			AddRow(new MailListItem(), 0);
		}

		private void AddRow(MailListItem row, int index) {
			row.SetSuggestions(suggestions);
			row.TextChanged += new EventHandler(row_TextChanged);
			row.RemoveClicked += new EventHandler(row_RemoveClicked);
			row.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			rows.Insert(index, row);
			this.Controls.Add(row);
			ArrangeRows();
		}

		private void ArrangeRows() {
			for (int i = 0; i < rows.Count; i++) {
				rows[i].SetBounds(0, this.AutoScrollPosition.Y + i * RowHeight, this.ClientSize.Width, RowHeight);
			}
			this.Height = rows.Count * RowHeight;
		}

		private void row_TextChanged(object sender, EventArgs e) {
			if (sender == rows[rows.Count - 1] && ((MailListItem)sender).Text.Trim() != "") {
				AddRow(new MailListItem(), rows.Count);
			}
		}

		private void row_RemoveClicked(object sender, EventArgs e) {
			MailListItem row = (MailListItem)sender;
			// The bottom row is only emptied, so there is always one to type in.
			if (row == rows[rows.Count - 1]) {
				row.Text = "";
				return;
			}
			rows.Remove(row);
			this.Controls.Remove(row);
			row.Dispose();
			ArrangeRows();
		}
	}
}
