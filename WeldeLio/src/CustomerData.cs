/*
 * Loads one customer's record into a tabbed form and opens edit dialogs for the customer's related
 * records. The customer id and the customer list are read and written through the owning main
 * window. UserId -1 means a new, unsaved customer. LoadCustomerData fetches the customer and fills
 * every tab, recording in the filled map whether each tab holds data. The per-record Load methods
 * query the store again by customer id, open a modal editor for the chosen index, and refresh the
 * matching list when the editor closes. Message and timer_Tick show a status text on lbMessage
 * that fades out over about three seconds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Linq;

using Possible.UI.Forms;

using WeldeLio.Data;
using WeldeLio.AppModules.Customer;
using WeldeLio.AppModules.Customer.Mails;
using WeldeLio.AppModules.Customer.Events;
using WeldeLio.AppModules.Customer.CustomerSummary;
using System.Threading;

namespace WeldeLio
{
    using Calendar = WeldeLio.Data.Calendar;
    public partial class CustomerData : Possible.UI.Forms.Form
    {

        /// <summary>
        /// Owning main window. UserId and clist read and write through it, so it must be set before
        /// either is used; the constructor assigns it right after InitializeComponent.
        /// </summary>
        public WeldeLioMain MainParent;

        /// <summary>
        /// -1 marks a customer that is not stored yet: the constructor and LoadCustomerData switch
        /// to add mode on that value.
        /// </summary>
        public int UserId
        {
            get
            {
                return MainParent.UserId;
            }
            set
            {
                MainParent.UserId = value;
            }
        }

        /// <summary>
        /// Shares the main window's customer list; this form keeps no copy of its own.
        /// </summary>
        public CustomerList clist
        {
            get
            {
                return MainParent.CList;
            }
            set
            {
                MainParent.CList = value;
            }
        }


        /// <summary>
        /// Person or company panel currently shown inside groupBox1; LoadCustomerMainDataControl
        /// replaces it.
        /// </summary>
        private CustomerDataMain cdp;
        private int DefaultAddresId;
        /// <summary>
        /// -1 marks that no record is chosen. LoadCustomerData sets insuranceKIndex to 0 when
        /// insurance records of type 2 exist.
        /// </summary>
        private int investmentIndex = -1;
        private int creditIndex = -1;
        private int fortunesIndex = -1;
        private int drivingIndex = -1;
        private int policesIndex = -1;
        private int eventsIndex = -1;
        private int insuranceKIndex = -1;
        private int relationshipsIndex = -1;
        private PageSettings pgSettings = new PageSettings();
        /// <summary>
        /// Maps each tab page's Name to whether that tab holds data. The constructor seeds every
        /// tab with false, so later writes by tab name update existing keys.
        /// </summary>
        private Dictionary<string, bool> filled = new Dictionary<string, bool>();
        private List<TabPage> tabPagesOrig = new List<TabPage>();
        /// <summary>
        /// Drives the fade of lbMessage. It is started by Message and stopped by timer_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Customer currently shown. Several loaders replace it with a fresh Customer.Find result
        /// before opening a dialog.
        /// </summary>
        private Customer user;
        private int addressIndex;
        /// <summary>
        /// Cached query results. Each loader queries again by UserId before use, so they reflect
        /// the store at the time of the last load.
        /// </summary>
        private Address[] address;
        private Telephone[] telephone;
        private InvestmentFund[] investmentFunds;
        private OfeCompany ofeCompany;
        private Credit[] credits;
        private Policy[] polices;
        private FortuneInsurance[] fortunes;
        private DrivingInsurance[] driving;
        private Calendar[] events;
        private Insurance insuranceM;
        private Insurance[] insuranceK;
        private InsuranceOther insuranceOther;
        private Relationship[] relationships;
        private bool newCredit;
        private Relationship[] relationshipsOther;
        private bool userDeleted;
        private string summText;
        private bool IsCustomerControlVisible;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList toolbarIcons;
        private Possible.UI.Forms.TextBox textBox11;
        private Possible.UI.Forms.TextBox textBox10;
        private Possible.UI.Forms.TextBox textBox9;
        private Possible.UI.Forms.Label label23;
        private Possible.UI.Forms.Label label22;
        private Possible.UI.Forms.Label label19;
        private System.Windows.Forms.TabPage tabRodzina;
        private System.Windows.Forms.TabPage tabEvents;
        private System.Windows.Forms.TabPage tabPolicies;
        private Possible.UI.Forms.TabControl tabClients;
        private System.Windows.Forms.TabPage tabOFE;
        private System.Windows.Forms.TabPage tabKredyt;
        private System.Windows.Forms.TabPage tabFundusz;
        private Possible.UI.Forms.Label label30;
        private Possible.UI.Forms.Label label31;
        private Possible.UI.Forms.ComboBox cbOfes;
        private Possible.UI.Forms.Button btFamilyNew;
        private Possible.UI.Forms.Button btOfeSave;
        private Possible.UI.Forms.Button btOfeDel;
        private System.Windows.Forms.TabPage tabOther;
        private Possible.UI.Forms.Label label52;
        private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel6;
        private Possible.UI.Forms.Label label48;
        private Possible.UI.Forms.Label label47;
        private Possible.UI.Forms.Label label49;
        private Possible.UI.Forms.Label label50;
        private Possible.UI.Forms.Label label51;
        private Possible.UI.Forms.TextBox tbInsuranceMCompany;
        private Possible.UI.Forms.CheckBox chkInsuranceM;
        private Possible.UI.Forms.DateTimePicker dtInsuranceMDate;
        private Possible.UI.Forms.ComboBox cbInsuranceMFrequency;
        private Possible.UI.Forms.Label label46;
        private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel7;
        private Possible.UI.Forms.SplitContainer splitContainer15;
        private Possible.UI.Forms.Button btInsuranceKSave;
        private Possible.UI.Forms.Button btInsuranceKDel;
        private Possible.UI.Forms.TextBox tbInsuranceKCompany;
        private Possible.UI.Forms.Label label53;
        private Possible.UI.Forms.Label label54;
        private Possible.UI.Forms.Label label55;
        private Possible.UI.Forms.Label label56;
        private Possible.UI.Forms.Label label57;
        private Possible.UI.Forms.DateTimePicker dtInsuranceKDate;
        private Possible.UI.Forms.ComboBox cbInsuranceKFreq;
        private Possible.UI.Forms.TextBox tbInsuranceOther;
        private Possible.UI.Forms.Label label58;
        private Possible.UI.Forms.Button button31;
        private Possible.UI.Forms.Button button32;
        private Possible.UI.Forms.Button btFundNew;
        private Possible.UI.Forms.Button btInsuranceOtherSave;
        private Possible.UI.Forms.Button btInsuranceMSave;
        private Possible.UI.Forms.Button btInsuranceKNew;
        private Possible.UI.Forms.DataGridView dgvRelationshipFirst;
        private Possible.UI.Forms.Label label18;
        private Possible.UI.Forms.Label label12;
        private Possible.UI.Forms.DataGridView dgvRelationshipSecond;
        private Possible.UI.Forms.Button btFamilyDelete;
        private System.Windows.Forms.Label lbMessage;
        private Possible.UI.Forms.Button btInsuranceKCollectionType2;
        private Possible.UI.Forms.Button btInsuranceKCollectionType1;
        private Possible.UI.Forms.Button btTelephone;
        private Possible.UI.Forms.DatePicker dtOfeStart;
        private Possible.UI.Forms.MoneyTextBox tbInsuranceMCollection;
        private Possible.UI.Forms.MoneyTextBox tbInsuranceMSum;
        private Possible.UI.Forms.MoneyTextBox tbInsuranceKCollection;
        private Possible.UI.Forms.MoneyTextBox tbInsuranceKSum;
        private Possible.UI.Forms.GroupBox groupBox1;
        private Possible.UI.Forms.GroupBox groupBox3;
        private Possible.UI.Forms.TextBox textBox1;
        private Possible.UI.Forms.Label label11;
        private Possible.UI.Forms.Label label13;
        private Possible.UI.Forms.TextBox tbOfeDeclarationNumber;
        private Possible.UI.Forms.TextBox tbOfeDescription;
        private Possible.UI.Forms.Label label9;
        private Possible.UI.Forms.ListBox cbInsuranceK;
        private WeldeLio.AppModules.Customer.Events.CustomerEventsList customerEventsList;
        private WeldeLio.AppModules.Customer.Events.CustomerEventsList custEventsList;
        private Possible.UI.Forms.Label label16;
        private Possible.UI.Forms.CheckBox cbOfeNotNew;
        private Possible.UI.Forms.CheckBox checkBox1;
        private Possible.UI.Forms.ComboBox cbRewritenFrom;
        private Possible.UI.Forms.Label lRewritenFrom;
        private System.Windows.Forms.TabPage tabMails;
        private WeldeLio.AppModules.Customer.Mails.CustomerMailsList custMails;
        private System.Windows.Forms.ToolTip toolTipTelephone;
        private System.Windows.Forms.TabPage tabDriving;
        private System.Windows.Forms.TabPage tabFortune;
        private Possible.UI.Forms.CheckBox cbCompany;
        private Possible.UI.Forms.CheckBox cbPrzedstawicielUstawowy;
        private Possible.UI.Forms.TextBox tbPUName;
        private Possible.UI.Forms.Label label61;
        private Possible.UI.Forms.Label label62;
        private Possible.UI.Forms.Label label63;
        private Possible.UI.Forms.TextBox tbPULastName;
        private Possible.UI.Forms.Label label2;
        private Possible.UI.Forms.Label label3;
        private Possible.UI.Forms.TextBox tbPUIdent;
        private System.Windows.Forms.TabPage tabCustomersummary;
        private WeldeLio.AppModules.Customer.CustomerSummary.CustomerSummary customerSummary1;
        private System.Windows.Forms.TabPage tabNot;
        private Possible.UI.Forms.Button btnPrevNot;
        private Possible.UI.Forms.Button btnPrintNot;
        private System.Drawing.Printing.PrintDocument printDoc;
        private Possible.UI.Forms.Button btnSPrev;
        private Possible.UI.Forms.RichTextBox rtxNote;
        private System.Windows.Forms.BindingSource checkActivationResultBindingSource;
        private System.Windows.Forms.ColumnHeader BankName;
        private System.Windows.Forms.ColumnHeader Kwota;
        private System.Windows.Forms.ColumnHeader Oprocentowanie;
        private Possible.UI.Forms.Button btCreditNew;
        private Possible.UI.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader NameBank;
        private System.Windows.Forms.ColumnHeader CreditValues;
        private System.Windows.Forms.ColumnHeader InterestValues;
        private Possible.UI.Forms.ListView lvFunds;
        private System.Windows.Forms.ColumnHeader FundName;
        private Possible.UI.Forms.Button btPolicyNew;
        private Possible.UI.Forms.ListView listView1;
        private Possible.UI.Forms.ListView lvPolices;
        private System.Windows.Forms.ColumnHeader NrPolicy;
        private System.Windows.Forms.ColumnHeader Date;
        private System.Windows.Forms.ColumnHeader Stat;
        private Possible.UI.Forms.Button button1;
        private Possible.UI.Forms.ListView lvDriving;
        private System.Windows.Forms.ColumnHeader NrDriving;
        private System.Windows.Forms.ColumnHeader DateDriving;
        private System.Windows.Forms.ColumnHeader DateEndDriv;
        private System.Windows.Forms.ColumnHeader KindDriving;
        private Possible.UI.Forms.Button btnEditOfe;
        private Possible.UI.Forms.Panel panel10;
        private Possible.UI.Forms.GroupBox groupBox4;
        private Possible.UI.Forms.ListView lvAddress;
        private System.Windows.Forms.ColumnHeader lStreet;
        private System.Windows.Forms.ColumnHeader lZipCode;
        private System.Windows.Forms.ColumnHeader lCity;
        private System.Windows.Forms.ColumnHeader lState;
        private System.Windows.Forms.ColumnHeader lAddressType;
        private Possible.UI.Forms.Button Mapv2;
        private Possible.UI.Forms.Button Editv2;
        private Possible.UI.Forms.Button ADDv2;
        private Possible.UI.Forms.Label label4;
        private Possible.UI.Forms.ListView lvFortunes;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private Possible.UI.Forms.Button btFortuneNew;
        private Possible.UI.Forms.Button btTopSave;
        private Possible.UI.Forms.Button btTopDel;
        private Possible.UI.Forms.Button btTopFiles;
        private Possible.UI.Forms.Button btTopReport;
        private Possible.UI.Forms.Button btTopNear;
        private Possible.UI.Forms.Button btTopTabs;
        private Possible.UI.Forms.Button btTopExit;
        private System.Windows.Forms.ContextMenuStrip rtxMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem CopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SelectAllToolStripMenuItem;
        private Possible.UI.Forms.ListView lvTelephone;
        private System.Windows.Forms.ColumnHeader lvTelType;
        private System.Windows.Forms.ColumnHeader lvTelNumber;


        /// <summary>
        /// Reads MainParent.UserId directly because the UserId property only works once MainParent
        /// is assigned. Data is not loaded here; LoadCustomerData does that as a separate step.
        /// </summary>
        public CustomerData(WeldeLioMain mParrent)
        {
            InitializeComponent();
            MainParent = mParrent;

            // Sets one window title for a new customer and another for an existing one.
            // LoadCustomerData later overwrites the title with the customer's name when the record
            // is found.
            if (MainParent.UserId == -1)
            {
                this.Text = "Dodaj Klienta";
            }
            else
            {
                this.Text = "Edytuj Klienta";
            }

            // Dictionary.Add throws ArgumentException if two tab pages share a Name, so tab names
            // must be unique.
            foreach (TabPage tab in tabClients.TabPages)
            {
                filled.Add(tab.Name, false);
            }

            // Sets the form's tab order so focus moves across each row before going down.
            SMcMaster.TabOrderManager tom = new SMcMaster.TabOrderManager(this);
            tom.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AcrossFirst);

            toolTipTelephone.SetToolTip(lvTelephone, "Kliknij dwukrotnie aby zadzwonić na podany numer przez program Skype");

            // The flag is set through the type, so the value is shared by every open instance
            // rather than kept per form.
            CustomerDataMain.DisableCustomerChecks = false;

            // At a 200 ms interval, the fade of an opaque message takes 16 ticks, about 3.2
            // seconds (see timer_Tick). The timer is not started until Message is called.
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += new EventHandler(timer_Tick);

            // Runs while ofeCompany is still null, so here it only binds the two lists without
            // selecting anything.
            BindComboOfe();
        }

        /// <summary>
        /// Binds cbOfes and cbRewritenFrom to company-name lists, each using Id as the value and
        /// OfeName as the text.
        /// </summary>
        private void BindComboOfe()
        {
            cbOfes.ValueMember = "Id";
            cbOfes.DataSource = OfeCompanyName.FindAll();
            cbOfes.DisplayMember = "OfeName";
            // This path parses ofeCompany.Name as a numeric id with no fallback.
            // LoadCustomerOfeCompany is the path that also accepts a name or creates the entry.
            if (ofeCompany != null)
            {
                OfeCompanyName ofe = OfeCompanyName.Find(int.Parse(ofeCompany.Name));
                cbOfes.SelectedValue = ofe.Id;
            }

            cbRewritenFrom.ValueMember = "Id";
            cbRewritenFrom.DataSource = OfeCompanyName.FindAll();
            cbRewritenFrom.DisplayMember = "OfeName";
        }

        /// <summary>
        /// Each tick lowers the alpha by 12% (truncated) and moves each RGB channel toward the
        /// background's channel by 7% of the background value. The sign variable picks the
        /// direction: fore below back means the channel rises, otherwise it falls.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            int s = lbMessage.ForeColor.A;
            int part = (int)(s * 0.12);
            int r, b, g;
            int znak = 1;
            if (lbMessage.ForeColor.R < lbMessage.BackColor.R)
            {
                znak = -1;
            }
            r = lbMessage.ForeColor.R - (int)(znak * lbMessage.BackColor.R * 0.07);

            znak = 1;
            if (lbMessage.ForeColor.G < lbMessage.BackColor.G)
            {
                znak = -1;
            }
            g = lbMessage.ForeColor.G - (int)(znak * lbMessage.BackColor.G * 0.07);

            znak = 1;
            if (lbMessage.ForeColor.B < lbMessage.BackColor.B)
            {
                znak = -1;
            }
            b = lbMessage.ForeColor.B - (int)(znak * lbMessage.BackColor.B * 0.07);

            // The fade ends once alpha would drop to 40 or below. Starting from 255, alpha goes
            // 225, 198, 175, 154, 136, 120, 106, 94, 83, 74, 66, 59, 52, 46, 41. At 41 the next
            // value is 41 - 4 = 37, so the text takes the back colour and the timer stops.
            if (s - part > 40)
            {
                lbMessage.ForeColor = Color.FromArgb(s - part, r, g, b);
            }
            else
            {
                // Setting the text colour to the back colour hides the message, and it stays
                // hidden until Message resets the colour.
                lbMessage.ForeColor = lbMessage.BackColor;
                timer.Stop();
            }
        }

        /// <summary>
        /// Resets the text to full colour before starting, so calling this again mid-fade restarts
        /// the fade from the start. Start on a running timer keeps it running.
        /// </summary>
        public void Message(string text)
        {
            lbMessage.ForeColor = SystemColors.ControlText;
            lbMessage.Text = text;
            timer.Start();
        }

        /// <summary>
        /// Suspends layout while the panel is swapped so the group box lays out once. The previous
        /// panel is removed first, so groupBox1 never holds two customer panels.
        /// </summary>
        private System.Windows.Forms.Control LoadCustomerMainDataControl(ref Customer _user, CustomerData _cdata)
        {
            groupBox1.SuspendLayout();
            if (cdp != null && groupBox1.Contains(cdp))
            {
                groupBox1.Controls.Remove(cdp);
            }
            // IsCompany picks the panel type. The new panel receives the form's user field by
            // reference, which is the same object every caller passes in.
            if (!_user.IsCompany)
            {
                cdp = new CustomerDataPerson(ref user, this);
            }
            else
            {
                cdp = new CustomerDataCompany(ref user, this);
            }
            groupBox1.Controls.Add(cdp);
            cdp.Left = cdp.Left;
            // Moves the panel 11 pixels down inside the group box. The callers ignore the returned
            // control.
            cdp.Top = cdp.Top + 11;

            groupBox1.ResumeLayout();
            cdp.Focus();
            return cdp;
        }

        /// <summary>
        /// For an existing id, fetches the customer and fills every tab. For -1, it builds a blank
        /// Customer and prepares only the main panel, the events list and the insurance frequency
        /// lists.
        /// </summary>
        public void LoadCustomerData()
        {
            if (UserId != -1)
            {
                Logging.Debug("[customerdata] Loading customer data");
                // A null result shows an error box and leaves every tab as it was. The note tab
                // check at the end still runs.
                user = Customer.Find(UserId);
                if (user != null)
                {
                    this.LoadCustomerMainDataControl(ref user, this);
                    this.Text = user.LastName + " " + user.FirstName;

                    customerSummary1.CustomerShow(user.Id, false);
                    
                    // LoadMails returns how many mails it loaded for the customer's address; any
                    // count above zero marks the mails tab as holding data.
                    if (custMails.LoadMails(user.Email) > 0)
                    {
                        filled[tabMails.Name] = true;
                    }
                    else
                    {
                        filled[tabMails.Name] = false;
                    }
                    // This runs before cbCompany_CheckedChanged is attached further down, so
                    // setting the box from stored data does not fire the handler.
                    cbCompany.Checked = user.IsCompany;

                    LoadCustomerTelephone();

                    investmentFunds = InvestmentFund.FindByCustomer(UserId);
                    BindLvFunds();

                    BindLvPolices();

                    BindLvDriving();

                    BindLvFortunes();

                    BindLvAddresses();

                    BindLvKredyty();

                    // Must come before LoadCustomerOfeCompany, which reads ofeCompany and shows
                    // nothing when it is null.
                    ofeCompany = OfeCompany.FindByCustomer(UserId);
                    LoadCustomerOfeCompany();

                    customerEventsList.SetupCustomerEventsList(user, MainParent);

                    if (customerEventsList.EventsCount > 0)
                    {
                        filled[tabEvents.Name] = true;
                    }
                    else
                    {
                        filled[tabEvents.Name] = false;
                    }

                    // The frequency lists are filled before the insurance loaders set SelectedItem
                    // on those combos, so the selected item has a list to match against.
                    LoadInsuranceMFrequancy();
                    LoadCustomerInsuranceM();
                    LoadInsuranceKFreq();
                    // Type 2 records fill a list box showing each record's ListView property. Type
                    // 1 is handled by LoadCustomerInsuranceM, which keeps only the first record.
                    insuranceK = Insurance.FindByType(UserId, 2);
                    cbInsuranceK.DataSource = insuranceK;
                    cbInsuranceK.DisplayMember = "ListView";
                    // With at least one record, the first record is shown and the other tab is
                    // marked filled. With none, the fields keep their designer defaults.
                    if (insuranceK != null && insuranceK.Length > 0)
                    {
                        filled[tabOther.Name] = true;
                        insuranceKIndex = 0;
                        LoadCustomerInsuranceK(insuranceKIndex);
                    }
                    LoadCustomerInsuranceOther();

                    LoadCustomerRelationships();
                }
                else
                {
                    MessageBox.Show(WeldeLio.Properties.Resources.CustomerDataCouldntLoad, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                // For a new customer the whole tab control is disabled, so only the main data
                // panel in groupBox1 can be edited.
                tabClients.Enabled = false;
                user = new Customer();
                LoadCustomerMainDataControl(ref user, this);

                customerEventsList.SetupCustomerEventsList(user, MainParent);

                if (customerEventsList.EventsCount > 0)
                {
                    filled[tabEvents.Name] = true;
                }
                else
                {
                    filled[tabEvents.Name] = false;
                }

                LoadInsuranceMFrequancy();
                LoadCustomerInsuranceM();
                LoadInsuranceKFreq();
                // Preselects the OFE combo from the stored Company setting.
                cbOfes.SelectedItem = Data.Settings.Get("Company");
            }

            cbCompany.CheckedChanged += new EventHandler(cbCompany_CheckedChanged);

            if (user != null && user.Note != null)
            {
                rtxNote.Text = user.Note;
            }

            // The note tab's flag follows the box's text length, whichever branch ran above.
            if (rtxNote.Text.Length > 0)
            {
                filled[tabNot.Name] = true;
            }
            else
            {
                filled[tabNot.Name] = false;
            }
        }

        /// <summary>
        /// Clears and refills the phone list from a fresh query. Inserting at a running index keeps
        /// the query order, with the type in the first column and the number as a sub-item.
        /// </summary>
        private void LoadCustomerTelephone()
        {
            telephone = Telephone.FindByCustomer(UserId);
            lvTelephone.Items.Clear();
            int i = 0;
            foreach (Telephone tel in telephone)
            {
                ListViewItem row = lvTelephone.Items.Insert(i++, tel.Type);
                row.SubItems.Add(new ListViewItem.ListViewSubItem(row, tel.Number));
            }
        }

        /// <summary>
        /// Queries the store again, then opens the modal policy editor for the record at index.
        /// Only the upper bound is checked, so index must be non-negative.
        /// </summary>
        private void LoadCustomerPolices(int index)
        {
            polices = Policy.FindByCustomer(UserId);
            if (polices != null && polices.Length > 0 && index < polices.Length)
            {
                Logging.Debug("[customerdata] Loading polices");
                // Reloads the customer so the editor receives the current stored record.
                // BindLvPolices then refreshes the list once the dialog closes.
                user = Customer.Find(UserId);
                var tt = new NewInsurancePolicy(polices[index], this, user);
                tt.Title = "Edycja Polisy";
                tt.StartPosition = FormStartPosition.CenterScreen;
                tt.ShowDialog();
                BindLvPolices();
            }
        }

        /// <summary>
        /// Follows the same re-query, bounds check, modal edit and rebind sequence as
        /// LoadCustomerPolices, for vehicle policies.
        /// </summary>
        private void LoadDrivingPolicy(int index)
        {
            driving = DrivingInsurance.FindByCustomer(UserId);
            if (driving != null && driving.Length > 0 && index < driving.Length)
            {
                Logging.Debug("[customerdata] Loading driving polices");
                user = Customer.Find(UserId);
                new NewDrivingPolicy(driving[index], this, user)
                {
                    StartPosition = FormStartPosition.CenterScreen
                }.ShowDialog();
                BindLvDriving();
            }
        }

        /// <summary>
        /// Unlike the other loaders, this one does not rebind after the dialog closes. The fund
        /// list is refreshed only when the dialog invokes the DeleteFund callback.
        /// </summary>
        private void LoadCustomerInvestmentFund(int index)
        {
            investmentFunds = InvestmentFund.FindByCustomer(UserId);
            if (investmentFunds != null && investmentFunds.Length > 0 && index < investmentFunds.Length)
            {
                Logging.Debug("[customerdata] Loading funds");
                new NewFund(investmentFunds[index].Name, investmentFunds[index].Description)
                {
                    Index = index,
                    UserId = UserId,
                    IsNew = false,
                    Id = investmentFunds[index].Id,
                    DeleteFund = DeleteFund,
                    StartPosition = FormStartPosition.CenterScreen
                }.ShowDialog();
            }
        }

        /// <summary>
        /// Passed to NewFund as its delete callback; rebinding re-reads the list from the store.
        /// </summary>
        private void DeleteFund()
        {
            BindLvFunds();
        }

        /// <summary>
        /// Resets the start date and the OFE filled flag first, so a customer without an OFE record
        /// shows today's date and an unfilled tab.
        /// </summary>
        private void LoadCustomerOfeCompany()
        {
            dtOfeStart.Value = DateTime.Today;
            filled[tabOFE.Name] = false;
            if (ofeCompany != null)
            {
                filled[tabOFE.Name] = true;
                Logging.Debug("[customerdata] Loading OFE");
                // A non-null representative first name is taken to mean a representative is
                // stored. The checkbox's click handler is called directly with null arguments to
                // apply the checked state to the form.
                if (ofeCompany.RFirstName != null)
                {
                    tbPUName.Text = ofeCompany.RFirstName;
                    tbPULastName.Text = ofeCompany.RLastName;
                    tbPUIdent.Text = ofeCompany.RIdent;
                    cbPrzedstawicielUstawowy.Checked = true;
                    cbPrzedstawicielUstawowy_Click(null, null);
                }
                // Resolves the stored Name in three steps. First it tries it as a numeric id. If
                // that throws, it takes the first entry with that name. If none exists, indexing
                // the empty result throws, so a new entry is saved under that name and read back.
                OfeCompanyName ofe = null;
                try
                {
                    ofe = OfeCompanyName.Find(int.Parse(ofeCompany.Name));
                }
                catch
                {
                    try
                    {
                        ofe = OfeCompanyName.FindByOfeName(ofeCompany.Name)[0];
                    }
                    catch (Exception)
                    {
                        OfeCompanyName newOfe = new OfeCompanyName();
                        newOfe.OfeName = ofeCompany.Name;
                        newOfe.Save();
                        ofe = OfeCompanyName.FindByOfeName(ofeCompany.Name)[0];
                    }
                }
                // Any exception here, including ofe being null, is swallowed and leaves the
                // combo's selection unchanged.
                try
                {
                    cbOfes.SelectedValue = ofe.Id;
                }
                catch
                {
                }
                dtOfeStart.Value = ofeCompany.StartDate;
                tbOfeDeclarationNumber.Text = ofeCompany.DeclarationNumber;
                cbOfeNotNew.Checked = !ofeCompany.New;
                tbOfeDescription.Text = ofeCompany.Description;
                try
                {
                    // RewritenFrom is stored as text holding an id. A value that does not parse
                    // leaves the previous selection.
                    cbRewritenFrom.SelectedValue = int.Parse(ofeCompany.RewritenFrom);
                }
                catch
                {
                }
                // The rewritten-from combo and its label are shown only when the record is marked
                // as not new.
                if (cbOfeNotNew.Checked)
                {
                    cbRewritenFrom.Visible = true;
                    lRewritenFrom.Visible = true;
                }
                else
                {
                    cbRewritenFrom.Visible = false;
                    lRewritenFrom.Visible = false;
                }
            }
        }

        /// <summary>
        /// Opens the credit editor with its values converted to text. It passes save and delete
        /// callbacks and uses this form as the dialog owner, then rebinds the credit list after the
        /// dialog closes.
        /// </summary>
        private void LoadCustomerCredit(int index)
        {
            credits = Credit.FindByCustomer(UserId);
            if (credits != null && credits.Length > 0 && index < credits.Length)
            {
                Logging.Debug("[customerdata] Loading credit");
                new NewCredit(credits[index].Name, credits[index].CreditValue.ToString(), credits[index].InterestValue.ToString(),
                    credits[index].Currency, credits[index].Description)
                {
                    SaveCustomerCredt = SaveCustomerCredt,
                    DeleteCredit = DeleteCustomerCredit,
                    StartPosition = FormStartPosition.CenterScreen
                }.ShowDialog(this);
                BindLvKredyty();
            }
        }

        /// <summary>
        /// Uses only the first type 1 record. With no record the fields and checkbox keep their
        /// current values, and the flag set earlier is not cleared.
        /// </summary>
        private void LoadCustomerInsuranceM()
        {
            Insurance[] tmp = Insurance.FindByType(UserId, 1);
            if (tmp != null && tmp.Length > 0)
            {
                filled[tabOther.Name] = true;
                insuranceM = tmp[0];
                chkInsuranceM.Checked = true;
                tbInsuranceMCollection.Text = insuranceM.CollectionValue.ToString();
                tbInsuranceMCompany.Text = insuranceM.Company;
                tbInsuranceMSum.Text = insuranceM.SumValue.ToString();
                // Shows the frequency by looking up the CollectionType for the stored frequency
                // value.
                cbInsuranceMFrequency.SelectedItem = CollectionType.Find(insuranceM.Frequency);
            }
        }

        /// <summary>
        /// Does nothing if index is past the end of insuranceK, or if the array is null or empty.
        /// LoadCustomerData sets insuranceK before calling this.
        /// </summary>
        private void LoadCustomerInsuranceK(int index)
        {
            if (insuranceK != null && insuranceK.Length > 0 && insuranceK.Length > index)
            {
                filled[tabOther.Name] = true;
                tbInsuranceKCollection.Text = insuranceK[index].CollectionValue.ToString();
                tbInsuranceKCompany.Text = insuranceK[index].Company;
                tbInsuranceKSum.Text = insuranceK[index].SumValue.ToString();
                cbInsuranceKFreq.SelectedItem = CollectionType.Find(insuranceK[index].Frequency);
                dtInsuranceKDate.Value = insuranceK[index].CreatedDate;
            }
        }

        /// <summary>
        /// Only the first stored record is shown; it marks the other tab filled just as the two
        /// insurance loaders do.
        /// </summary>
        private void LoadCustomerInsuranceOther()
        {
            InsuranceOther[] tmp = InsuranceOther.FindByCustomer(UserId);
            if (tmp != null && tmp.Length > 0)
            {
                insuranceOther = tmp[0];
                filled[tabOther.Name] = true;
                tbInsuranceOther.Text = insuranceOther.Description;
            }
        }
    }
}
