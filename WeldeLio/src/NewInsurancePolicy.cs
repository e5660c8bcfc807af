/*
 * Creates or edits one insurance policy for a customer in a dialog. The first constructor starts
 * an empty form through BindNew and LoadIke(null); the second stores the policy and runs Bind,
 * which calls BindNew and then fills every control from the policy through the Load helpers. Child
 * windows for the main contract, additional contracts, type and status hand their choices back
 * through the public Add methods. Those methods fill the fields mainContract, subcontractlist,
 * polType and polStat, and the loaders prefer these fields over the database. SaveCustomerPolicy
 * reads the controls and those fields into a Policy, rewrites its contracts, then creates or
 * updates the record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using WeldeLio.Data;
using WeldeLio.AppModules.Customer.Policies;
using SMcMaster;
using WeldeLio.Properties;

namespace WeldeLio
{
	public partial class NewInsurancePolicy:System.Windows.Forms.Form
	{

		#region Fields

		/// <summary>
		/// May be null or carry Id -1 until the customer exists in the database; SaveCustomerPolicy
		/// replaces it after asking customerData to save.
		/// </summary>
		public WeldeLio.Data.Customer customer;
		private System.Windows.Forms.ColumnHeader Rok;
		private System.Windows.Forms.ColumnHeader Skladka;
		private System.Windows.Forms.ColumnHeader WartoscSk;
		private System.Windows.Forms.ColumnHeader RodzajPl;
		private System.Windows.Forms.ColumnHeader Su;
		private System.Windows.Forms.ColumnHeader WartoscPol;
		private System.Windows.Forms.ColumnHeader WartoscWyk;
		/// <summary>
		/// Rows shown in lvYears; set to null when the lookup throws, which leaves the list empty.
		/// </summary>
		private PolicyYears[] policyYears=null;
		private WeldeLio.Data.Company[] companies;
		/// <summary>
		/// Additional contracts of the policy, filled either by AddContractList or from the
		/// database in LoadCustomerPolicyContract; saving recreates every "D" contract of the
		/// policy from this list.
		/// </summary>
		private List<Data.ContractDictionary> subcontractlist;
		private CustomerData customerData;
		/// <summary>
		/// Null on the new-policy form, so handlers that open child windows pass "-1" as the policy
		/// number.
		/// </summary>
		private Policy _policy;
		/// <summary>
		/// Set by the status window through AddStatus; when not null, LoadPolicyTypeAndStatus shows
		/// it instead of the status stored on the policy.
		/// </summary>
		private WeldeLio.Data.PolicyStatus polStat;
		/// <summary>
		/// Set by the type window through AddType; it takes precedence over the policy's stored
		/// type id in the same way as polStat.
		/// </summary>
		private WeldeLio.Data.PolicyType polType;
		/// <summary>
		/// Once not null, LoadCustomerPolicyContract no longer reads the main contract from the
		/// database. SaveCustomerPolicy creates it or saves it.
		/// </summary>
		private WeldeLio.Data.Contract mainContract;
		/// <summary>
		/// True only after the new-policy constructor; it decides whether saving starts from a
		/// fresh Policy or edits SelectedPolicy in place.
		/// </summary>
		private bool isNew;
		#endregion

		#region Delegates

		/// <summary>
		/// Signatures matching the public Add methods below; the child windows in this code assign
		/// their own delegate types to them.
		/// </summary>
		public delegate void AddContractListDelegate(List<Data.ContractDictionary> list);
		public delegate void AddMainContractDelegate(WeldeLio.Data.Contract contract);
		public delegate void AddStatusDelegate(WeldeLio.Data.PolicyStatus stat);
		public delegate void AddTypeDelegate(WeldeLio.Data.PolicyType type);
		#endregion

		#region Constructors
		/// <summary>
		/// Konstruktor dla nowej polisy
		/// </summary>
		/// <param name="user">Klient w którego ma być wprowadzona polisa</param>
		public NewInsurancePolicy(CustomerData cd,WeldeLio.Data.Customer user)
		{
			InitializeComponent ();
			// Must follow InitializeComponent, because it orders the controls that call creates.
			new TabOrderManager(this).SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
			customerData = cd;
			customer = user;
			isNew = true;
			// BindNew runs after customerData and customer are assigned; LoadIke(null) unchecks
			// the IKE box and hides its fields.
			BindNew ();
			LoadIke (null);
		}
		/// <summary>
		/// Konstruktor dla istniejacej polisy
		/// </summary>
		/// <param name="pl">polisa do pokazania</param>
		/// <param name="user">klient</param>
		public NewInsurancePolicy(Policy pl,CustomerData cd,WeldeLio.Data.Customer user)
		{
			InitializeComponent ();
			new TabOrderManager(this).SetTabOrder(TabOrderManager.TabScheme.AcrossFirst);
			customerData = cd;
			// Must be set before Bind, which reads SelectedPolicy throughout; isNew stays false,
			// so saving edits this object.
			SelectedPolicy = pl;
			customer = user;
			Bind ();
		}
		#endregion

		#region Properities

		/// <summary>
		/// Tytuł okna
		/// </summary>
		public string Title
		{
			set
			{

				this.Text = value;
			}
		}

		/// <summary>
		/// Właściwość - polisa
		/// </summary>
		public WeldeLio.Data.Policy SelectedPolicy
		{
			get{ return _policy; }
			set{ _policy = value; }
		}
		#endregion

		#region Methods

		/// <summary>
		/// Bind data for new policy
		/// </summary>
		private void BindNew()
		{
			// Loads the company and insurance lists and fills the insured combo with all
			// customers. Company controls are disabled until chkPolicyCompany is checked, and the
			// reminder-date panel is hidden.
			LoadCompanies ();
			LoadPolicyInsuranceComp ();
			cbPolicyUposazeni.Items.Clear ();
			cbPolicyInsured.DataSource = Customer.FindAll (true);
			cbPolicyInsured.ValueMember = "Id";
			cbPolicyInsured.DisplayMember = "ListValue";
			cbPolicyCompany.Enabled = false;
			btPolicyCompanyAdd.Enabled = false;
			btCompanyEdit.Enabled = false;
			panel1.Visible = false;
		}

		/// <summary>
		/// Bind data for policy edi
		/// </summary>
		private void Bind()
		{
			// BindNew comes first so the combos already have data sources when SelectedValue is
			// set later by LoadInsurance, LoadInsured and the company block.
			BindNew ();
			this.tbPolicyNumber.Text = SelectedPolicy.PolicyNumber;
			dtPolicyStart.Value = SelectedPolicy.StartDate;
			Nullables.NullableDateTime endPolicyDate = SelectedPolicy.EndDate;
			if(endPolicyDate.HasValue)
			{
				dtPolicyEnd.Value = SelectedPolicy.EndDate.Value;
			}
			// polType and polStat are still null here, so the type and status come from the ids
			// stored on the policy.
			LoadPolicyTypeAndStatus (SelectedPolicy);
			LoadIke (SelectedPolicy);
			LoadFunds (SelectedPolicy.PolicyNumber);
			LoadCustomerPolicyContract ();
			LoadInsurance ();
			this.tbPolicyNumber.Text = SelectedPolicy.PolicyNumber;
			dtPolicyStart.Value = SelectedPolicy.StartDate;
			tbPolicyDescription.Text = SelectedPolicy.Description;
			tbNumber.Text = SelectedPolicy.Number;
			// With no end date, the picker is disabled and hidden and a disabled text box shows in
			// its place; saving stores an end date only while dtPolicyEnd is enabled.
			if (SelectedPolicy.EndDate.HasValue)
			{
				dtPolicyEnd.Enabled = true;
				dtPolicyEnd.Visible = true;
				tbPolicyEndHide.Visible = false;
				dtPolicyEnd.Value = SelectedPolicy.EndDate.Value;
			}else
			{
				dtPolicyEnd.Enabled = false;
				tbPolicyEndHide.Visible = true;
				tbPolicyEndHide.Enabled = false;
				dtPolicyEnd.Visible = false;
			}
			// CompanyId -1 means no company. Checking the box fires
			// chkPolicyCompany_CheckedChanged, which enables the company combo before its value is
			// set.
			if (SelectedPolicy.CompanyId != -1)
			{
				WeldeLio.Data.Company c = WeldeLio.Data.Company.Find(SelectedPolicy.CompanyId);
				if (c != null)
				{
					chkPolicyCompany.Checked = true;
					cbPolicyCompany.ValueMember = "Id";
					cbPolicyCompany.SelectedValue = c.Id;
				}
			}
			LoadInsured ();
			LoadUposazeni ();
			LoadPolicyYears ();
			panel1.Visible = chkRemOff.Checked;
			// A RemindEnd in the year of DateTime.MaxValue marks reminders as not switched off,
			// matching what saving writes when chkRemOff is unchecked.
			if (SelectedPolicy.RemindEnd.Year.Equals (DateTime.MaxValue.Year))
			{
				chkRemOff.Checked = false;
				panel1.Visible = false;
			}
			else
			{
				// Checking fires chkRemOff_CheckedChanged, which shows the panel and sets today's
				// date; the next line then overwrites that date with the stored one, so the order
				// matters.
				chkRemOff.Checked = true;
				datePickerRemOff.Value = SelectedPolicy.RemindEnd;
			}
		}

		/// <summary>
		/// Wczytuje towarzystwa ubezpieczeniowe do wyboru towarzystwa na polisie
		/// </summary>
		private void LoadPolicyInsuranceComp ()
		{
			cbInsuranceComp.DataSource = InsuranceComp.FindAll ();
			cbInsuranceComp.DisplayMember = "InsuranceCompName";
			cbInsuranceComp.ValueMember = "Id";
		}

		/// <summary>
		/// Wczytanie rozbicia lat na polisie
		/// </summary>
		private void LoadPolicyYears ()
		{
			// Any exception from the lookup ends in an empty year list rather than an error.
			try
			{
				policyYears = PolicyYears.FindByPolicyNumber (SelectedPolicy.PolicyNumber);
			} catch (Exception e)
			{
				policyYears = null;
			}
			lvYears.Items.Clear ();
			if (policyYears != null)
			{
				for (int i = 0; i < policyYears.Length; i++)
				{
					PolicyYears py = policyYears[i];
					// The first column holds the year as text; lvYears_DoubleClick parses it back
					// with int.Parse.
					ListViewItem lvi = lvYears.Items.Insert (i, py.Year.ToString ());
					CollectionType ct = CollectionType.Find (policyYears[i].CollectionTypeId);
					if (ct != null)
					{
						lvi.SubItems.Add (new ListViewItem.ListViewSubItem (lvi, ct.Name));
					}
					lvi.SubItems.Add (new ListViewItem.ListViewSubItem (lvi, policyYears[i].Collection.ToString ()));
					PayType pt = PayType.Find (policyYears[i].PayTypeId);
					if (pt != null)
					{
						lvi.SubItems.Add (new ListViewItem.ListViewSubItem (lvi, pt.Name));
					}
					lvi.SubItems.Add (new ListViewItem.ListViewSubItem (lvi, policyYears[i].InsuranceHeight.ToString ()));
					lvi.SubItems.Add (new ListViewItem.ListViewSubItem (lvi, policyYears[i].PolicyValue.ToString ()));
					lvi.SubItems.Add (new ListViewItem.ListViewSubItem (lvi, policyYears[i].DrawingsValue.ToString ()));
				}
			}
		}

		/// <summary>
		/// Bind type and status of policy
		/// </summary>
		/// <param name="pol">policy</param>
		private void LoadPolicyTypeAndStatus (Policy pol)
		{
			// A type chosen in the type window wins. Otherwise pol.Type is looked up, and an id of
			// -1, a null policy or a missing record all give an empty text.
			if (polType != null)
			{
				tbPolicyType.Text = polType.Type;
			} else
			{
				if (pol != null && pol.Type != -1)
				{
					WeldeLio.Data.PolicyType ptype = WeldeLio.Data.PolicyType.Find(pol.Type);
					if (ptype != null)
					{
						tbPolicyType.Text = ptype.Type;
					}
					else
					{
						tbPolicyType.Text = "";
					}
				}
				else
				{
					tbPolicyType.Text = "";
				}
			}
			// Status follows the same rule as type: polStat first, then pol.Status, and empty when
			// -1 or not found.
			if (polStat != null)
			{
				tbPolicyStatus.Text = polStat.Status;
			}else
			{
				if (pol != null && pol.Status != -1)
				{
					WeldeLio.Data.PolicyStatus pstat = WeldeLio.Data.PolicyStatus.Find (pol.Status);
					if (pstat != null)
					{
						tbPolicyStatus.Text = pstat.Status;
					}
					else
					{
						tbPolicyStatus.Text = "";
					}
				}
				else
				{
					tbPolicyStatus.Text = "";
				}
			}
		}

		/// <summary>
		/// Ładowanie danych dotyczących indywidualnego konta emerytalnego
		/// </summary>
		private void LoadIke (Policy pol)
		{
			// IkeActive 1 marks an IKE policy; saving writes 1 or -1. Setting Checked fires
			// cbIkeActiv_CheckedChanged, which resets the date, amount and payment type, so the
			// stored values are assigned after it.
			if (pol!=null && pol.IkeActive == 1) {
				cbIkeActiv.Checked = true;
				LIkeDateStart.Visible = true;
				dpIkeStartDate.Value = pol.IkeStartDate;
				cbIkePaymentType.SelectedItem = pol.IkeCollectionType;
				tbIkePay.Text = pol.IkePaymentHeigth.ToString ();
				dpIkeStartDate.Visible = true;
				cbIkePaymentType.Visible = true;
				tbIkePay.Visible = true;
			} else
			{
				LIkeDateStart.Visible = false;
				dpIkeStartDate.Visible = false;
				cbIkePaymentType.Visible = false;
				tbIkePay.Visible = false;
				cbIkeActiv.Checked = false;
			}
		}

		/// <summary>
		/// Ładowanie danych dotyczących funduszy polisy
		/// </summary>
		/// <param name="policyNumber">Numer Polisy</param>
		private void LoadFunds (string policyNumber)
		{
			// DisplayMember is set before DataSource so the list shows ListValue from the first
			// binding.
			cbFunds.DisplayMember = "ListValue";
			cbFunds.DataSource = WeldeLio.Data.PolicyFunds.FindByPolicyNumber (policyNumber);
		}

		/// <summary>
		/// Ładowanie listy uposażonych dla obecnie wczytanej polisy
		/// </summary>
		private void LoadUposazeni ()
		{
			// Each beneficiary whose customer is found becomes the text "name (percent %)" with
			// two decimals; for example, 33.3 becomes "33.30 %". Beneficiaries with no matching
			// customer are skipped.
			cbPolicyUposazeni.Items.Clear ();
			Uposazeni[] uposazeniList=Uposazeni.FindByPolicyNumber(SelectedPolicy.PolicyNumber);
			if (uposazeniList != null && uposazeniList.Length>0) {
				Customer cu;
				foreach (Uposazeni uu in uposazeniList) {
					cu = Customer.Find (uu.CustomerId);
					if (cu != null) {
						cbPolicyUposazeni.Items.Add (String.Format ("{0} ({1:F2} %)", cu.ListValue, uu.Percent));
						cbPolicyUposazeni.SelectedIndex = 0;
					}
				}
			} else
			{
				cbPolicyUposazeni.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// Ładowanie ubezpieczonego na podstawie jednej z polis.
		/// </summary>
		private void LoadInsured ()
		{
			// InsuredId -1 means no insured person. The combo is then disabled and hidden, which
			// also makes saving store -1 again.
			if (SelectedPolicy != null && SelectedPolicy.InsuredId!=-1)
			{
				Customer ubezpieczony = Customer.Find (SelectedPolicy.InsuredId);
				if (ubezpieczony != null)
				{
					this.cbPolicyInsured.SelectedValue = ubezpieczony.Id;
				}
				this.tbInsuredHide.Visible = false;
				this.cbPolicyInsured.Visible = true;
			}
			else
			{
				this.cbPolicyInsured.Enabled = false;
				this.cbPolicyInsured.Visible = false;
				this.tbInsuredHide.Visible = true;
				this.tbInsuredHide.Enabled = false;
			}
		}

		/// <summary>
		/// Ładuje towarzystwo dla kreatora polisy
		/// </summary>
		private void LoadInsurance ()
		{
			{
				// Setting SelectedValue works because BindNew already gave the combo its data
				// source and ValueMember "Id".
				if (SelectedPolicy != null && SelectedPolicy.InsuranceCompId != -1)
				{
					InsuranceComp tow = InsuranceComp.Find (SelectedPolicy.InsuranceCompId);
					if (tow != null)
						cbInsuranceComp.SelectedValue = tow.Id;
				}
			}
		}

		/// <summary>
		/// Ładowanie umowy głównej oraz umów dodatkowych polisy
		/// </summary>
		private void LoadCustomerPolicyContract()
		{
			// Reads the database only when no main contract came from the contract window. The
			// first "G" entry of the policy fills the text box and mainContract.
			if (mainContract == null)
			{
				if (SelectedPolicy != null)
				{
					WeldeLio.Data.ContractList[] mainContracts = WeldeLio.Data.ContractList.FindByPolicyAndContractType (SelectedPolicy.PolicyNumber, "G");
					if (mainContracts.Length > 0)
					{
						tbPolicyContractMain.Text = mainContracts[0].ContractName;
						mainContract = WeldeLio.Data.Contract.Find (mainContracts[0].Id);
					}
				}else
				{
					tbPolicyContractMain.Text = "";
				}
			}
			// Rebuilds only when the list is null or empty. Each "D" entry adds its name followed
			// by ", ", so two contracts A and B give "A, B, ".
			if (subcontractlist == null || subcontractlist.Count == 0)
			{
				if (SelectedPolicy != null)
				{
					WeldeLio.Data.ContractList[] subContracts = WeldeLio.Data.ContractList.FindByPolicyAndContractType (SelectedPolicy.PolicyNumber, "D");
					string contractlist = "";
					foreach (WeldeLio.Data.ContractList subContract in subContracts)
					{
						contractlist += subContract.ContractName + ", ";
						if (subcontractlist == null)
						{
							subcontractlist = new List<Data.ContractDictionary> ();
						}
						subcontractlist.Add (Data.ContractDictionary.Find (subContract.ContractDictionaryId));
					}
					tbPolicyContractSub.Text = contractlist;
				}else
				{
					tbPolicyContractSub.Text = String.Empty;
				}
			}
		}

		/// <summary>
		/// Metoda do ladowania umowy głównej z poziomu innego okna do nowego
		/// </summary>
		/// <param name="contract"></param>
		public void AddMainContract(WeldeLio.Data.Contract contract)
		{
			// Called by the contract window through its delegate; the contract is created or saved
			// only when the policy is saved.
			this.mainContract = contract;
			tbPolicyContractMain.Text = mainContract.ContractName;
		}

		/// <summary>
		/// Metoda do ładowania typu z poziomu innego okna do nowego
		/// </summary>
		/// <param name="type"></param>
		public void AddType(WeldeLio.Data.PolicyType type)
		{
			// Only stores the type; btTypeEdit_Click refreshes the text box through
			// LoadPolicyTypeAndStatus after the window closes.
			this.polType = type;
		}

		/// <summary>
		/// Metoda do ladowania statusu z poziomu innego okna do nowego
		/// </summary>
		/// <param name="stat"></param>
		public void AddStatus(WeldeLio.Data.PolicyStatus stat)
		{
			this.polStat = stat;
		}

		/// <summary>
		/// Metoda ustawiająca listę umów dodatkowych na polisie.
		/// </summary>
		/// <param name="list"></param>
		public void AddContractList(List<Data.ContractDictionary> list)
		{
			// Replaces the list and builds the same comma-separated text as
			// LoadCustomerPolicyContract.
			if (subcontractlist != null)
			{
				subcontractlist.Clear();
			}
			subcontractlist = list;
			string subcontractString = string.Empty;
			foreach (Data.ContractDictionary contractDictionary in list)
			{
				subcontractString += contractDictionary.Name + ", ";
			}
			tbPolicyContractSub.Text = subcontractString;
		}
		#endregion

		#region EventHandlers GUI and Other EventHandlers

		/// <summary>
		/// Event Handler od przycisku służącego do zapisania polisy do bazy
		/// </summary>
		private void btPolicySave_Click(object sender, EventArgs e)
		{
			SaveCustomerPolicy ();
		}

		private void SaveCustomerPolicy()
		{
			// Checks run in order: a policy number, an insurance company, and a customer record. A
			// duplicate number is then checked before anything is written.
			bool saveClose=true;
			if (tbPolicyNumber.Text.Trim().Equals(""))
			{
				MessageBox.Show("Nie mozna zapisac polisy bez podania numeru polisy","",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				saveClose = false;
				return;
			}
			if (cbInsuranceComp.SelectedItem == null) {
				MessageBox.Show ("Nie można zapisać polisy bez wybranego towarzystwa ubezpieczeniowego");
				saveClose = false;
				return;
			}
			// A customer with Id -1 is not stored yet. On Yes, customerData saves it and the
			// customer is read back by UserId; if it is still missing, the save stops without a
			// message.
			if (customer == null || customer.Id == -1)
			{
				if (MessageBox.Show (Resources.CustomerDataSaveFirstConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					// Declining stops the save, and the dialog stays open.
					saveClose = false;
					return;
				} else
				{
					customerData.SaveCustomerData ();
					customer = Customer.Find (customerData.UserId);
					if (customer == null || customer.Id == -1)
					{
						return;
					}
				}
			}
			// A new form saves a fresh Policy; an edit form changes SelectedPolicy itself.
			Policy policyToSave = new Policy();
			if(!isNew)
			{
				policyToSave = SelectedPolicy;
			}
			// Passes both the typed number and the policy's current number; on false, nothing is
			// written and the duplicate warning at the end is shown.
			if (!Policy.PolicyExists (tbPolicyNumber.Text.Trim (), policyToSave.PolicyNumber) && tbPolicyNumber.Text.Trim () != "")
			{
				Logging.Debug ("[savecustomerpolicy] 1");
				// MainContractId stays -1 without a main contract. A contract with Id below 1 is
				// created, others are saved, and the policy receives the contract's dictionary id.
				policyToSave.MainContractId = -1;
				if (mainContract != null)
				{
					mainContract.PolicyName = this.tbPolicyNumber.Text;
					if (mainContract.Id< 1)
					{
						mainContract.Create ();
					}else
					{
						try
						{
							mainContract.Save ();
						} catch (Exception ex)
						{
							Logging.Error ("Save contract error ", ex);
						}
					}
					policyToSave.MainContractId = mainContract.ContractDictionaryId;
				}
				try
				{
					// Every "D" contract under the typed number is deleted and then recreated from
					// subcontractlist; a failed delete is logged and the save continues.
					WeldeLio.Data.Contract.DeleteByPolicyAndType (tbPolicyNumber.Text, 'D');
				}
				catch(Exception ex)
				{
					Logging.Error ("Error delete unused sub policy: ",ex);
				}
				WeldeLio.Data.Contract subContract = null;
				if (subcontractlist!=null && subcontractlist.Count > 0)
				{
					foreach (Data.ContractDictionary subDictionary in subcontractlist)
					{
						subContract = new WeldeLio.Data.Contract ();
						subContract.ContractDictionaryId = subDictionary.Id;
						subContract.PolicyName = tbPolicyNumber.Text;
						subContract.Save ();
					}
				}

				Logging.Debug ("[savecustomerpolicy] 2");
				// The insured person is stored only while the combo is enabled, so a hidden and
				// disabled combo saves -1.
				if (this.cbPolicyInsured.Enabled && cbPolicyInsured.SelectedItem != null)
				{
					policyToSave.InsuredId = (cbPolicyInsured.SelectedItem as Customer).Id; }
				else
				{
					policyToSave.InsuredId = -1;
				}
				policyToSave.StartDate = dtPolicyStart.Value;
				Logging.Debug ("[savecustomerpolicy] 3");
				if (dtPolicyEnd.Enabled)
				{
					policyToSave.EndDate = dtPolicyEnd.Value;
				}
				else
				{
					policyToSave.EndDate = Nullables.NullableDateTime.Default;
				}
				// The earlier check guarantees a selected insurance company here.
				policyToSave.InsuranceCompId = (cbInsuranceComp.SelectedItem as InsuranceComp).Id;
				policyToSave.Description = tbPolicyDescription.Text;
				policyToSave.Number = tbNumber.Text;
				policyToSave.CustomerId = customer.Id;
				// Type and status are resolved back from the displayed text; when no record
				// matches, the policy keeps its previous id.
				WeldeLio.Data.PolicyType ptype = WeldeLio.Data.PolicyType.FindByType(tbPolicyType.Text);
				if (ptype != null)
				{
					policyToSave.Type = ptype.Id;
				}
				WeldeLio.Data.PolicyStatus pstatus = WeldeLio.Data.PolicyStatus.FindByStatus(tbPolicyStatus.Text);
				if (pstatus != null)
				{
					policyToSave.Status = pstatus.Id;
				}
				Logging.Debug ("[savecustomerpolicy] 4");
				// IKE data is stored only when the box is checked and a payment type is chosen. An
				// amount that does not parse as float is saved as 0.
				if (this.cbIkeActiv.Checked && cbIkePaymentType.SelectedItem != null)
				{
					policyToSave.IkeActive = 1;
					policyToSave.IkeStartDate = dpIkeStartDate.Value;
					policyToSave.IkeCollectionType = (string)cbIkePaymentType.SelectedItem;
					float iPayment = 0.0f;
					float.TryParse (tbIkePay.Text, out iPayment);
					policyToSave.IkePaymentHeigth = iPayment;
				}
				else
				{
					policyToSave.IkeActive = -1;
				}
				if (chkPolicyCompany.Checked && cbPolicyCompany.SelectedItem != null)
				{
					policyToSave.CompanyId = (cbPolicyCompany.SelectedItem as WeldeLio.Data.Company).Id;
				}
				else
				{
					policyToSave.CompanyId = -1;
				}
				if (this.chkRemOff.Checked)
				{
					policyToSave.RemindEnd = datePickerRemOff.Value;
				}
				else
				{
					// DateTime.MaxValue is the marker Bind reads as reminders not switched off.
					policyToSave.RemindEnd = DateTime.MaxValue;
				}
				Logging.Debug ("[savecustomerpolicy] 5");
				this.customerData.Message ("Dane polisy zapisane");
				try
				{
					// When the number changed, a record is created under the new number and the
					// one under the old number is deleted; for example, editing A1 to A2 creates
					// A2 and removes A1. Contracts were already written under the new number
					// above.
					if (tbPolicyNumber.Text.Trim () != policyToSave.PolicyNumber)
					{
						string oldNumber = policyToSave.PolicyNumber;
						policyToSave.PolicyNumber = tbPolicyNumber.Text.Trim();
						policyToSave.Create();

						if (oldNumber != null)
						{
							Policy.Find (oldNumber).Delete ();
						}
					} else
					{
						policyToSave.Update ();
					}
				} catch (Exception ex)
				{
					MessageBox.Show (ex.Message);
				}
				this.customerData.Message ("Zapisano poprawnie polisę");
				if (saveClose)
				{
					this.Close ();
				}
			}else
			{
				if (tbPolicyNumber.Text.Trim () != "")
					MessageBox.Show ("Podany numer polisy juz istnieje", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Event Handler dla przycisku Dodaj dzieki któremu uaktywniona jest 
		/// możliwosć ustalenia daty końca terminu polisy.
		/// </summary>
		private void btPolicyAddEndDate_Click(object sender, EventArgs e)
		{
			// Toggles the optional end date; while disabled, the picker is swapped for a disabled
			// text box in the same spot.
			dtPolicyEnd.Enabled = !dtPolicyEnd.Enabled;
			if (!dtPolicyEnd.Enabled)
			{
				dtPolicyEnd.Visible = false;
				tbPolicyEndHide.Visible = true;
				tbPolicyEndHide.Enabled = false;
			} else
			{
				dtPolicyEnd.Visible = true;
				tbPolicyEndHide.Visible = false;
			}
		}

		/// <summary>
		/// Edycja towarzystw ubezpieczeniowych
		/// </summary>
		private void btInsuranceComp_Click(object sender, EventArgs e)
		{
			// Remembers the selected company id, reloads the list after the editing window closes,
			// then restores the selection.
			object chosen = cbInsuranceComp.SelectedValue;
			new CustomerPolicyInsuranceCompList ().ShowDialog ();
			LoadPolicyInsuranceComp ();
			if (chosen != null)
				cbInsuranceComp.SelectedValue = chosen;
		}

		/// <summary>
		/// EventHandler dotyczący zaznaczania lub nie pola Indywidualne Konto Emerytalne IKE,
		/// w momencie posiadania takiej polisy należy zaznaczyć IKE.
		/// </summary>
		private void cbIkeActiv_CheckedChanged(object sender, EventArgs e)
		{
			// Checking resets the IKE fields to an empty amount, today's date and the first
			// payment type, "regularna".
			if (this.cbIkeActiv.Checked)
			{
				this.cbIkePaymentType.Visible = true;
				this.tbIkePay.Visible = true;
				this.dpIkeStartDate.Visible = true;
				LIkeDateStart.Visible = true;
				this.tbIkePay.Text = "";
				dpIkeStartDate.Value = DateTime.Now;
				cbIkePaymentType.SelectedIndex = 0;
			}
			else
			{
				this.cbIkePaymentType.Visible = false;
				this.tbIkePay.Visible = false;
				this.dpIkeStartDate.Visible = false;
				LIkeDateStart.Visible = false;
			}
		}

		/// <summary>
		/// Czyszczenie okna polisy.
		/// </summary>
		private void ClearPolicy()
		{
			// Resets every input to empty or today's date and hides the insured combo behind its
			// disabled text box.
			this.tbPolicyNumber.Enabled = true;
			this.tbPolicyDescription.Text = "";
			tbPolicyNumber.Text = "";
			tbPolicyType.Text = "";
			tbPolicyStatus.Text = "";
			tbPolicyContractMain.Text = "";
			tbPolicyContractSub.Text = "";
			cbPolicyUposazeni.Items.Clear ();
			cbPolicyUposazeni.SelectedIndex = -1;
			chkPolicyCompany.Checked = false;
			dtPolicyStart.Value = DateTime.Now;
			dtPolicyEnd.Value = DateTime.Now;
			dtPolicyEnd.Enabled = false;
			cbPolicyInsured.SelectedIndex = -1;
			cbPolicyInsured.Visible = false;
			tbInsuredHide.Visible = true;
			tbInsuredHide.Enabled = false;
			btNewInsured.Enabled = true;
			cbFunds.DataSource = null;
			chkRemOff.Checked = false;
			datePickerRemOff.Value = DateTime.Today;
		}

		/// <summary>
		/// Otwiera okno edycji formularza umów głównych.
		/// </summary>
		private void btPolicyContractMain_Click(object sender, EventArgs e)
		{
			// The contract window is opened with 'G' and sends its choice back through
			// AddMainContract. When a main contract exists already, it is preloaded for editing.
			Contract contractWindow = new Contract('G');
			contractWindow.AddMainContract = new Contract.AddMainContractDelegate (AddMainContract);
			try
			{
				string policyNumber = "-1";
				if (SelectedPolicy != null)
				{
					policyNumber = SelectedPolicy.PolicyNumber;
				}
				contractWindow.PolicyNumber = policyNumber;
				if (mainContract != null)
				{
					contractWindow.ContractId = mainContract.Id;
					contractWindow.LoadContract (mainContract.ContractDictionaryId);
				}
			} catch (Exception ex)
			{
				Logging.Debug ("Error in binding main contract list: " + ex.Message);
			}
			contractWindow.ShowDialog ();
			// Because mainContract is usually set by now, this reload mostly refreshes the
			// additional contracts.
			LoadCustomerPolicyContract ();
		}

		/// <summary>
		/// Otwiera okno edycji umów dodadkowych.
		/// </summary>
		private void btPolicyContractSubEdit_Click(object sender, EventArgs e)
		{
			string policyNumber = "-1";
			if (SelectedPolicy != null)
			{
				policyNumber = SelectedPolicy.PolicyNumber;
			}
			// The additional-contracts window sends its list back through AddContractList before
			// the text is reloaded.
			ContractAdditionalEdit ca = new ContractAdditionalEdit(policyNumber);
			ca.AddContractList = new ContractAdditionalEdit.AddContractListDelegate (AddContractList);
			ca.ShowDialog();
			LoadCustomerPolicyContract ();
			this.customerData.Message ("Dane polisy zapisane");
		}

		/// <summary>
		/// Event Handler odpowiedzialny za możliwość wyboru oraz usunięcia firmy.
		/// </summary>
		private void chkPolicyCompany_CheckedChanged(object sender, EventArgs e)
		{
			// Company choice, adding and editing are all enabled only while the collective-policy
			// box is checked.
			cbPolicyCompany.Enabled = chkPolicyCompany.Checked;
			btPolicyCompanyAdd.Enabled = chkPolicyCompany.Checked;
			btCompanyEdit.Enabled = chkPolicyCompany.Checked;
		}

		/// <summary>
		/// Event Handler odpowiedzialny za wyświetlenie okna uposażonego.
		/// </summary>
		private void btPolicyUposazeni_Click(object sender, EventArgs e)
		{
			// Beneficiaries are stored per policy number, so a policy that was never saved cannot
			// have them.
			if (SelectedPolicy == null)
			{
				MessageBox.Show(Resources.SavePolicyFirst);
				return;
			}
			PolicyUposazeni uposWind = new PolicyUposazeni();
			uposWind.PolicyNumber = SelectedPolicy.PolicyNumber;
			uposWind.Prepare();
			uposWind.ShowDialog();
			LoadUposazeni();
			customerData.Message("Dane polisy zapisane");

		}

		/// <summary>
		/// Event Handler odpowiedzialny za usunięcie polisy.
		/// </summary>
		private void btPolicyDelete_Click(object sender, EventArgs e)
		{
			if (SelectedPolicy != null)
			{
				// After a confirmed delete the form is cleared and closed; nothing happens on a
				// new form, where SelectedPolicy is null.
				if (MessageBox.Show (Resources.PolicyDeleteConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
				{
					this.SelectedPolicy.Delete ();
					ClearPolicy ();
					customerData.Message ("Polisa została usunięta");
					// The dialog closes once the policy is gone.
					this.Close ();
				}

			}
		}

		/// <summary>
		/// Event Handler wywołujący okno 'Typ Polisy'.
		/// </summary>
		private void btTypeEdit_Click(object sender, EventArgs e)
		{
			// The type window is opened with 'T' and hands its choice back through AddType.
			// Afterwards, the type and status are redisplayed from the policy found under the
			// window's number.
			AppModules.Customer.Policies.PolicyType ptypewnd = new WeldeLio.AppModules.Customer.Policies.PolicyType('T');
			ptypewnd.AddType = new AppModules.Customer.Policies.PolicyType.AddTypeDelegate (AddType);
			string policyNum = "-1";
			if (SelectedPolicy != null)
			{
				policyNum = SelectedPolicy.PolicyNumber;
			}
			ptypewnd.PolicyNumber = policyNum;
			ptypewnd.ShowDialog ();
			LoadPolicyTypeAndStatus (Policy.FindByPolicyNumber(ptypewnd.PolicyNumber));
			customerData.Message("Dane polisy zapisane");
		}

		/// <summary>
		/// Event Handler - dodanie nowej firmy do polisy.
		/// </summary>
		private void btPolicyCompanyAdd_Click(object sender, EventArgs e)
		{
			// Passes -1 where btCompanyEdit_Click passes an existing company's id, then reloads
			// the list.
			Company comp = new Company (-1);
			comp.ShowDialog (this);
			LoadCompanies ();
		}

		/// <summary>
		/// Metoda wykorzystywana do umożliwienia wyświetlenia statusu polisy.
		/// </summary>
		private void btStatusEdit_Click(object sender, EventArgs e)
		{
			AppModules.Customer.Policies.PolicyStatus polstat = new AppModules.Customer.Policies.PolicyStatus('S');
			polstat.AddStatus = new AppModules.Customer.Policies.PolicyStatus.AddStatusDelegate (AddStatus);
			string policyNum = "-1";
			if (SelectedPolicy != null)
			{
				policyNum = SelectedPolicy.PolicyNumber;
			}
			polstat.PolicyNumber = policyNum;
			polstat.ShowDialog ();
			LoadPolicyTypeAndStatus (Policy.FindByPolicyNumber(polstat.PolicyNumber));
			customerData.Message("Dane polisy zapisane");
		}

		/// <summary>
		/// EventHandler przycisku od aktywacji wyboru ubezpieczonego dla polisy
		/// </summary>
		private void btEnableInsured_Click(object sender, EventArgs e)
		{
			// Toggles whether the insured person is chosen; while disabled, the combo is hidden
			// and saving stores -1.
			this.cbPolicyInsured.Enabled = !this.cbPolicyInsured.Enabled;
			if (this.cbPolicyInsured.Enabled)
			{
				this.tbInsuredHide.Visible = false;
				this.cbPolicyInsured.Visible = true;
			}
			else
			{
				this.tbInsuredHide.Visible = true;
				this.cbPolicyInsured.Visible = false;
				this.tbInsuredHide.Enabled = false;
			}
		}

		/// <summary>
		/// Wczytuje firmy do wyboru firmy na polisie
		/// </summary>
		private void LoadCompanies ()
		{
			// Keeps the array in companies and shows each entry's ListView member.
			companies = WeldeLio.Data.Company.FindAll ();
			cbPolicyCompany.DataSource = companies;
			cbPolicyCompany.DisplayMember = "ListView";
		}

		/// <summary>
		/// Edycja wybranej firmy
		/// </summary>
		private void btCompanyEdit_Click(object sender, EventArgs e)
		{
			if (cbPolicyCompany.SelectedIndex != -1)
			{
				// Runs only with a selection; reloads the list after the window closes.
				Company comp = new Company ((cbPolicyCompany.SelectedItem as WeldeLio.Data.Company).Id);
				comp.ShowDialog ();
				LoadCompanies ();
			}
		}

		/// <summary>
		/// Tworzenie nowego klienta
		/// </summary>
		private void btNewInsured_Click(object sender, EventArgs e)
		{
			// The new-customer window receives the insured combo itself.
			NewCustomer nc = new NewCustomer (cbPolicyInsured);
			nc.ShowDialog ();
		}

		/// <summary>
		/// Edycja funduszy polisy
		/// </summary>
		private void btEditFunds_Click(object sender, EventArgs e)
		{
			// Funds are stored per policy number, so this does nothing until a policy exists.
			if (SelectedPolicy != null)
			{
				AppModules.Customer.Policies.PolicyFunds pf = new WeldeLio.AppModules.Customer.Policies.PolicyFunds (SelectedPolicy.PolicyNumber);
				pf.ShowDialog ();
				LoadFunds (SelectedPolicy.PolicyNumber);
				customerData.Message("Dane polisy zapisane");
			}
		}

		/// <summary>
		/// Event informujący o tym co należy zrobić po wciśnięcei tytułowej textbox'y
		/// </summary>
		private void tbPolicyNumber_Click(object sender, EventArgs e)
		{
			MessageBox.Show ("Aby dodać nową polisę naciśnij przycisk 'Nowa polisa'.");
		}

		private void chkRemOff_CheckedChanged(object sender, EventArgs e)
		{
			// The reminder-off date panel follows the checkbox, and checking it starts the date at
			// today.
			panel1.Visible = chkRemOff.Checked;
			if (chkRemOff.Checked)
			{
				datePickerRemOff.Value = DateTime.Today;
			}
		}

		private void dtPolicyStart_Load(object sender, EventArgs e)
		{
			// 1900 is the date the designer gives the picker; on load it is replaced with the
			// current date and time.
			if(dtPolicyStart.Value.Year == 1900)
			{
				this.dtPolicyStart.Value = DateTime.Now;
			}
		}

		private void dtPolicyEnd_Load(object sender, EventArgs e)
		{
			// Same rule as the start date: the designer date of 1900 becomes now.
			if (dtPolicyEnd.Value.Year == 1900)
			{
				this.dtPolicyEnd.Value = DateTime.Now;
			}
		}

		/// <summary>
		/// Doubleclick do rozbicia roku polisy.
		/// </summary>
		private void lvYears_DoubleClick(object sender, EventArgs e)
		{
			if (lvYears.SelectedItems.Count > 0)
			{
				InsurancePolicyYearEdit ipye = new InsurancePolicyYearEdit ();
				// The year comes from the first column text that LoadPolicyYears wrote.
				ipye.SetPolicy (SelectedPolicy, int.Parse(lvYears.SelectedItems[0].Text));
				ipye.ShowDialog();
				LoadPolicyYears ();
			}
		}

		private void bAddYear_Click(object sender, EventArgs e)
		{
			InsurancePolicyYearEdit ipye = new InsurancePolicyYearEdit ();
			// A new year entry always starts at the current calendar year; the list is reloaded
			// after the window closes.
			ipye.SetPolicy (SelectedPolicy, DateTime.Now.Year);
			ipye.ShowDialog ();
			LoadPolicyYears ();
		}

		#endregion
	}
}
