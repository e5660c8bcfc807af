/*
 * Builds NHibernate criteria for filtering customers from a panel of text fields, check boxes,
 * day-month-year pickers and combo boxes that belongs to a CustomerList. Plain text fields become
 * case-insensitive LIKE conditions on customer properties. The policy, birthday, fund, credit,
 * OFE, other-insurance and contract filters instead load records, collect customer Ids in memory
 * and add one Id IN condition each. GetFilterCriterias returns all of these in one array, with
 * each condition kept separate. The Filter button sets filterEnabled and reloads the owning list,
 * while Hide clears the flag, reloads, and then resets the fields. The constructor runs
 * InitializeComponent first, then calls several change handlers directly so enabled and visible
 * states match the starting values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using WeldeLio.Data;
using NHibernate.Expression;
using System.Collections;

namespace WeldeLio
{
	/// <summary>
	/// Filter panel shown above a CustomerList. GetFilterCriterias turns the filled fields into
	/// NHibernate criteria on customer properties. Filters that depend on other records are first
	/// resolved to lists of customer Ids and added as Id IN conditions.
	/// </summary>
	public class CustomerListFilter : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// The owning list, set by the constructor. The Filter and Hide handlers call its
        /// LoadCustomers(-1), and Hide also changes its BSetFilter text and its panelFilter
        /// visibility, so it must be non-null before either button is clicked.
        /// </summary>
        private CustomerList customerList = null;
		/// <summary>
		/// Set by the Filter button and cleared by Hide. It is read and written through
		/// FilterEnabled.
		/// </summary>
		private bool filterEnabled = false;

		/// <summary>
		/// Released in Dispose only when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Possible.UI.Forms.Label label3;
		private Possible.UI.Forms.GroupBox groupBox1;
		private Possible.UI.Forms.CheckBox chDo;
		private Possible.UI.Forms.CheckBox chOd;
		private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel1;
		private Possible.UI.Forms.GroupBox Klient;
		private Possible.UI.Forms.Panel panel1;
		/// <summary>
		/// Read trimmed and with Ł replaced; an empty or whitespace-only value adds no condition.
		/// </summary>
		private Possible.UI.Forms.TextBox TBLastName;
		private Possible.UI.Forms.Label label2;
		private Possible.UI.Forms.TextBox TBFirstName;
		private Possible.UI.Forms.Label label1;
		/// <summary>
		/// Used only while a policy type is selected, and matched with Like against the
		/// PolicyNumber of that type's records.
		/// </summary>
		private Possible.UI.Forms.TextBox TBPolicyNumber;
		private Possible.UI.Forms.Label label5;
		/// <summary>
		/// Shown only while chOd is checked. Its Value becomes a lower bound on the start-date
		/// property of the selected policy type.
		/// </summary>
		private Possible.UI.Forms.DatePicker dataOd;
		/// <summary>
		/// Shown only while chDo is checked. Its Value becomes an upper bound on the end-date
		/// property of the selected policy type.
		/// </summary>
		private Possible.UI.Forms.DatePicker dataDo;
		/// <summary>
		/// Day, Month and Year are each -1 when unset. The parts that are set are joined into a
		/// text mask that is searched for in each policy's start date.
		/// </summary>
		private Possible.UI.Forms.DayMonthYear PolicyStartDMY;
		private Possible.UI.Forms.GroupBox groupBox3;
		private Possible.UI.Forms.GroupBox groupBox2;
		/// <summary>
		/// Each part set above -1 adds its own Id IN condition over customer birth dates, so the
		/// parts narrow the result together.
		/// </summary>
		private Possible.UI.Forms.DayMonthYear CustomerBirthdayDMY;
		private Possible.UI.Forms.Button btFilter;
		private Possible.UI.Forms.CheckBox cbInvestment;
		private Possible.UI.Forms.CheckBox cbOther;
		private Possible.UI.Forms.CheckBox cbCredit;
		private Possible.UI.Forms.CheckBox cbOFE;
		private Possible.UI.Forms.Button btHide;
		private Possible.UI.Forms.Button btClear;
		private Possible.UI.Forms.TextBox tbCity;
		private Possible.UI.Forms.Label label4;
		private Possible.UI.Forms.TextBox tbStreet;
        private Possible.UI.Forms.Label label6;
        private Possible.UI.Forms.Label label7;
        private Possible.UI.Forms.TextBox tbPesel;
        /// <summary>
        /// When checked, enables cbAdditionalContracts through SetContractsFilter and turns on the
        /// additional-contract condition in GetFilterCriterias.
        /// </summary>
        private System.Windows.Forms.CheckBox cbContractAddEnable;
        private Possible.UI.Forms.ComboBox cbAdditionalContracts;
        private Possible.UI.Forms.ComboBox cbContractMain;
        private System.Windows.Forms.CheckBox cbMainContract;
        private Possible.UI.Forms.GroupBox groupBox4;
        private Possible.UI.Forms.GroupBox groupBox5;
        private Possible.UI.Forms.CheckBox cbOFESelected;
        /// <summary>
        /// A drop-down list of fixed names. Its Text is compared exactly with the Name of each OFE
        /// record, so an entry spelled differently from the stored names matches nothing.
        /// </summary>
        private Possible.UI.Forms.ComboBox cbOFEList;
        private Possible.UI.Forms.TextBox tbJobTitle;
        private Possible.UI.Forms.Label label8;
        /// <summary>
        /// Filled by cbPolicyTypeBind with an empty entry and three type names. Its selected text
        /// drives the switch statements in the lookup helpers and in GetFilterCriterias.
        /// </summary>
        private Possible.UI.Forms.ComboBox cbPolicyType;
        private Possible.UI.Forms.Label label9;

		public CustomerListFilter(CustomerList customerList)
		{
            // Stored before anything else because the button handlers rely on it; the constructor
            // itself does not call into the list.
            this.customerList = customerList;
			// The controls must exist before any of the calls below touch them.
			InitializeComponent();
            // Selecting the empty first entry raises SelectedIndexChanged, which
            // InitializeComponent has already wired, so the policy fields start disabled.
            cbPolicyTypeBind();
			// The handlers are called directly so the enabled and visible states match the initial
			// unchecked boxes. They ignore sender and event args, so null is accepted.
			this.chOd_CheckedChanged(null, null);
			// Same as the call above, for the To picker.
			this.cDo_CheckedChanged(null, null);
            // cbContractAddEnable starts unchecked, so this leaves the additional-contract list
            // disabled.
            SetContractsFilter();
            LoadAdditionalContracts();
            // Disables cbContractMain before the next call binds its data.
            cbMainContract_CheckedChanged(this, EventArgs.Empty);
            LoadMainContracts();
            // Disables cbOFEList. Because cbOFESelected starts unchecked, the handler does not
            // touch cbOFE here.
            cbOFESelected_CheckedChanged(this, EventArgs.Empty);
		}

        /// <summary>
        /// Binds the additional-contract list whose SelectedValue the cbContractAddEnable filter
        /// reads.
        /// </summary>
        private void LoadAdditionalContracts()
        {
            // Set before DataSource here, while LoadMainContracts sets it afterwards; in both
            // lists SelectedValue ends up holding the Id property.
            cbAdditionalContracts.ValueMember = "Id";
            // 'D' pairs with the "D" contract type searched for when this list's filter is on. Id
            // becomes SelectedValue, which GetFilterCriterias unboxes as int.
            cbAdditionalContracts.DataSource = Data.ContractDictionary.FindAllByType('D');
            cbAdditionalContracts.DisplayMember = "Name";
        }

        /// <summary>
        /// Binds the main-contract list whose SelectedValue the cbMainContract filter reads.
        /// </summary>
        private void LoadMainContracts()
        {
            // 'G' pairs with the "G" contract type used by the main-contract filter.
            cbContractMain.DataSource = Data.ContractDictionary.FindAllByType('G');
            cbContractMain.ValueMember = "Id";
            cbContractMain.DisplayMember = "Name";
        }

        /// <summary>
        /// Keeps cbAdditionalContracts enabled exactly while cbContractAddEnable is checked. Called
        /// by the constructor and by that box's CheckedChanged handler, including when CleanFields
        /// unchecks it.
        /// </summary>
        private void SetContractsFilter()
        {
            if (cbContractAddEnable.Checked)
            {
                this.cbAdditionalContracts.Enabled = true;
            }
            else
            {
                this.cbAdditionalContracts.Enabled = false;
            }
        }

        /// <summary>
        /// Setting this only changes the flag; it neither reloads the owning list nor changes any
        /// control.
        /// </summary>
        public bool FilterEnabled
        {
            get { return filterEnabled; }
            set { filterEnabled = value; }
        }

		/// <summary>
		/// Hiding the picker keeps its Value. GetFilterCriterias reads chOd.Checked, not the
		/// picker's visibility.
		/// </summary>
		private void chOd_CheckedChanged(object sender, EventArgs e)
		{
			if(this.chOd.Checked)
			{
				this.dataOd.Visible = true;
			}
			else
			{
				this.dataOd.Visible = false;
			}
		}

		/// <summary>
		/// Has no body. It is wired to chOd.ControlAdded in InitializeComponent, so removing it
		/// also means removing that wiring.
		/// </summary>
		private void chOd_ControlAdded(object sender, System.Windows.Forms.ControlEventArgs e)
		{

		}

		/// <summary>
		/// Wired to chDo.CheckedChanged. It follows the same rule as the From picker: only
		/// visibility changes, and the filter reads chDo.Checked.
		/// </summary>
		private void cDo_CheckedChanged(object sender, EventArgs e)
		{
			if(this.chDo.Checked)
			{
				this.dataDo.Visible = true;
			}
			else
			{
				this.dataDo.Visible = false;
			}
		}

		/// <summary>
		/// Has no body. It is wired to this control's Load event in InitializeComponent.
		/// </summary>
		private void CustomerListFilter_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Has no body. It is wired to the Klient group's Enter event.
		/// </summary>
		private void Klient_Enter(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// '_' is the single-character wildcard of SQL LIKE, so the position of Ł or ł matches
		/// whatever character is stored there, in either case. For example "Łukasz" becomes
		/// "_ukasz".
		/// </summary>
		public string FiltrLLetter(string text)
		{
			// Only these two letters are replaced. Other Polish letters pass through as typed, so
			// "Żak" is searched for exactly as "Żak", still case-insensitively.
			return text.Replace('Ł','_').Replace('ł','_');
		}


        /// <summary>
        /// Returns the CustomerId of the policy with the trimmed number from the store for the
        /// given type, or null for a type outside the three listed.
        /// </summary>
        private Object ByPolicyNumber(string number, string policyType)
        {
            Object customer = null;
            // The case labels must match the cbPolicyType entries character for character,
            // including the Polish letters; any other text falls to the default branch.
            switch (policyType)
            {
                case "Życie":
                    customer = Policy.FindByPolicyNumber(number.Trim()).CustomerId;
                    break;
                case "Komunikacja":
                    customer = DrivingInsurance.FindByPolicyNumber(number.Trim()).CustomerId;
                    break;
                case "Majątek":
                    customer = FortuneInsurance.FindByNumber(number.Trim()).CustomerId;
                    break;
                default:
                    customer = null;
                    break;
            }         
            return customer;
        }

        /*naciąga polisy spełniające kyterium*/
        private Object[] ByPolicyCirteria(string policyType, ICriterion[] criterias)
        {
            // Collects the CustomerId of every policy of the given type that matches the criteria.
            // An unknown type gives an empty array, and a customer with several matching policies
            // appears several times.
            System.Collections.Generic.List<Object> fortuneInsGood = new System.Collections.Generic.List<object>();
            int y = 0;

            // The three cases differ only in which record class is queried. The criteria passed in
            // must name properties of that same class, which GetFilterCriterias ensures by
            // choosing the date property pair from the same selected text.
            switch (policyType)
            {
                case "Życie":
                    foreach (Policy fin in Policy.FindAllByCriterions(criterias))
                    {
                        fortuneInsGood.Add(fin.CustomerId);
                        y++;
                    }
                    break;
                case "Komunikacja":
                    foreach (DrivingInsurance fin in DrivingInsurance.FindAllByCriterions(criterias))
                    {
                        fortuneInsGood.Add(fin.CustomerId);
                        y++;
                    }
                    break;
                case "Majątek":
                    foreach (FortuneInsurance fin in FortuneInsurance.FindAllByCriterions(criterias))
                    {
                        fortuneInsGood.Add(fin.CustomerId);
                        y++;
                    }
                    break;
                default:
                    break;
            }

            return fortuneInsGood.ToArray();
        }

        /// <summary>
        /// Loads every policy of the type and matches its start date in memory as "yyyy-MM-dd" text
        /// containing the mask. For example, mask "2005-03-" matches 2005-03-14, and mask "03-14"
        /// matches 14 March of any year.
        /// </summary>
        private Object[] ByPolicyByDateMask(string policyType, string mask)
        {
            System.Collections.Generic.List<Object> ret = new System.Collections.Generic.List<object>();
            int y = 0;

            // The Ids come back in the order FindAll yields the records, and duplicates are kept.
            // The life and property cases format their start dates directly, while only the
            // driving case checks for a missing date.
            switch (policyType)
            {
                case "Życie":
                    foreach (Policy pol in Policy.FindAll())
                    {
                        if (pol.StartDate.ToString("yyyy-MM-dd").Contains(mask))
                        {
                            ret.Add(pol.CustomerId);
                            y++;
                        }
                    }
                    break;
                case "Komunikacja":
                    foreach (DrivingInsurance pol in DrivingInsurance.FindAll())
                    {
                        // Driving policies without a start date never match the mask.
                        if (pol.PolicyStartDate != null)
                        {
                            if (((DateTime)pol.PolicyStartDate).ToString("yyyy-MM-dd").Contains(mask))
                            {
                                ret.Add(pol.CustomerId);
                                y++;
                            }
                        }
                    }
                    break;
                case "Majątek":
                    foreach (FortuneInsurance pol in FortuneInsurance.FindAll())
                    {
                        if (pol.StartFrom.ToString("yyyy-MM-dd").Contains(mask))
                        {
                            ret.Add(pol.CustomerId);
                            y++;
                        }
                    }
                    break;
                default:
                    break;
            }

            return ret.ToArray();
        }
        
        private void cbPolicyTypeBind()
        {
            // The empty entry means no policy filter. Its handler disables all policy fields.
            cbPolicyType.Items.Add("");
            cbPolicyType.Items.Add("Życie");
            cbPolicyType.Items.Add("Komunikacja");
            cbPolicyType.Items.Add("Majątek");
            // From here on a selection exists. GetFilterCriterias and the change handler call
            // SelectedItem.ToString() without a null check, and the DropDownList style keeps the
            // user from clearing the selection.
            cbPolicyType.SelectedItem = cbPolicyType.Items[0];
        }

		/// <summary>
		/// Returns null when no field is filled, and also when any step throws, so callers see a
		/// failure as "no filter". Each condition narrows the customers on its own; none is
		/// combined with OR here.
		/// </summary>
		public ICriterion[] GetFilterCriterias()
		{
            try
            {
                // Conditions are collected in the order the fields are read below, and the
                // returned array keeps that order.
                List<ICriterion> allCriterias = new List<ICriterion>();

                if (TBFirstName.Text.Trim().Length > 0)
                {
                    // No % is added, so the text must match the whole value unless the user types
                    // wildcards. The same holds for last name and occupation.
                    allCriterias.Add(NHibernate.Expression.Expression.InsensitiveLike("FirstName", FiltrLLetter(TBFirstName.Text.Trim())));
                }

                if (TBLastName.Text.Trim().Length > 0)
                {
                    allCriterias.Add(NHibernate.Expression.Expression.InsensitiveLike("LastName", FiltrLLetter(TBLastName.Text.Trim())));
                }

                if (tbJobTitle.Text.Trim().Length > 0)
                {
                    allCriterias.Add(NHibernate.Expression.Expression.InsensitiveLike("Occupation", FiltrLLetter(tbJobTitle.Text.Trim())));
                }

                if (tbCity.Text.Trim().Length > 0)
                {
                    // Wrapped in % so the city may appear anywhere in the stored value. The street
                    // uses the same rule.
                    allCriterias.Add(NHibernate.Expression.Expression.InsensitiveLike("City", "%" + FiltrLLetter(tbCity.Text.Trim()) + "%"));
                }

                if (tbPesel.Text.Trim().Length > 0)
                {
                    // Pesel is matched without the Ł replacement and without added wildcards.
                    allCriterias.Add(NHibernate.Expression.Expression.InsensitiveLike("Pesel", tbPesel.Text.Trim()));
                }

                if (tbStreet.Text.Trim().Length > 0)
                {
                    allCriterias.Add(NHibernate.Expression.Expression.InsensitiveLike("Street", "%" + FiltrLLetter(tbStreet.Text.Trim()) + "%"));
                }


                // The policy number, the dates and the start-date parts are used only while a
                // policy type is selected.
                if (cbPolicyType.SelectedItem.ToString() != "")
                {
                    // Holds the conditions for the policy records themselves. They are applied to
                    // the selected policy class and only reach customers through the Id list built
                    // below.
                    List<ICriterion> cri = new List<ICriterion>();
                    string dataOdStr = "";
                    string dataDoStr = "";
                    switch (cbPolicyType.SelectedItem.ToString())
                    {
                        case "Życie":
                            // Each policy type stores its validity dates under different property
                            // names. The From and To filters below use the pair chosen here.
                            dataOdStr = "StartDate";
                            dataDoStr = "EndDate";
                            break;
                        case "Komunikacja":
                            dataOdStr = "PolicyStartDate";
                            dataDoStr = "PolicyEndDate";
                            break;
                        case "Majątek":
                        // Any text other than the two types above, including "Majątek", uses the
                        // property-insurance date names.
                        default:
                            dataOdStr = "StartFrom";
                            dataDoStr = "EndOn";
                            break;
                    }


                    if (TBPolicyNumber.Text.Trim().Length > 0)
                    {
                        // No wildcards are added, so this is an exact match unless the user types
                        // % or _.
                        cri.Add(Expression.Like("PolicyNumber", TBPolicyNumber.Text.Trim()));
                    }
                    if (chOd.Checked)
                    {
                        // From compares against the start date and To against the end date. With
                        // both set, only policies lying wholly inside the range match.
                        cri.Add(Expression.Ge(dataOdStr, dataOd.Value));
                    }
                    if (chDo.Checked)
                    {
                        cri.Add(Expression.Le(dataDoStr, dataDo.Value));
                    }

                    // Policy conditions cannot be applied to customers directly, so matching
                    // policies are turned into customer Ids first.
                    Object[] fortCri = ByPolicyCirteria(cbPolicyType.SelectedItem.ToString(), cri.ToArray()); 
                    if (fortCri != null)
                    {
                        allCriterias.Add(NHibernate.Expression.Expression.In("Id", fortCri));
                    }

                    // Parts are prepended from day to year so the mask reads like the "yyyy-MM-dd"
                    // text it is matched against. Example: Year 2005, Month 3, Day 14 gives "14",
                    // then "03-14", then "2005-03-14". With no part set, every policy of the type
                    // that has a start date matches.
                    string mask = "";
                    if (PolicyStartDMY.Day > -1) mask = PolicyStartDMY.Day.ToString("00");
                    if (PolicyStartDMY.Month > -1) mask = PolicyStartDMY.Month.ToString("00") + "-" + mask;
                    if (PolicyStartDMY.Year > -1) mask = PolicyStartDMY.Year.ToString() + "-" + mask;

                    // This is a second, independent Id condition next to the one built from the
                    // number and the dates.
                    fortCri = ByPolicyByDateMask(cbPolicyType.SelectedItem.ToString(), mask);
                    if (fortCri != null)
                    {
                        allCriterias.Add(NHibernate.Expression.Expression.In("Id", fortCri));
                    }
                }
         
                
                // -1 marks an unset part, as set by the designer and by CleanFields. Day, month
                // and year each scan all customers separately and add their own condition.
                if (CustomerBirthdayDMY.Day > -1)
                {
                    Customer[] customers = Customer.FindAll(false);
                    if (customers.Length > 0)
                    {
                        System.Collections.ArrayList customerGoodByDay = new System.Collections.ArrayList();
                        foreach (Customer cust in customers)
                        {
                            // Once any birthday part is set, customers without a birth date never
                            // match.
                            if (cust.BirthDate != null)
                            {
                                if (((DateTime)cust.BirthDate).Day == CustomerBirthdayDMY.Day)
                                {
                                    customerGoodByDay.Add(cust.Id);
                                }
                            }
                        }

                        // Worked example: Day 14 alone keeps customers born on the 14th of any
                        // month and year. Setting Month 3 as well adds a second list, and together
                        // the two leave only those born on 14 March.
                        allCriterias.Add(NHibernate.Expression.Expression.In("Id", customerGoodByDay));
                    }
                    else
                    {
                        // With no customers at all, the condition holds only the Id -1.
                        allCriterias.Add(NHibernate.Expression.Expression.In("Id", new Object[1] { -1 }));
                    }
                }
                if (CustomerBirthdayDMY.Month > -1)
                {
                    Customer[] customers = Customer.FindAll(false);
                    if (customers.Length > 0)
                    {
                        System.Collections.ArrayList customerGood = new System.Collections.ArrayList();
                        foreach (Customer cust in customers)
                        {
                            if (cust.BirthDate != null)
                            {
                                // The month is compared as a number from 1 to 12, as the picker
                                // supplies it, not as padded text.
                                if (((DateTime)cust.BirthDate).Month == CustomerBirthdayDMY.Month)
                                {
                                    customerGood.Add(cust.Id);
                                }
                            }
                        }


                        allCriterias.Add(NHibernate.Expression.Expression.In("Id", customerGood));
                    }
                    else
                    {
                        allCriterias.Add(NHibernate.Expression.Expression.In("Id", new Object[1] { -1 }));
                    }
                }
                if (CustomerBirthdayDMY.Year > -1)
                {
                    Customer[] customers = Customer.FindAll(false);
                    if (customers.Length > 0)
                    {
                        System.Collections.ArrayList customerGood = new System.Collections.ArrayList();
                        foreach (Customer cust in customers)
                        {
                            if (cust.BirthDate != null)
                            {
                                // For example, Year 1980 keeps everyone born in 1980, whatever the
                                // day and month.
                                if (((DateTime)cust.BirthDate).Year == CustomerBirthdayDMY.Year)
                                {
                                    customerGood.Add(cust.Id);
                                }
                            }
                        }

                        allCriterias.Add(NHibernate.Expression.Expression.In("Id", customerGood));
                    }
                    else
                    {
                        allCriterias.Add(NHibernate.Expression.Expression.In("Id", new Object[1] { -1 }));
                    }
                }



                if (cbInvestment.Checked)
                {
                    // Runs one fund lookup per customer, so the cost grows with the number of
                    // customers. The credit, OFE and other-insurance filters below do the same.
                    Customer[] customers = Customer.FindAll(false);
                    System.Collections.ArrayList customerGood = new System.Collections.ArrayList();
                    foreach (Customer cust in customers)
                    {
                        // A customer passes with one or more funds. A null result here would
                        // throw, and the catch would then return null for the whole filter.
                        if (InvestmentFund.FindByCustomer(cust.Id).Length > 0)
                        {
                            customerGood.Add(cust.Id);
                        }
                    }
                    // The Id list is copied into an object array to build the IN condition.
                    object[] intCus = new object[customerGood.Count];
                    for (int i = 0; i < customerGood.Count; i++)
                    {
                        intCus[i] = customerGood[i];
                    }

                    allCriterias.Add(NHibernate.Expression.Expression.In("Id", intCus));
                }

                if (this.cbContractAddEnable.Checked)
                {
                    // The cast needs a selected item whose Id is an int. With an empty list
                    // SelectedValue is null, the unboxing throws, and the catch returns null for
                    // the whole filter.
                    int which_contract = (int)cbAdditionalContracts.SelectedValue;

                    System.Collections.ArrayList customerGood = new System.Collections.ArrayList();
                    // Every life policy is scanned. The break adds a customer at most once per
                    // policy, but a customer with several matching policies appears more than
                    // once.
                    foreach (Policy pol in Policy.FindAll())
                    {
                        // Contract rows are looked up by the policy's number, with one query per
                        // life policy, so the cost grows with the number of policies.
                        ContractList[] cons = ContractList.FindByPolicyAndContractType(pol.PolicyNumber, "D");

                        foreach (ContractList con in cons)
                        {

                            // Compares the row's dictionary Id with the Id selected in the list,
                            // so the list's ValueMember must stay "Id" for the two to match.
                            if (con.ContractDictionaryId == which_contract)
                            {
                                customerGood.Add(pol.CustomerId);
                                break;
                            }
                        }
                    }

                    object[] intCus = new object[customerGood.Count];
                    for (int i = 0; i < customerGood.Count; i++)
                    {
                        intCus[i] = customerGood[i];
                    }

                    allCriterias.Add(NHibernate.Expression.Expression.In("Id", intCus));
                }

                // Runs the same scan as the additional-contract filter, but against rows of type
                // "G" and the Id selected in cbContractMain.
                if (this.cbMainContract.Checked)
                {
                    // Same unboxing rule as for the additional list. With nothing selected, the
                    // cast throws and the whole filter becomes null.
                    int which_contract = (int)cbContractMain.SelectedValue;

                    System.Collections.ArrayList customerGood = new System.Collections.ArrayList();
                    foreach (Policy pol in Policy.FindAll())
                    {
                        // "G" selects main contracts, matching the list loaded with 'G'.
                        ContractList[] cons = ContractList.FindByPolicyAndContractType(pol.PolicyNumber, "G");

                        foreach (ContractList con in cons)
                        {

                            if (con.ContractDictionaryId == which_contract)
                            {
                                customerGood.Add(pol.CustomerId);
                                break;
                            }
                        }
                    }

                    object[] intCus = new object[customerGood.Count];
                    for (int i = 0; i < customerGood.Count; i++)
                    {
                        intCus[i] = customerGood[i];
                    }

                    allCriterias.Add(NHibernate.Expression.Expression.In("Id", intCus));
                }

                if (cbOFE.Checked)
                {
                    Customer[] customers = Customer.FindAll(false);
                    System.Collections.ArrayList customerGood = new System.Collections.ArrayList();
                    foreach (Customer cust in customers)
                    {
                        // A customer counts here if any OFE record is found for them.
                        if (OfeCompany.FindByCustomer(cust.Id) != null)
                        {
                            customerGood.Add(cust.Id);
                        }
                    }
                    object[] intCus = new object[customerGood.Count];
                    for (int i = 0; i < customerGood.Count; i++)
                    {
                        intCus[i] = customerGood[i];
                    }
                    allCriterias.Add(NHibernate.Expression.Expression.In("Id", intCus));
                }

                // Scans OFE records rather than customers. A customer with several records of the
                // chosen name appears once per record.
                if (cbOFESelected.Checked)
                {
                    Customer[] customers = Customer.FindAll(false);
                    System.Collections.ArrayList customerGood = new System.Collections.ArrayList();
                    // Every OFE record is loaded and compared in memory, not filtered in the
                    // query.
                    foreach (OfeCompany ofe in OfeCompany.FindAll())
                    {
                        // Matches on the exact name shown in the list, compared with the name
                        // stored on each OFE record.
                        if (ofe.Name == cbOFEList.Text)
                        {
                            customerGood.Add(ofe.CustomerId);
                        }
                    }
                    object[] intCus = new object[customerGood.Count];
                    for (int i = 0; i < customerGood.Count; i++)
                    {
                        intCus[i] = customerGood[i];
                    }
                    allCriterias.Add(NHibernate.Expression.Expression.In("Id", intCus));
                }

                if (cbCredit.Checked)
                {
                    Customer[] customers = Customer.FindAll(false);
                    System.Collections.ArrayList customerGood = new System.Collections.ArrayList();
                    foreach (Customer cust in customers)
                    {
                        // A customer passes with at least one credit record. The null rule for the
                        // fund lookup applies here too.
                        if (Credit.FindByCustomer(cust.Id).Length > 0)
                        {
                            customerGood.Add(cust.Id);
                        }
                    }
                    object[] intCus = new object[customerGood.Count];
                    for (int i = 0; i < customerGood.Count; i++)
                    {
                        intCus[i] = customerGood[i];
                    }
                    allCriterias.Add(NHibernate.Expression.Expression.In("Id", intCus));
                }

                if (cbOther.Checked)
                {
                    Customer[] customers = Customer.FindAll(false);
                    System.Collections.ArrayList customerGood = new System.Collections.ArrayList();
                    foreach (Customer cust in customers)
                    {
                        // Either kind of other insurance is enough for the customer to pass.
                        if (Insurance.FindByCustomer(cust.Id).Length > 0 || InsuranceOther.FindByCustomer(cust.Id).Length > 0)
                        {
                            customerGood.Add(cust.Id);
                        }
                    }
                    object[] intCus = new object[customerGood.Count];
                    for (int i = 0; i < customerGood.Count; i++)
                    {
                        intCus[i] = customerGood[i];
                    }
                    allCriterias.Add(NHibernate.Expression.Expression.In("Id", intCus));
                }


                // Null rather than an empty array when no field is filled.
                if (allCriterias.Count == 0)
                {
                    return null;
                }

                // The array keeps the order in which the conditions were added: the text fields
                // first, then the policy, birthday and record-based Id lists.
                ICriterion[] ret = new ICriterion[allCriterias.Count];
                for (int i = 0; i < allCriterias.Count; i++)
                {
                    ret[i] = allCriterias[i];
                }
                return ret;
            }
            catch (Exception ex)
            {
                // Any failure is logged and treated the same as an empty filter.
                Logging.Error("[CustomerListFilter]", ex);
                // Null here cannot be told apart from an empty filter by the return value alone;
                // only the log shows the failure.
                return null;
            }
        }

		/// <summary>
		/// Has no body. It is wired to TBLastName.TextChanged, so typing starts no search until
		/// Filter is clicked.
		/// </summary>
		private void TBNazwisko_TextChanged(object sender, EventArgs e)
		{

		}

		private void label5_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Has no body. It is wired to TBFirstName.Validated.
		/// </summary>
		private void TBFirstName_Validated(object sender, EventArgs e)
		{

		}

		private void dayMonthYear1_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Applies the current fields by reloading the owning list. It neither hides the panel nor
		/// clears any field, so Filter can be clicked again after edits.
		/// </summary>
		private void btFilter_Click(object sender, EventArgs e)
		{
			// The flag is set before the reload, so the reload runs with the filter marked as on.
			filterEnabled=true;
            customerList.LoadCustomers(-1);
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{

		}

		private void btHide_Click(object sender, EventArgs e)
		{
			// Hides this panel and relabels the owning list's toggle button so that it offers to
			// show the filter again.
			this.Visible=false;
            customerList.BSetFilter.Text = "Pokaż filtr";
			// The flag is cleared before the reload, so the list reloads with the filter marked as
			// off. The fields are cleared afterwards.
			filterEnabled=false;
			customerList.LoadCustomers(-1);
            // Shows the owning list's panelFilter only after the reload has run.
            customerList.panelFilter.Visible = true;
            CleanFields();
		}

        private void CleanFields()
        {
            // Unchecking raises the CheckedChanged handlers, which hide the date pickers and
            // disable the contract and OFE lists. The policy type, the picker dates and the list
            // selections are kept.
            chOd.Checked = false;
            chDo.Checked = false;
            tbJobTitle.Text = "";
            // Unchecking raises the handler that calls SetContractsFilter, which disables
            // cbAdditionalContracts.
            cbContractAddEnable.Checked = false;
            TBFirstName.Text = "";
            TBLastName.Text = "";
            TBPolicyNumber.Text = "";
            tbStreet.Text = "";
            tbCity.Text = "";
            tbPesel.Text = "";
            // Puts all three policy start-date parts back to the unset marker, so the start-date
            // mask is empty again.
            PolicyStartDMY.Day = -1;
            PolicyStartDMY.Month = -1;
            PolicyStartDMY.Year = -1;
            CustomerBirthdayDMY.Day = -1;
            CustomerBirthdayDMY.Month = -1;
            CustomerBirthdayDMY.Year = -1;
            cbCredit.Checked = false;
            cbInvestment.Checked = false;
            cbOFE.Checked = false;
            cbOther.Checked = false;
            cbOFESelected.Checked = false;
            cbMainContract.Checked = false;
        }


		/// <summary>
		/// Resets the fields without reloading the list or changing filterEnabled, so the rows
		/// shown stay until Filter is clicked again.
		/// </summary>
		private void btClear_Click(object sender, EventArgs e)
		{
			CleanFields();
		}

        /// <summary>
        /// Wired to cbContractAddEnable.CheckedChanged, and also reached when CleanFields unchecks
        /// that box.
        /// </summary>
        private void cbContractAddEnable_CheckedChanged(object sender, EventArgs e)
        {
            SetContractsFilter();            
        }

        private void cbOFE_CheckedChanged(object sender, EventArgs e)
        {
            // Checking either OFE box unchecks the other. The unchecked branch of each handler
            // does not touch the other box, so the two handlers do not loop.
            if (cbOFE.Checked)
            {
                cbOFESelected.Checked = false;
            }
        }

        /// <summary>
        /// Enables the named-OFE list only while this box is checked. GetFilterCriterias still
        /// reads the list's Text only when the box is checked.
        /// </summary>
        private void cbOFESelected_CheckedChanged(object sender, EventArgs e)
        {
            if (cbOFESelected.Checked)
            {
                cbOFEList.Enabled = true;
                cbOFE.Checked = false;
            }
            else
            {
                cbOFEList.Enabled = false;
            }
        }

        /// <summary>
        /// Enables the main-contract list only while its box is checked. The filter itself depends
        /// on cbMainContract.Checked, not on the list being enabled.
        /// </summary>
        private void cbMainContract_CheckedChanged(object sender, EventArgs e)
        {
            if (cbMainContract.Checked)
            {
                cbContractMain.Enabled = true;
            }
            else
            {
                cbContractMain.Enabled = false;
            }            
        }

        private void cbPolicyType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no type selected, the policy fields are disabled because GetFilterCriterias
            // ignores them in that case.
            if (cbPolicyType.SelectedItem.ToString() == "")
            {
                chOd.Enabled = false;
                chDo.Enabled = false;
                TBPolicyNumber.Enabled = false;
                PolicyStartDMY.Enabled = false;
                // Disabling the group disables its check boxes and lists as well, but their
                // Checked values stay as they were, and GetFilterCriterias reads those values
                // whatever type is selected.
                groupBox4.Enabled = false;
            }
            else
            {
                chOd.Enabled = true;
                chDo.Enabled = true;
                TBPolicyNumber.Enabled = true;
                PolicyStartDMY.Enabled = true;
                // The contract lists are enabled only for life policies, since the contract
                // filters scan Policy records.
                if (cbPolicyType.SelectedItem.ToString() == "Życie")
                {
                     groupBox4.Enabled = true;
                }
                else
                {
                    groupBox4.Enabled = false;
                }
            }
            // The group title follows the selected type, so with the empty entry it reads "Polisa:
            // " alone.
            groupBox1.Text = "Polisa: " + cbPolicyType.SelectedItem.ToString();
        }

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on explicit disposal, following the standard
			// Dispose(bool) pattern.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call runs in both cases so that the control's own resources are released.
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tableLayoutPanel1 = new Possible.UI.Forms.TableLayoutPanel();
            this.label3 = new Possible.UI.Forms.Label();
            this.panel1 = new Possible.UI.Forms.Panel();
            this.btClear = new Possible.UI.Forms.Button();
            this.btHide = new Possible.UI.Forms.Button();
            this.btFilter = new Possible.UI.Forms.Button();
            this.Klient = new Possible.UI.Forms.GroupBox();
            this.tbJobTitle = new Possible.UI.Forms.TextBox();
            this.label8 = new Possible.UI.Forms.Label();
            this.groupBox5 = new Possible.UI.Forms.GroupBox();
            this.cbOFEList = new Possible.UI.Forms.ComboBox();
            this.cbOFESelected = new Possible.UI.Forms.CheckBox();
            this.cbOFE = new Possible.UI.Forms.CheckBox();
            this.label7 = new Possible.UI.Forms.Label();
            this.tbPesel = new Possible.UI.Forms.TextBox();
            this.tbCity = new Possible.UI.Forms.TextBox();
            this.label4 = new Possible.UI.Forms.Label();
            this.tbStreet = new Possible.UI.Forms.TextBox();
            this.label6 = new Possible.UI.Forms.Label();
            this.cbOther = new Possible.UI.Forms.CheckBox();
            this.cbCredit = new Possible.UI.Forms.CheckBox();
            this.cbInvestment = new Possible.UI.Forms.CheckBox();
            this.groupBox3 = new Possible.UI.Forms.GroupBox();
            this.CustomerBirthdayDMY = new Possible.UI.Forms.DayMonthYear();
            this.TBLastName = new Possible.UI.Forms.TextBox();
            this.label2 = new Possible.UI.Forms.Label();
            this.TBFirstName = new Possible.UI.Forms.TextBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.groupBox1 = new Possible.UI.Forms.GroupBox();
            this.label9 = new Possible.UI.Forms.Label();
            this.cbPolicyType = new Possible.UI.Forms.ComboBox();
            this.groupBox4 = new Possible.UI.Forms.GroupBox();
            this.cbContractMain = new Possible.UI.Forms.ComboBox();
            this.cbAdditionalContracts = new Possible.UI.Forms.ComboBox();
            this.cbContractAddEnable = new System.Windows.Forms.CheckBox();
            this.cbMainContract = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new Possible.UI.Forms.GroupBox();
            this.PolicyStartDMY = new Possible.UI.Forms.DayMonthYear();
            this.dataDo = new Possible.UI.Forms.DatePicker();
            this.dataOd = new Possible.UI.Forms.DatePicker();
            this.TBPolicyNumber = new Possible.UI.Forms.TextBox();
            this.label5 = new Possible.UI.Forms.Label();
            this.chDo = new Possible.UI.Forms.CheckBox();
            this.chOd = new Possible.UI.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Klient.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Silver;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(780, 258);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(376, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Filtr";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.btClear);
            this.panel1.Controls.Add(this.btHide);
            this.panel1.Controls.Add(this.btFilter);
            this.panel1.Controls.Add(this.Klient);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(774, 239);
            this.panel1.TabIndex = 7;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // btClear
            // 
            this.btClear.Location = new System.Drawing.Point(426, 213);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(75, 23);
            this.btClear.Skin = null;
            this.btClear.Special = null;
            this.btClear.TabIndex = 9;
            this.btClear.Text = "Wyczyść";
            this.btClear.UseSkinning = false;
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // btHide
            // 
            this.btHide.Location = new System.Drawing.Point(327, 213);
            this.btHide.Name = "btHide";
            this.btHide.Size = new System.Drawing.Size(75, 23);
            this.btHide.Skin = null;
            this.btHide.Special = null;
            this.btHide.TabIndex = 8;
            this.btHide.Text = "Ukryj filtr";
            this.btHide.UseSkinning = false;
            this.btHide.UseVisualStyleBackColor = true;
            this.btHide.Click += new System.EventHandler(this.btHide_Click);
            // 
            // btFilter
            // 
            this.btFilter.Location = new System.Drawing.Point(228, 213);
            this.btFilter.Name = "btFilter";
            this.btFilter.Size = new System.Drawing.Size(75, 23);
            this.btFilter.Skin = null;
            this.btFilter.Special = null;
            this.btFilter.TabIndex = 7;
            this.btFilter.Text = "Filtruj";
            this.btFilter.UseSkinning = false;
            this.btFilter.UseVisualStyleBackColor = true;
            this.btFilter.Click += new System.EventHandler(this.btFilter_Click);
            // 
            // Klient
            // 
            this.Klient.BackColor = System.Drawing.Color.Transparent;
            this.Klient.Controls.Add(this.tbJobTitle);
            this.Klient.Controls.Add(this.label8);
            this.Klient.Controls.Add(this.groupBox5);
            this.Klient.Controls.Add(this.label7);
            this.Klient.Controls.Add(this.tbPesel);
            this.Klient.Controls.Add(this.tbCity);
            this.Klient.Controls.Add(this.label4);
            this.Klient.Controls.Add(this.tbStreet);
            this.Klient.Controls.Add(this.label6);
            this.Klient.Controls.Add(this.cbOther);
            this.Klient.Controls.Add(this.cbCredit);
            this.Klient.Controls.Add(this.cbInvestment);
            this.Klient.Controls.Add(this.groupBox3);
            this.Klient.Controls.Add(this.TBLastName);
            this.Klient.Controls.Add(this.label2);
            this.Klient.Controls.Add(this.TBFirstName);
            this.Klient.Controls.Add(this.label1);
            this.Klient.Location = new System.Drawing.Point(3, 116);
            this.Klient.Name = "Klient";
            this.Klient.Size = new System.Drawing.Size(768, 93);
            this.Klient.TabIndex = 6;
            this.Klient.TabStop = false;
            this.Klient.Text = "Klient";
            this.Klient.Enter += new System.EventHandler(this.Klient_Enter);
            // 
            // tbJobTitle
            // 
            this.tbJobTitle.Location = new System.Drawing.Point(351, 65);
            this.tbJobTitle.Name = "tbJobTitle";
            this.tbJobTitle.Size = new System.Drawing.Size(79, 20);
            this.tbJobTitle.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(302, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Zawód:";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cbOFEList);
            this.groupBox5.Controls.Add(this.cbOFESelected);
            this.groupBox5.Controls.Add(this.cbOFE);
            this.groupBox5.Location = new System.Drawing.Point(0, 53);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(293, 35);
            this.groupBox5.TabIndex = 17;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "OFE";
            // 
            // cbOFEList
            // 
            this.cbOFEList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOFEList.FormattingEnabled = true;
            this.cbOFEList.Items.AddRange(new object[] {
            "AIG",
            "Allianz",
            "Bankowy",
            "brak informacji",
            "Commercial Union",
            "DOM",
            "Ergo Hestia",
            "Generali",
            "ING NN",
            "KRUS",
            "Pekao",
            "Polsat",
            "PZU Złota Jesień",
            "Sampo",
            "Skarbiec Emerytura",
            "Stary System",
            "Winterthur"});
            this.cbOFEList.Location = new System.Drawing.Point(166, 11);
            this.cbOFEList.Name = "cbOFEList";
            this.cbOFEList.Size = new System.Drawing.Size(121, 21);
            this.cbOFEList.TabIndex = 8;
            // 
            // cbOFESelected
            // 
            this.cbOFESelected.AutoSize = true;
            this.cbOFESelected.Location = new System.Drawing.Point(88, 14);
            this.cbOFESelected.Name = "cbOFESelected";
            this.cbOFESelected.Size = new System.Drawing.Size(72, 17);
            this.cbOFESelected.TabIndex = 7;
            this.cbOFESelected.Text = "Wybrane:";
            this.cbOFESelected.UseVisualStyleBackColor = true;
            this.cbOFESelected.CheckedChanged += new System.EventHandler(this.cbOFESelected_CheckedChanged);
            // 
            // cbOFE
            // 
            this.cbOFE.AutoSize = true;
            this.cbOFE.Location = new System.Drawing.Point(8, 13);
            this.cbOFE.Name = "cbOFE";
            this.cbOFE.Size = new System.Drawing.Size(74, 17);
            this.cbOFE.TabIndex = 6;
            this.cbOFE.Text = "Wszystkie";
            this.cbOFE.UseVisualStyleBackColor = true;
            this.cbOFE.CheckedChanged += new System.EventHandler(this.cbOFE_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(582, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(36, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Pesel:";
            // 
            // tbPesel
            // 
            this.tbPesel.Location = new System.Drawing.Point(624, 11);
            this.tbPesel.Name = "tbPesel";
            this.tbPesel.Size = new System.Drawing.Size(96, 20);
            this.tbPesel.TabIndex = 13;
            // 
            // tbCity
            // 
            this.tbCity.Location = new System.Drawing.Point(485, 11);
            this.tbCity.Name = "tbCity";
            this.tbCity.Size = new System.Drawing.Size(96, 20);
            this.tbCity.TabIndex = 11;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(441, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Miasto:";
            // 
            // tbStreet
            // 
            this.tbStreet.Location = new System.Drawing.Point(334, 11);
            this.tbStreet.Name = "tbStreet";
            this.tbStreet.Size = new System.Drawing.Size(96, 20);
            this.tbStreet.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(302, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Ulica:";
            // 
            // cbOther
            // 
            this.cbOther.AutoSize = true;
            this.cbOther.Location = new System.Drawing.Point(334, 37);
            this.cbOther.Name = "cbOther";
            this.cbOther.Size = new System.Drawing.Size(47, 17);
            this.cbOther.TabIndex = 8;
            this.cbOther.Text = "Inne";
            this.cbOther.UseVisualStyleBackColor = true;
            // 
            // cbCredit
            // 
            this.cbCredit.AutoSize = true;
            this.cbCredit.Location = new System.Drawing.Point(202, 37);
            this.cbCredit.Name = "cbCredit";
            this.cbCredit.Size = new System.Drawing.Size(102, 17);
            this.cbCredit.TabIndex = 7;
            this.cbCredit.Text = "Kredyt bankowy";
            this.cbCredit.UseVisualStyleBackColor = true;
            // 
            // cbInvestment
            // 
            this.cbInvestment.AutoSize = true;
            this.cbInvestment.Location = new System.Drawing.Point(37, 37);
            this.cbInvestment.Name = "cbInvestment";
            this.cbInvestment.Size = new System.Drawing.Size(135, 17);
            this.cbInvestment.TabIndex = 5;
            this.cbInvestment.Text = "Fundusze inwestycyjne";
            this.cbInvestment.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.CustomerBirthdayDMY);
            this.groupBox3.Location = new System.Drawing.Point(442, 34);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(276, 50);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Urodziny";
            // 
            // CustomerBirthdayDMY
            // 
            this.CustomerBirthdayDMY.Day = -1;
            this.CustomerBirthdayDMY.Location = new System.Drawing.Point(6, 19);
            this.CustomerBirthdayDMY.Month = -1;
            this.CustomerBirthdayDMY.Name = "CustomerBirthdayDMY";
            this.CustomerBirthdayDMY.Size = new System.Drawing.Size(262, 23);
            this.CustomerBirthdayDMY.TabIndex = 0;
            this.CustomerBirthdayDMY.Year = -1;
            this.CustomerBirthdayDMY.Load += new System.EventHandler(this.dayMonthYear1_Load);
            // 
            // TBLastName
            // 
            this.TBLastName.Location = new System.Drawing.Point(197, 11);
            this.TBLastName.Name = "TBLastName";
            this.TBLastName.Size = new System.Drawing.Size(96, 20);
            this.TBLastName.TabIndex = 1;
            this.TBLastName.TextChanged += new System.EventHandler(this.TBNazwisko_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(143, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Nazwisko:";
            // 
            // TBFirstName
            // 
            this.TBFirstName.Location = new System.Drawing.Point(40, 11);
            this.TBFirstName.Name = "TBFirstName";
            this.TBFirstName.Size = new System.Drawing.Size(96, 20);
            this.TBFirstName.TabIndex = 0;
            this.TBFirstName.Validated += new System.EventHandler(this.TBFirstName_Validated);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Imię:";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.cbPolicyType);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.dataDo);
            this.groupBox1.Controls.Add(this.dataOd);
            this.groupBox1.Controls.Add(this.TBPolicyNumber);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.chDo);
            this.groupBox1.Controls.Add(this.chOd);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 107);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Polisa życie";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(79, 35);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 13);
            this.label9.TabIndex = 17;
            this.label9.Text = "Typ polisy:";
            // 
            // cbPolicyType
            // 
            this.cbPolicyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPolicyType.FormattingEnabled = true;
            this.cbPolicyType.Location = new System.Drawing.Point(148, 32);
            this.cbPolicyType.Name = "cbPolicyType";
            this.cbPolicyType.Size = new System.Drawing.Size(139, 21);
            this.cbPolicyType.TabIndex = 16;
            this.cbPolicyType.SelectedIndexChanged += new System.EventHandler(this.cbPolicyType_SelectedIndexChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbContractMain);
            this.groupBox4.Controls.Add(this.cbAdditionalContracts);
            this.groupBox4.Controls.Add(this.cbContractAddEnable);
            this.groupBox4.Controls.Add(this.cbMainContract);
            this.groupBox4.Location = new System.Drawing.Point(307, 60);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(457, 41);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Umowy";
            // 
            // cbContractMain
            // 
            this.cbContractMain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbContractMain.FormattingEnabled = true;
            this.cbContractMain.Location = new System.Drawing.Point(77, 16);
            this.cbContractMain.Name = "cbContractMain";
            this.cbContractMain.Size = new System.Drawing.Size(137, 21);
            this.cbContractMain.TabIndex = 14;
            // 
            // cbAdditionalContracts
            // 
            this.cbAdditionalContracts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAdditionalContracts.FormattingEnabled = true;
            this.cbAdditionalContracts.Location = new System.Drawing.Point(309, 16);
            this.cbAdditionalContracts.Name = "cbAdditionalContracts";
            this.cbAdditionalContracts.Size = new System.Drawing.Size(137, 21);
            this.cbAdditionalContracts.TabIndex = 12;
            // 
            // cbContractAddEnable
            // 
            this.cbContractAddEnable.AutoSize = true;
            this.cbContractAddEnable.Location = new System.Drawing.Point(221, 19);
            this.cbContractAddEnable.Name = "cbContractAddEnable";
            this.cbContractAddEnable.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbContractAddEnable.Size = new System.Drawing.Size(81, 17);
            this.cbContractAddEnable.TabIndex = 11;
            this.cbContractAddEnable.Text = "Dodatkowa";
            this.cbContractAddEnable.UseVisualStyleBackColor = true;
            this.cbContractAddEnable.CheckedChanged += new System.EventHandler(this.cbContractAddEnable_CheckedChanged);
            // 
            // cbMainContract
            // 
            this.cbMainContract.AutoSize = true;
            this.cbMainContract.Location = new System.Drawing.Point(6, 18);
            this.cbMainContract.Name = "cbMainContract";
            this.cbMainContract.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbMainContract.Size = new System.Drawing.Size(64, 17);
            this.cbMainContract.TabIndex = 13;
            this.cbMainContract.Text = "Główna";
            this.cbMainContract.UseVisualStyleBackColor = true;
            this.cbMainContract.CheckedChanged += new System.EventHandler(this.cbMainContract_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.PolicyStartDMY);
            this.groupBox2.Location = new System.Drawing.Point(490, 9);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(274, 51);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Start ważności polisy";
            // 
            // PolicyStartDMY
            // 
            this.PolicyStartDMY.Day = -1;
            this.PolicyStartDMY.Location = new System.Drawing.Point(6, 21);
            this.PolicyStartDMY.Month = -1;
            this.PolicyStartDMY.Name = "PolicyStartDMY";
            this.PolicyStartDMY.Size = new System.Drawing.Size(262, 23);
            this.PolicyStartDMY.TabIndex = 0;
            this.PolicyStartDMY.Year = -1;
            // 
            // dataDo
            // 
            this.dataDo.Location = new System.Drawing.Point(197, 73);
            this.dataDo.Name = "dataDo";
            this.dataDo.Size = new System.Drawing.Size(96, 22);
            this.dataDo.TabIndex = 3;
            this.dataDo.Value = new System.DateTime(2006, 4, 13, 11, 18, 50, 875);
            // 
            // dataOd
            // 
            this.dataOd.Location = new System.Drawing.Point(53, 73);
            this.dataOd.Name = "dataOd";
            this.dataOd.Size = new System.Drawing.Size(96, 22);
            this.dataOd.TabIndex = 1;
            this.dataOd.Value = new System.DateTime(2006, 4, 13, 7, 53, 45, 953);
            // 
            // TBPolicyNumber
            // 
            this.TBPolicyNumber.Location = new System.Drawing.Point(394, 33);
            this.TBPolicyNumber.Name = "TBPolicyNumber";
            this.TBPolicyNumber.Size = new System.Drawing.Size(56, 20);
            this.TBPolicyNumber.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(327, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Numer polisy:";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // chDo
            // 
            this.chDo.AutoSize = true;
            this.chDo.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chDo.Location = new System.Drawing.Point(148, 76);
            this.chDo.Name = "chDo";
            this.chDo.Size = new System.Drawing.Size(43, 17);
            this.chDo.TabIndex = 2;
            this.chDo.Text = "Do:";
            this.chDo.UseVisualStyleBackColor = true;
            this.chDo.CheckedChanged += new System.EventHandler(this.cDo_CheckedChanged);
            // 
            // chOd
            // 
            this.chOd.AutoSize = true;
            this.chOd.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chOd.Location = new System.Drawing.Point(4, 76);
            this.chOd.Name = "chOd";
            this.chOd.Size = new System.Drawing.Size(43, 17);
            this.chOd.TabIndex = 0;
            this.chOd.Text = "Od:";
            this.chOd.UseVisualStyleBackColor = true;
            this.chOd.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.chOd_ControlAdded);
            this.chOd.CheckedChanged += new System.EventHandler(this.chOd_CheckedChanged);
            // 
            // CustomerListFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CustomerListFilter";
            this.Size = new System.Drawing.Size(780, 258);
            this.Load += new System.EventHandler(this.CustomerListFilter_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.Klient.ResumeLayout(false);
            this.Klient.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
