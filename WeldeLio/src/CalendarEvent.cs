/*
 * Shows a Windows Forms dialog that creates, edits or deletes one calendar record and its location
 * address. The constructor binds the type, customer and repeat lists and fills in defaults. The
 * caller then picks a mode with NewEvent or one of the LoadEvent overloads, which copy a record
 * into the controls. The private cal field carries the loaded record between those calls and the
 * Save and Delete buttons, and its being null decides whether a new record is created. Event
 * handlers keep the end time at least 30 minutes after the start and enable only the repeat
 * controls that fit the chosen repeat type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Possible.UI.Forms;
using WeldeLio.Data;
using Label = Possible.UI.Forms.Label;
using TextBox = Possible.UI.Forms.TextBox;
using Castle.ActiveRecord;

namespace WeldeLio
{
	using Calendar = WeldeLio.Data.Calendar;
	/// <summary>
	/// This is the dialog for one calendar event. DialogResult Yes means saved, No means deleted,
	/// and Ignore means the customer window was requested.
	/// </summary>
	public class CalendarEvent : Possible.UI.Forms.Form
	{
		/// <summary>
		/// Used by btEventCustomerEdit_Click to open the customer window and passed to
		/// CustomersNear; the edit path checks it for null first.
		/// </summary>
		public WeldeLioMain MainParent;
		/// <summary>
		/// This is null for a new event. When set, its Id is reused on save and delete is allowed.
		/// </summary>
		private WeldeLio.Data.Calendar cal;
		/// <summary>
		/// InitializeComponent must run first because every later step reads or writes the designer
		/// controls. The type list is bound before SetupMode, since SetupMode reads
		/// cbType.SelectedItem.
		/// </summary>
		public CalendarEvent(WeldeLioMain MainParent)
		{
			this.MainParent = MainParent;
			InitializeComponent();
			Logging.Debug("[calendarevent] Initializing");

			if (cbCustomer.SelectedItem != null) {
				UserId = -1;
				if (cbCustomer.SelectedItem != null) {
					cbAddresses.DataSource = Data.Address.FindByCustomer(((Customer)cbCustomer.SelectedItem).Id);
					cbAddresses.DisplayMember = "ListValue";
					cbAddresses.ValueMember = "Id";
				} else {
					cbAddresses.DataSource = null;
				}
			}

			// ValueMember Id lets LoadEvent select the stored type through SelectedValue.
			cbType.DataSource = Data.CalendarEventType.FindAllEditable();
			cbType.ValueMember = "Id";
			cbType.DisplayMember = "TypeName";
			SetupMode();
			// new event
			dtDateStart.Value = DateTime.Today;
			// Setting the start fires dtTimeStart_ValueChanged, so the end set below is raised to
			// at least 30 minutes after it.
			dtTimeStart.Value = DateTime.Now;
			dtTimeEnd.Value = DateTime.Now;

			// DisplayMember Name shows each Item's Name property in the list.
			cbRepeatType.Items.Clear();
			cbRepeatType.DisplayMember = "Name";
			cbRepeatType.ValueMember = "Id";

			// The Value of each item must equal its position in the list and the matching
			// Calendar.Repeat value. LoadEvent selects by index using the stored RepeatType, and
			// btSave_Click casts Value back to Calendar.Repeat.
			cbRepeatType.Items.Add(new Item("Brak", 0));
			cbRepeatType.Items.Add(new Item("Codziennie", 1));
			cbRepeatType.Items.Add(new Item("Co tydzień", 2));
			cbRepeatType.Items.Add(new Item("Co miesiąc (wg daty)", 3));
			cbRepeatType.Items.Add(new Item("Co rok (wg daty)", 4));
			dpRepeatDate.Value = DateTime.Today;

			// The UserId setter selects by SelectedValue, which only works once this binding
			// exists.
			cbCustomer.DataSource = Data.Customer.FindAll(true);
			cbCustomer.ValueMember = "Id";
			cbCustomer.DisplayMember = "ListValue";

			// This applies the enabled state for the empty repeat selection, so all repeat
			// controls start disabled.
			cbRepeatType_SelectedIndexChanged(this, EventArgs.Empty);
			cbAlways_CheckedChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// A value of -1 means no customer. LoadEvent(int) uses this value as the fallback customer
		/// for a record that has none.
		/// </summary>
		public int UserId {
			get { return _userid; }
			set {
				// The field is stored before the combo box is touched, so the getter returns the
				// assigned value even when selecting the customer fails.
				_userid = value;
				try {
					// Errors from selecting the customer are shown in a message box rather than
					// thrown.
					cbCustomer.SelectedValue = _userid;
				} catch (Exception ex) { MessageBox.Show(ex.Message); }
			}
		} private int _userid = -1;

		/// <summary>
		/// Creates new event at given time
		/// </summary>
		/// <param name="startDate"></param>
		public void NewEvent(DateTime startDate)
		{
			// The date is set first, then the start, then the end. Assigning the start can move
			// the end, so the end is set last. For example, a startDate at 14:00 gives 14:00 to
			// 15:00, and one hour already passes the 30-minute minimum. cal is not touched here,
			// so a record loaded earlier stays the target of Save and Delete.
			dtDateStart.Value = startDate;
			dtTimeStart.Value = startDate;
			dtTimeEnd.Value = startDate.AddHours(1);
			dpRepeatDate.Value = DateTime.Today;
		}

		/// <summary>
		/// Loads event to edit form.
		/// </summary>
		/// <param name="c"></param>
		public void LoadEvent(WeldeLio.Data.Calendar c)
		{
			// cal is assigned before the null check. Passing null puts the dialog back into
			// new-event mode, where Save creates a record and Delete does nothing.
			this.cal = c;
			if (cal != null) {
				tbTitle.Text = cal.Title;
				tbDescription.Text = cal.Description;
				dtDateStart.Value = cal.Start;
				// Setting the start fires dtTimeStart_ValueChanged. Once End is set, an end less
				// than 30 minutes after the start is raised to start plus 30 minutes.
				dtTimeStart.Value = cal.Start;
				dtTimeEnd.Value = cal.End;
				// Any nonzero Reported value counts as done.
				if (cal.Reported != 0) {
					cbDone.Checked = true;
				} else {
					cbDone.Checked = false;
				}

				// A value of -1 means no customer is linked.
				if (cal.CustomerId != -1) {
					// The customer is looked up first, so a record whose customer no longer
					// resolves leaves the current selection unchanged.
					Customer cu = Data.Customer.Find(cal.CustomerId);
					if (cu != null) {
						cbCustomer.SelectedValue = cu.Id;
					}
				}

				// RepeatType must lie between 0 and 4, because SelectedIndex throws for an index
				// outside the five items.
				cbRepeatType.SelectedIndex = cal.RepeatType;
				Calendar.Repeat repeat = (Calendar.Repeat) cal.RepeatType;
				// This is called explicitly because SelectedIndexChanged does not fire when the
				// index is unchanged.
				cbRepeatType_SelectedIndexChanged(this, EventArgs.Empty);  // => enable dtRepeatDate

				if (repeat == Calendar.Repeat.EveryYear || repeat == Calendar.Repeat.EveryMonth) {
					// Other repeat types keep whatever date the picker already shows.
					dpRepeatDate.Value = cal.RepeatDate;
				}
				if (repeat != Calendar.Repeat.None) {
					// Only the value 1 means repeat forever. Any other value shows the stored
					// count.
					if (cal.RepeatAlways == 1) {
						cbAlways.Checked = true;
					} else {
						cbAlways.Checked = false;
						tbFrequency.Text = cal.RepeatCount.ToString();
					}
				}

				// Selecting the type fires cbType_SelectedIndexChanged, which runs SetupMode so
				// that picker visibility follows the loaded type.
				CalendarEventType ct = CalendarEventType.Find(cal.EventTypeId);
				cbType.SelectedValue = ct.Id;

				// A value of -1 means no address is linked.
				if (cal.AddressId != -1) {
					// Street and city go only into the text boxes. cbAddresses and
					// cbUseCustomerAddr are not changed.
					Address a = Address.Find(cal.AddressId);
					if (a != null) {
						tbCity.Text = a.City;
						tbStreet.Text = a.Street;
					}
				}

				cbAlways_CheckedChanged(this, EventArgs.Empty); // => set tbFreqeuncy.Enable = false if cbAlways.Checked
			}
		}

		/// <summary>
		/// Looks up a record by id and fills the form through LoadEvent(Calendar). If the lookup
		/// yields null, cal becomes null and the controls keep their current values.
		/// </summary>
		public void LoadEvent(int eventid)
		{
			Logging.Debug("[calendarevent] Loading event");
			cal = Data.Calendar.Find(eventid);
			if (cal != null) {
				// An event without a customer takes the dialog's UserId. This changes only the
				// loaded object, and nothing is saved here.
				cal.CustomerId = cal.CustomerId != -1 ? cal.CustomerId : UserId;
				if (cal.CustomerId != -1) {
					UserId = cal.CustomerId;
				}
				LoadEvent(cal);
			}
		}

		private void chkEditCustomer_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Shows or hides the start and end controls according to the selected event type id.
		/// Meetings show both, reminders show only the start and all-day events hide both time
		/// pickers. Hidden pickers keep their values, and btSave_Click still reads them.
		/// </summary>
		void SetupMode()
		{
			CalendarEventType type = null;
			type = (CalendarEventType)cbType.SelectedItem;
			if (type != null) {
				// Any other type leaves visibility unchanged.
				if (type.Id == WeldeLio.Events.EventTypeMeetingId) {
					lStart.Visible = true;
					lEnd.Visible = true;
					dtTimeStart.Visible = true;
					dtTimeEnd.Visible = true;
				} else if (type.Id == WeldeLio.Events.EventTypeRemindId) {
					lStart.Visible = true;
					lEnd.Visible = false;
					dtTimeStart.Visible = true;
					dtTimeEnd.Visible = false;
				} else if (type.Id == WeldeLio.Events.EventTypeAllDayId) {
					lStart.Visible = true;
					lEnd.Visible = false;
					dtTimeStart.Visible = false;
					dtTimeEnd.Visible = false;
				}
			}
		}

		/// <summary>
		/// Called only from btSave_Click. For reminder and all-day types it overwrites the end with
		/// the start plus one hour, so 10:00 gives 11:00. Meetings keep the end the user chose.
		/// Setting dtTimeEnd fires its ValueChanged handler, but one hour already exceeds the
		/// 30-minute minimum.
		/// </summary>
		void UpdateDateTime()
		{
			CalendarEventType type = null;
			type = (CalendarEventType)cbType.SelectedItem;
			if (type != null) {
				if (type.Id == WeldeLio.Events.EventTypeMeetingId) {
				} else if (type.Id == WeldeLio.Events.EventTypeRemindId) {
					dtTimeEnd.Value = dtTimeStart.Value.AddHours(1);
				} else if (type.Id == WeldeLio.Events.EventTypeAllDayId) {
					dtTimeEnd.Value = dtTimeStart.Value.AddHours(1);
				}
			}
		}

		/// <summary>
		/// For a new event cal is null, so the click does nothing and the dialog stays open.
		/// </summary>
		private void btDelete_Click(object sender, EventArgs e)
		{
			if (cal != null) {
				// Only a Yes answer deletes the record. Any other answer leaves the dialog open
				// and the record untouched.
				if (MessageBox.Show(Properties.Resources.CalendarEventConfirmDelete, "", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes) {
					Logging.Debug("[calendarevent] Deleting event");
					try {
						cal.Delete();
					} catch (Exception ex) {
						Logging.Error("[calendarevent] Error deleting event: ", ex);
					}
					// No tells the caller the event was deleted. A failed delete is only logged,
					// and the dialog still closes with No.
					this.DialogResult = DialogResult.No;
					this.Close();
				}
			}
		}

		private void btSave_Click(object sender, EventArgs e)
		{
			// Returning here saves nothing and keeps the dialog open for the user to pick a
			// customer.
			if (cbCustomer.SelectedItem == null) {
				MessageBox.Show("Proszę wybrać osobę lub firmę, dla której zostanie zapisane zdarzenie");
				return;
			}

			Logging.Debug("[calendarevent] Saving event");
			Calendar ev = null;
			if (cal != null) {
				if (cal.Id > 0) {
					// The stored record is reloaded so fields this dialog does not edit keep their
					// stored values. An Id of 0 or below is treated as not stored yet.
					ev = Calendar.Find(cal.Id);
				}
			} 
			// A new record is used when nothing is loaded, when the Id is 0 or below, or when the
			// lookup yields null.
			if (ev == null) ev = new Calendar();

			ev.CustomerId = ((Customer)cbCustomer.SelectedItem).Id;
			ev.Description = tbDescription.Text;
			ev.Title = tbTitle.Text;
			// This must run before Start and End are built. Phone calls and to-dos get an end one
			// hour after the start, while meetings keep the chosen end.
			UpdateDateTime();

			// The day comes from dtDateStart, and only hour and minute come from the time pickers,
			// with seconds set to zero. Start and End always fall on the same day.
			ev.Start = new DateTime(dtDateStart.Value.Year, dtDateStart.Value.Month, dtDateStart.Value.Day, dtTimeStart.Value.Hour, dtTimeStart.Value.Minute, 0);
			ev.End = new DateTime(dtDateStart.Value.Year, dtDateStart.Value.Month, dtDateStart.Value.Day, dtTimeEnd.Value.Hour, dtTimeEnd.Value.Minute, 0);



			// With no type selected, EventTypeId keeps the reloaded or default value.
			if (cbType.SelectedItem != null) {
				ev.EventTypeId = ((CalendarEventType)cbType.SelectedItem).Id;
			}

			Calendar.Repeat repeatType;
			if (cbRepeatType.SelectedIndex > -1) {
				// The cast works only because each Item's Value matches a Calendar.Repeat member.
				repeatType = (Calendar.Repeat) ((Item) cbRepeatType.SelectedItem).Value;
			} else {
				repeatType = Calendar.Repeat.None;
			}
			ev.RepeatType = (int) repeatType;
			// For other repeat types, RepeatDate keeps the value already on the record.
			if (repeatType == Calendar.Repeat.EveryYear || repeatType == Calendar.Repeat.EveryMonth) {
				ev.RepeatDate = dpRepeatDate.Value;
			}
			// For the None type, RepeatAlways and RepeatCount keep the values already on the
			// record.
			if (repeatType != Calendar.Repeat.None) {
				if (cbAlways.Checked) {
					ev.RepeatAlways = 1;
				} else {
					ev.RepeatAlways = 0;
					int val;
					// The mask allows up to four digits. Empty or unparsable text stores 0.
					if (int.TryParse(tbFrequency.Text, out val)) {
						ev.RepeatCount = val;
					} else {
						ev.RepeatCount = 0;
					}
				}
			}

			if (ev.EventTypeId == WeldeLio.Events.EventTypeMeetingId) {
				// The overlap query uses the Start and End just built. For an edited record, ev
				// came from Calendar.Find(cal.Id), so ev.Id already equals the loaded Id when the
				// loop below compares ids.
				Calendar[] c = Calendar.FindExistingMeetings(ev.Start, ev.End);
				if (c.Length > 0) {
					string customers = "";
					bool got = false;
					foreach (Data.Calendar cc in c) {
						// The event being edited is skipped, so it does not warn about overlapping
						// itself.
						if (cc.Id != ev.Id) {
							got = true;
							// Each overlapping customer's ListValue is appended with a trailing
							// space, so the message lists all of them in one line.
							customers += cc.Customer.ListValue + " ";
						}
					}
					if (got) {
						// Cancel or closing the message box returns without saving, and the user
						// can adjust the time and press Save again.
						if (DialogResult.OK != MessageBox.Show("W tym samym czasie zapisane są spotkania z : " + customers + ". Czy zapisać kolejne spotkanie?", "Spotkania", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)) {
							return; // not save then, keep dialog open
						}
					}
				}
			}
			
			if (cal != null) {
				// The loaded Id is also copied when ev was freshly created because cal.Id was 0 or
				// below.
				ev.Id = cal.Id;
			}
			if (cbDone.Checked) {
				// Stored as 1 or 0. LoadEvent treats any nonzero value as done.
				ev.Reported = 1;
			} else {
				ev.Reported = 0;
			}

			Address addr = null;
			// If the event already has an address, it is overwritten with the typed street and
			// city. Otherwise a new address is created, with Id -1 choosing Create below and
			// customer and type set to -1.
			if (ev.AddressId > 0) {
				addr = Address.Find(ev.AddressId);
			}
			if (addr == null) {
				addr = new Address();
				addr.Id = -1;
			}
			addr.Street = tbStreet.Text.Trim();
			addr.City = tbCity.Text.Trim();
			// ZipCode is always emptied, so a zip code already on a reused address is replaced by
			// an empty string.
			addr.ZipCode = "";
			addr.AddressTypeId = -1;
			addr.CustomerId = -1;
			// If creating or saving the address throws, the event is still saved below with its
			// previous AddressId.
			try {
				if (addr.Id == -1) {
					addr.Create();
				} else {
					addr.Save();
				}
				// AddressId changes only after Create or Save returns without throwing.
				ev.AddressId = addr.Id;
			} catch {
			}
			// update
			ev.Save();
			// Yes tells the caller the event was saved.
			this.DialogResult = DialogResult.Yes;
			this.Close();
		}

		private void dtTimeStart_ValueChanged(object sender, EventArgs e)
		{
			// An end before the start is moved to one hour after the start, so 10:00 with an end
			// of 09:00 gives 11:00. The call below then applies the 30-minute minimum.
			if (dtTimeEnd.Value < dtTimeStart.Value) {
				// The comparison uses the full DateTime values, including the date part that the
				// time pickers do not display.
				dtTimeEnd.Value = dtTimeStart.Value.AddHours(1);
			}
			// This is called directly because the assignment above may not run, and then
			// dtTimeEnd's own ValueChanged does not fire.
			dtTimeEnd_ValueChanged(this, null);
		}

		/// <summary>
		/// The assignment below fires this handler again. On that second call the end already
		/// equals start plus 30 minutes, so the condition is false and the chain stops.
		/// </summary>
		private void dtTimeEnd_ValueChanged(object sender, EventArgs e)
		{
			// This keeps the end at least 30 minutes after the start. For example, a start of
			// 10:00 with an end of 10:10 moves the end to 10:30.
			if (dtTimeEnd.Value < dtTimeStart.Value.AddMinutes(30)) {
				dtTimeEnd.Value = dtTimeStart.Value.AddMinutes(30);
			}
		}

		private void dtDateStart_ValueChanged(object sender, EventArgs e)
		{
		}

		private void cbType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Visibility is updated on every type change, including the selection made by
			// LoadEvent.
			SetupMode();
		}

		private void btEventCustomerAdd_Click(object sender, EventArgs e)
		{
			// Shown modally, so this dialog waits until NewCustomer closes.
			NewCustomer nc = new NewCustomer(cbCustomer);
			nc.ShowDialog();
		}

		private void btEventCustomerEdit_Click(object sender, EventArgs e)
		{
			if (cbCustomer.SelectedItem != null) {
				Customer c = (Customer)cbCustomer.SelectedItem;
				if (c != null) {
					DialogResult = DialogResult.Ignore; // means that user asked for editing possible customer;
					// The dialog closes before the customer window is opened.
					Close();
					// When MainParent is null, the dialog still closes with Ignore but no customer
					// window opens.
					if (MainParent != null) {
						MainParent.LoadCustomerWindow(c.Id);
					}
				}
			}
		}

		/// <summary>
		/// Returns current calendar data. Not save it to database.
		/// </summary>
		/// <returns></returns>
		public WeldeLio.Data.Calendar GetCurentCalendarData()
		{
			// The Id of the loaded record is copied so the caller can match the result to a stored
			// record. For a new event the default Id of a fresh Calendar remains.
			WeldeLio.Data.Calendar ev = new Data.Calendar();
			if (cal != null) {
				ev.Id = cal.Id;
			} 

			ev.Title = tbTitle.Text;
			if (cbType.SelectedItem != null) {
				ev.EventTypeId = ((CalendarEventType)cbType.SelectedItem).Id;
			}
			if (cbCustomer.SelectedItem != null) {
				ev.CustomerId = ((Customer)cbCustomer.SelectedItem).Id;
			}
			// Start and End come straight from the time pickers without the date from dtDateStart,
			// unlike in btSave_Click. Repeat, address and done flag are not copied.
			ev.Start = dtTimeStart.Value;
			ev.End = dtTimeEnd.Value;
			ev.Description = tbDescription.Text;
			return ev;
		}

		private void cbUseCustomerAddr_CheckedChanged(object sender, EventArgs e)
		{
			// The selected address is copied on every change of the checkbox, whether it was
			// checked or unchecked.
			if (cbCustomer.SelectedItem != null) {
				// The cast expects cbAddresses to be bound to Address objects, as
				// cbCustomer_SelectedIndexChanged does.
				Address a = (Address) cbAddresses.SelectedItem;
				if (a != null) {
					tbStreet.Text = a.Street;
					tbCity.Text = a.City;
				}
			}
		}

		/// <summary>
		/// Rebinding the address list can change its selection. cbAddresses_SelectedIndexChanged
		/// then copies that address into the text boxes if cbUseCustomerAddr is checked.
		/// </summary>
		private void cbCustomer_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbCustomer.SelectedItem != null) {
				cbAddresses.DataSource = Data.Address.FindByCustomer(((Customer)cbCustomer.SelectedItem).Id);
				cbAddresses.DisplayMember = "ListValue";
				cbAddresses.ValueMember = "Id";
			} else {
				cbAddresses.DataSource = null;
			}
		}

		private void bNear_Click(object sender, EventArgs e)
		{
			if (cbCustomer.SelectedItem != null) {
				// Shown modeless, so the user can keep working in this dialog.
				CustomersNear n = new CustomersNear(((Customer)cbCustomer.SelectedItem).Id, MainParent);
				n.Show();
			} else {
				MessageBox.Show("Proszę zaznaczyć klienta i spróbować ponownie.");
			}
		}

		private void CalendarEvent_Load(object sender, EventArgs e)
		{

		}

		private void bCall_Click(object sender, EventArgs e)
		{
			if (cbCustomer.SelectedItem != null) {
				Customer c = (Customer)cbCustomer.SelectedItem;
				if (c != null) {
					// Opened modally for the selected customer's Id.
					CustomerPhonesCallDialog c2 = new CustomerPhonesCallDialog(c.Id);
					c2.ShowDialog();
				}
			}
		}

		private void bClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Enables the repeat controls to match the chosen type. None or no selection disables all
		/// three. Daily and weekly enable frequency and Always but not the date, while monthly and
		/// yearly also enable the date picker.
		/// </summary>
		private void cbRepeatType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbRepeatType.SelectedIndex > -1) {
				Calendar.Repeat r = (Calendar.Repeat) ((Item) cbRepeatType.SelectedItem).Value;
				if (r == Calendar.Repeat.None) {
					dpRepeatDate.Enabled = false;
					tbFrequency.Enabled = false;
					cbAlways.Enabled = false;
				} else {
					if (r == Calendar.Repeat.EveryMonth || r == Calendar.Repeat.EveryYear) {
						dpRepeatDate.Enabled = true;
					} else {
						dpRepeatDate.Enabled = false;
					}
					tbFrequency.Enabled = true;
					cbAlways.Enabled = true;
				}
			} else {
				dpRepeatDate.Enabled = false;
				tbFrequency.Enabled = false;
				cbAlways.Enabled = false;
			}
			// This runs last because the branches above re-enable tbFrequency even when cbAlways
			// is checked, and this disables it again.
			cbAlways_CheckedChanged(this, EventArgs.Empty);
		}

		private void cbAlways_CheckedChanged(object sender, EventArgs e)
		{
			// While cbAlways is disabled, tbFrequency keeps the state set by
			// cbRepeatType_SelectedIndexChanged.
			if (cbAlways.Enabled) {
				if (cbAlways.Checked) {
					tbFrequency.Enabled = false;
				} else {
					tbFrequency.Enabled = true;
				}
			}
		}

		private void bShowMap_Click(object sender, EventArgs e)
		{
			if (cbCustomer.SelectedItem != null) {
				Customer c = (Customer)cbCustomer.SelectedItem;
				// c.Addresses may be null, and then nothing opens.
				if (c != null) {
					Address adr = null;
					if (c.Addresses != null) {
						foreach (Address a in c.Addresses) {
							// Only the customer's main address is used. No map opens if no address
							// matches MainAddressId.
							if (a.Id == c.MainAddressId) {
								// There is no break, so if several addresses share MainAddressId,
								// the last match is used.
								adr = a;
							}
						}
						if (adr != null) {
							MapBrowser mf = new MapBrowser(adr);
							mf.Show();
						}
					}
				}
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Opens a modeless map for the typed city and street after trimming. Empty text is
			// passed as it is.
			MapBrowser mf = new MapBrowser(tbCity.Text.Trim(), tbStreet.Text.Trim());
			mf.Show();
		}

		private void cbAddresses_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The address is copied only while cbUseCustomerAddr is checked. The checkbox's own
			// handler covers the moment it is toggled.
			if (cbAddresses.SelectedItem != null) {
				if (cbUseCustomerAddr.Checked) {
					Data.Address a = (Address) cbAddresses.SelectedItem;
					if (a != null) {
						tbStreet.Text = a.Street;
						tbCity.Text = a.City;
					}
				}
			}
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes the designer component container and then the form itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds, lays out and subscribes the controls that the handlers above use. The picker
		/// values set here are replaced by the constructor right after this call.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalendarEvent));
			this.tableLayoutPanel1 = new Possible.UI.Forms.TableLayoutPanel();
			this.label4 = new Possible.UI.Forms.Label();
			this.label3 = new Possible.UI.Forms.Label();
			this.label6 = new Possible.UI.Forms.Label();
			this.label1 = new Possible.UI.Forms.Label();
			this.label2 = new Possible.UI.Forms.Label();
			this.lStart = new Possible.UI.Forms.Label();
			this.tbTitle = new Possible.UI.Forms.TextBox();
			this.tbDescription = new Possible.UI.Forms.TextBox();
			this.cbType = new Possible.UI.Forms.ComboBox();
			this.splitContainer1 = new Possible.UI.Forms.SplitContainer();
			this.cbCustomer = new Possible.UI.Forms.ComboBox();
			this.bShowMap = new Possible.UI.Forms.Button();
			this.bCall = new Possible.UI.Forms.Button();
			this.bNear = new Possible.UI.Forms.Button();
			this.btEventCustomerAdd = new Possible.UI.Forms.Button();
			this.btEventCustomerEdit = new Possible.UI.Forms.Button();
			this.splitContainer2 = new Possible.UI.Forms.SplitContainer();
			this.dtTimeStart = new Possible.UI.Forms.DateTimePicker();
			this.dtDateStart = new Possible.UI.Forms.DatePicker();
			this.dtTimeEnd = new Possible.UI.Forms.DateTimePicker();
			this.lEnd = new Possible.UI.Forms.Label();
			this.label5 = new Possible.UI.Forms.Label();
			this.cbDone = new System.Windows.Forms.CheckBox();
			this.panel1 = new Possible.UI.Forms.Panel();
			this.button1 = new Possible.UI.Forms.Button();
			this.cbAddresses = new Possible.UI.Forms.ComboBox();
			this.tbCity = new Possible.UI.Forms.TextBox();
			this.label8 = new Possible.UI.Forms.Label();
			this.cbUseCustomerAddr = new Possible.UI.Forms.CheckBox();
			this.tbStreet = new Possible.UI.Forms.TextBox();
			this.label7 = new Possible.UI.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.cbAlways = new System.Windows.Forms.CheckBox();
			this.tbFrequency = new System.Windows.Forms.MaskedTextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.dpRepeatDate = new Possible.UI.Forms.DatePicker();
			this.cbRepeatType = new System.Windows.Forms.ComboBox();
			this.btSave = new Possible.UI.Forms.Button();
			this.btDelete = new Possible.UI.Forms.Button();
			this.bClose = new Possible.UI.Forms.Button();
			this.tableLayoutPanel1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.label6, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.lStart, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.tbTitle, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.tbDescription, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.cbType, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.splitContainer2, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.label5, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.cbDone, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.label9, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 4);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 8;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(660, 311);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 274);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(63, 13);
			this.label4.TabIndex = 16;
			this.label4.Text = "Lokalizacja:";
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 233);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(62, 13);
			this.label3.TabIndex = 14;
			this.label3.Text = "Wykonane:";
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 180);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(31, 13);
			this.label6.TabIndex = 5;
			this.label6.Text = "Opis:";
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Tytuł:";
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 33);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(43, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Rodzaj:";
			// 
			// lStart
			// 
			this.lStart.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lStart.AutoSize = true;
			this.lStart.Location = new System.Drawing.Point(3, 96);
			this.lStart.Name = "lStart";
			this.lStart.Size = new System.Drawing.Size(55, 13);
			this.lStart.TabIndex = 2;
			this.lStart.Text = "Początek:";
			// 
			// tbTitle
			// 
			this.tbTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.tbTitle.Location = new System.Drawing.Point(103, 3);
			this.tbTitle.Name = "tbTitle";
			this.tbTitle.Size = new System.Drawing.Size(553, 20);
			this.tbTitle.TabIndex = 6;
			// 
			// tbDescription
			// 
			this.tbDescription.AcceptsReturn = true;
			this.tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbDescription.Location = new System.Drawing.Point(103, 147);
			this.tbDescription.Multiline = true;
			this.tbDescription.Name = "tbDescription";
			this.tbDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.tbDescription.Size = new System.Drawing.Size(554, 80);
			this.tbDescription.TabIndex = 7;
			// 
			// cbType
			// 
			this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbType.FormattingEnabled = true;
			this.cbType.Location = new System.Drawing.Point(103, 29);
			this.cbType.Name = "cbType";
			this.cbType.Size = new System.Drawing.Size(138, 21);
			this.cbType.TabIndex = 10;
			this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Location = new System.Drawing.Point(100, 53);
			this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.cbCustomer);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.bShowMap);
			this.splitContainer1.Panel2.Controls.Add(this.bCall);
			this.splitContainer1.Panel2.Controls.Add(this.bNear);
			this.splitContainer1.Panel2.Controls.Add(this.btEventCustomerAdd);
			this.splitContainer1.Panel2.Controls.Add(this.btEventCustomerEdit);
			this.splitContainer1.Size = new System.Drawing.Size(559, 36);
			this.splitContainer1.SplitterDistance = 160;
			this.splitContainer1.TabIndex = 11;
			// 
			// cbCustomer
			// 
			this.cbCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cbCustomer.FormattingEnabled = true;
			this.cbCustomer.Location = new System.Drawing.Point(2, 8);
			this.cbCustomer.Name = "cbCustomer";
			this.cbCustomer.Size = new System.Drawing.Size(155, 21);
			this.cbCustomer.TabIndex = 1;
			this.cbCustomer.SelectedIndexChanged += new System.EventHandler(this.cbCustomer_SelectedIndexChanged);
			// 
			// bShowMap
			// 
			this.bShowMap.Image = ((System.Drawing.Image)(resources.GetObject("bShowMap.Image")));
			this.bShowMap.Location = new System.Drawing.Point(309, 2);
			this.bShowMap.Name = "bShowMap";
			this.bShowMap.Size = new System.Drawing.Size(83, 34);
			this.bShowMap.Skin = null;
			this.bShowMap.Special = null;
			this.bShowMap.TabIndex = 4;
			this.bShowMap.Text = "Mapa";
			this.bShowMap.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.bShowMap.UseSkinning = false;
			this.bShowMap.UseVisualStyleBackColor = true;
			this.bShowMap.Click += new System.EventHandler(this.bShowMap_Click);
			// 
			// bCall
			// 
			this.bCall.Image = global::WeldeLio.Properties.Resources.audio_input_microphone;
			this.bCall.Location = new System.Drawing.Point(142, 2);
			this.bCall.Name = "bCall";
			this.bCall.Size = new System.Drawing.Size(81, 34);
			this.bCall.Skin = null;
			this.bCall.Special = null;
			this.bCall.TabIndex = 3;
			this.bCall.Text = "Zadzwoń";
			this.bCall.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.bCall.UseSkinning = false;
			this.bCall.UseVisualStyleBackColor = true;
			this.bCall.Click += new System.EventHandler(this.bCall_Click);
			// 
			// bNear
			// 
			this.bNear.Image = global::WeldeLio.Properties.Resources.system_users;
			this.bNear.Location = new System.Drawing.Point(223, 2);
			this.bNear.Name = "bNear";
			this.bNear.Size = new System.Drawing.Size(83, 34);
			this.bNear.Skin = null;
			this.bNear.Special = null;
			this.bNear.TabIndex = 2;
			this.bNear.Text = "Klienci w pobliżu";
			this.bNear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.bNear.UseSkinning = false;
			this.bNear.UseVisualStyleBackColor = true;
			this.bNear.Click += new System.EventHandler(this.bNear_Click);
			// 
			// btEventCustomerAdd
			// 
			this.btEventCustomerAdd.Image = global::WeldeLio.Properties.Resources.window_new;
			this.btEventCustomerAdd.Location = new System.Drawing.Point(3, 3);
			this.btEventCustomerAdd.Name = "btEventCustomerAdd";
			this.btEventCustomerAdd.Size = new System.Drawing.Size(67, 33);
			this.btEventCustomerAdd.Skin = null;
			this.btEventCustomerAdd.Special = null;
			this.btEventCustomerAdd.TabIndex = 1;
			this.btEventCustomerAdd.Text = "Dodaj";
			this.btEventCustomerAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btEventCustomerAdd.UseSkinning = false;
			this.btEventCustomerAdd.UseVisualStyleBackColor = true;
			this.btEventCustomerAdd.Click += new System.EventHandler(this.btEventCustomerAdd_Click);
			// 
			// btEventCustomerEdit
			// 
			this.btEventCustomerEdit.Image = global::WeldeLio.Properties.Resources.editpaste;
			this.btEventCustomerEdit.Location = new System.Drawing.Point(73, 3);
			this.btEventCustomerEdit.Name = "btEventCustomerEdit";
			this.btEventCustomerEdit.Size = new System.Drawing.Size(70, 34);
			this.btEventCustomerEdit.Skin = null;
			this.btEventCustomerEdit.Special = null;
			this.btEventCustomerEdit.TabIndex = 0;
			this.btEventCustomerEdit.Text = "Edytuj";
			this.btEventCustomerEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btEventCustomerEdit.UseSkinning = false;
			this.btEventCustomerEdit.UseVisualStyleBackColor = true;
			this.btEventCustomerEdit.Click += new System.EventHandler(this.btEventCustomerEdit_Click);
			// 
			// splitContainer2
			// 
			this.splitContainer2.Location = new System.Drawing.Point(100, 89);
			this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.dtTimeStart);
			this.splitContainer2.Panel1.Controls.Add(this.dtDateStart);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.dtTimeEnd);
			this.splitContainer2.Panel2.Controls.Add(this.lEnd);
			this.splitContainer2.Size = new System.Drawing.Size(431, 27);
			this.splitContainer2.SplitterDistance = 205;
			this.splitContainer2.TabIndex = 12;
			// 
			// dtTimeStart
			// 
			this.dtTimeStart.CustomFormat = "HH:mm";
			this.dtTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtTimeStart.Location = new System.Drawing.Point(107, 3);
			this.dtTimeStart.Name = "dtTimeStart";
			this.dtTimeStart.ShowUpDown = true;
			this.dtTimeStart.Size = new System.Drawing.Size(73, 20);
			this.dtTimeStart.TabIndex = 9;
			this.dtTimeStart.Value = new System.DateTime(2006, 2, 25, 15, 0, 0, 0);
			this.dtTimeStart.ValueChanged += new System.EventHandler(this.dtTimeStart_ValueChanged);
			// 
			// dtDateStart
			// 
			this.dtDateStart.Location = new System.Drawing.Point(4, 4);
			this.dtDateStart.Name = "dtDateStart";
			this.dtDateStart.Size = new System.Drawing.Size(97, 22);
			this.dtDateStart.TabIndex = 0;
			this.dtDateStart.Value = new System.DateTime(2006, 4, 13, 12, 46, 37, 140);
			// 
			// dtTimeEnd
			// 
			this.dtTimeEnd.CustomFormat = "HH:mm";
			this.dtTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtTimeEnd.Location = new System.Drawing.Point(65, 3);
			this.dtTimeEnd.Name = "dtTimeEnd";
			this.dtTimeEnd.ShowUpDown = true;
			this.dtTimeEnd.Size = new System.Drawing.Size(73, 20);
			this.dtTimeEnd.TabIndex = 9;
			this.dtTimeEnd.ValueChanged += new System.EventHandler(this.dtTimeEnd_ValueChanged);
			// 
			// lEnd
			// 
			this.lEnd.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lEnd.AutoSize = true;
			this.lEnd.Location = new System.Drawing.Point(3, 7);
			this.lEnd.Name = "lEnd";
			this.lEnd.Size = new System.Drawing.Size(43, 13);
			this.lEnd.TabIndex = 3;
			this.lEnd.Text = "Koniec:";
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 64);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(71, 13);
			this.label5.TabIndex = 4;
			this.label5.Text = "Osoba/Firma:";
			// 
			// cbDone
			// 
			this.cbDone.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.cbDone.AutoSize = true;
			this.cbDone.Location = new System.Drawing.Point(103, 233);
			this.cbDone.Name = "cbDone";
			this.cbDone.Size = new System.Drawing.Size(15, 14);
			this.cbDone.TabIndex = 15;
			this.cbDone.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.cbAddresses);
			this.panel1.Controls.Add(this.tbCity);
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.cbUseCustomerAddr);
			this.panel1.Controls.Add(this.tbStreet);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(103, 253);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(554, 55);
			this.panel1.TabIndex = 17;
			// 
			// button1
			// 
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.Location = new System.Drawing.Point(468, 16);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(83, 34);
			this.button1.Skin = null;
			this.button1.Special = null;
			this.button1.TabIndex = 6;
			this.button1.Text = "Mapa";
			this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.button1.UseSkinning = false;
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// cbAddresses
			// 
			this.cbAddresses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAddresses.FormattingEnabled = true;
			this.cbAddresses.Location = new System.Drawing.Point(126, 5);
			this.cbAddresses.Name = "cbAddresses";
			this.cbAddresses.Size = new System.Drawing.Size(341, 21);
			this.cbAddresses.TabIndex = 5;
			this.cbAddresses.SelectedIndexChanged += new System.EventHandler(this.cbAddresses_SelectedIndexChanged);
			// 
			// tbCity
			// 
			this.tbCity.Location = new System.Drawing.Point(316, 30);
			this.tbCity.Name = "tbCity";
			this.tbCity.Size = new System.Drawing.Size(151, 20);
			this.tbCity.TabIndex = 4;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(269, 33);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(41, 13);
			this.label8.TabIndex = 3;
			this.label8.Text = "Miasto:";
			// 
			// cbUseCustomerAddr
			// 
			this.cbUseCustomerAddr.AutoSize = true;
			this.cbUseCustomerAddr.Location = new System.Drawing.Point(1, 7);
			this.cbUseCustomerAddr.Name = "cbUseCustomerAddr";
			this.cbUseCustomerAddr.Size = new System.Drawing.Size(105, 17);
			this.cbUseCustomerAddr.TabIndex = 2;
			this.cbUseCustomerAddr.Text = "Z danych klienta";
			this.cbUseCustomerAddr.UseVisualStyleBackColor = true;
			this.cbUseCustomerAddr.CheckedChanged += new System.EventHandler(this.cbUseCustomerAddr_CheckedChanged);
			// 
			// tbStreet
			// 
			this.tbStreet.Location = new System.Drawing.Point(53, 30);
			this.tbStreet.Name = "tbStreet";
			this.tbStreet.Size = new System.Drawing.Size(215, 20);
			this.tbStreet.TabIndex = 1;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 33);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(34, 13);
			this.label7.TabIndex = 0;
			this.label7.Text = "Ulica:";
			// 
			// label9
			// 
			this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(3, 123);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(66, 13);
			this.label9.TabIndex = 18;
			this.label9.Text = "Cykliczność:";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.cbAlways);
			this.panel2.Controls.Add(this.tbFrequency);
			this.panel2.Controls.Add(this.label10);
			this.panel2.Controls.Add(this.dpRepeatDate);
			this.panel2.Controls.Add(this.cbRepeatType);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(103, 119);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(554, 22);
			this.panel2.TabIndex = 19;
			// 
			// cbAlways
			// 
			this.cbAlways.AutoSize = true;
			this.cbAlways.Location = new System.Drawing.Point(370, 3);
			this.cbAlways.Name = "cbAlways";
			this.cbAlways.Size = new System.Drawing.Size(63, 17);
			this.cbAlways.TabIndex = 4;
			this.cbAlways.Text = "Zawsze";
			this.cbAlways.UseVisualStyleBackColor = true;
			this.cbAlways.CheckedChanged += new System.EventHandler(this.cbAlways_CheckedChanged);
			// 
			// tbFrequency
			// 
			this.tbFrequency.Location = new System.Drawing.Point(316, 1);
			this.tbFrequency.Mask = "0000";
			this.tbFrequency.Name = "tbFrequency";
			this.tbFrequency.Size = new System.Drawing.Size(34, 20);
			this.tbFrequency.TabIndex = 3;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(229, 4);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(74, 13);
			this.label10.TabIndex = 2;
			this.label10.Text = "Częstotliwość:";
			// 
			// dpRepeatDate
			// 
			this.dpRepeatDate.Location = new System.Drawing.Point(126, 0);
			this.dpRepeatDate.Name = "dpRepeatDate";
			this.dpRepeatDate.Size = new System.Drawing.Size(97, 22);
			this.dpRepeatDate.TabIndex = 1;
			this.dpRepeatDate.Value = new System.DateTime(2006, 4, 13, 12, 46, 37, 140);
			// 
			// cbRepeatType
			// 
			this.cbRepeatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRepeatType.FormattingEnabled = true;
			this.cbRepeatType.Location = new System.Drawing.Point(3, 1);
			this.cbRepeatType.Name = "cbRepeatType";
			this.cbRepeatType.Size = new System.Drawing.Size(113, 21);
			this.cbRepeatType.TabIndex = 0;
			this.cbRepeatType.SelectedIndexChanged += new System.EventHandler(this.cbRepeatType_SelectedIndexChanged);
			// 
			// btSave
			// 
			this.btSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
			this.btSave.Location = new System.Drawing.Point(100, 314);
			this.btSave.Name = "btSave";
			this.btSave.Size = new System.Drawing.Size(272, 52);
			this.btSave.Skin = null;
			this.btSave.Special = null;
			this.btSave.TabIndex = 1;
			this.btSave.Text = "Zapisz";
			this.btSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btSave.UseSkinning = false;
			this.btSave.UseVisualStyleBackColor = true;
			this.btSave.Click += new System.EventHandler(this.btSave_Click);
			// 
			// btDelete
			// 
			this.btDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btDelete.Image = global::WeldeLio.Properties.Resources.editcut;
			this.btDelete.Location = new System.Drawing.Point(374, 314);
			this.btDelete.Name = "btDelete";
			this.btDelete.Size = new System.Drawing.Size(133, 52);
			this.btDelete.Skin = null;
			this.btDelete.Special = null;
			this.btDelete.TabIndex = 2;
			this.btDelete.Text = "Usuń";
			this.btDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btDelete.UseSkinning = false;
			this.btDelete.UseVisualStyleBackColor = true;
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// bClose
			// 
			this.bClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.bClose.Image = global::WeldeLio.Properties.Resources.system_log_out;
			this.bClose.Location = new System.Drawing.Point(509, 314);
			this.bClose.Name = "bClose";
			this.bClose.Size = new System.Drawing.Size(149, 52);
			this.bClose.Skin = null;
			this.bClose.Special = null;
			this.bClose.TabIndex = 3;
			this.bClose.Text = "Zamknij";
			this.bClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.bClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.bClose.UseSkinning = false;
			this.bClose.UseVisualStyleBackColor = true;
			this.bClose.Click += new System.EventHandler(this.bClose_Click);
			// 
			// CalendarEvent
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(660, 366);
			this.Controls.Add(this.bClose);
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btSave);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "CalendarEvent";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Zdarzenie kalendarza";
			this.Load += new System.EventHandler(this.CalendarEvent_Load);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.Panel2.PerformLayout();
			this.splitContainer2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.ResumeLayout(false);
		}

		private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel1;
		private Possible.UI.Forms.Label label6;
		private Possible.UI.Forms.Label label1;
		private Possible.UI.Forms.Label label2;
		private Possible.UI.Forms.Label lEnd;
		private Possible.UI.Forms.Label lStart;
		private Possible.UI.Forms.Label label5;
		private Possible.UI.Forms.TextBox tbTitle;
		private Possible.UI.Forms.TextBox tbDescription;
		private Possible.UI.Forms.ComboBox cbType;
		private Possible.UI.Forms.SplitContainer splitContainer1;
		private Possible.UI.Forms.Button btSave;
		private Possible.UI.Forms.Button btDelete;
		private Possible.UI.Forms.SplitContainer splitContainer2;
		/// <summary>
		/// Only hour and minute of these two pickers reach the saved record. The day comes from
		/// dtDateStart.
		/// </summary>
		private Possible.UI.Forms.DateTimePicker dtTimeStart;
		private Possible.UI.Forms.DateTimePicker dtTimeEnd;
		private Possible.UI.Forms.DatePicker dtDateStart;
		private Possible.UI.Forms.Button btEventCustomerAdd;
		private Possible.UI.Forms.Button btEventCustomerEdit;
		private Possible.UI.Forms.Label label3;
		private System.Windows.Forms.CheckBox cbDone;
		private Possible.UI.Forms.Label label4;
		private Possible.UI.Forms.Panel panel1;
		private Possible.UI.Forms.CheckBox cbUseCustomerAddr;
		private Possible.UI.Forms.TextBox tbStreet;
		private Possible.UI.Forms.Label label7;
		private Possible.UI.Forms.TextBox tbCity;
		private Possible.UI.Forms.Label label8;
		private Possible.UI.Forms.ComboBox cbAddresses;
		private Possible.UI.Forms.Button bNear;
		private Possible.UI.Forms.Button bCall;
		private Possible.UI.Forms.Button bClose;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ComboBox cbRepeatType;
		private Possible.UI.Forms.DatePicker dpRepeatDate;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckBox cbAlways;
		/// <summary>
		/// Its mask "0000" limits the text to four digits, which btSave_Click parses into
		/// RepeatCount.
		/// </summary>
		private System.Windows.Forms.MaskedTextBox tbFrequency;
		private Possible.UI.Forms.Button bShowMap;
		private Possible.UI.Forms.Button button1;
		private Possible.UI.Forms.ComboBox cbCustomer;

		#endregion

		#region Helper classes

		/// <summary>
		/// This pairs a display name with a value for cbRepeatType.
		/// </summary>
		private class Item
		{
			private string name;
			private int val;
			public string Name {
				get { return name; }
				set { name = value; }
			}
			/// <summary>
			/// Read back by casting to Calendar.Repeat in btSave_Click and
			/// cbRepeatType_SelectedIndexChanged.
			/// </summary>
			public int Value {
				get { return val; }
				set { val = value; }
			}
			/// <summary>
			/// Stores the display name and the value unchanged. The constructor of the dialog
			/// creates one Item for each repeat type.
			/// </summary>
			public Item(string name, int val)
			{
				this.name = name;
				this.val = val;
			}
		}
		#endregion
	}
}
