/*
 * Maps the Policy table, keyed by a string policy number, together with its customer, insured
 * person, company and IKE payment fields. Several computed properties (Insured, Uposazenia,
 * Company, Contracts) query related tables each time they are read. Static finders include
 * anniversary searches that compare only the month-day part of StartDate as text, so a policy
 * matches every year on the same date. Delete removes the Uposazeni, PolicyFunds, PolicyYears and
 * Contract rows tied to the policy number before removing the policy itself. GetXml and the
 * FindAllToXml and FindSelectedToXml helpers build indented XML from public properties through
 * reflection.
 */
using System;
using System.Collections;
using NHibernate.Expression;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;
using System.Reflection;
using Nullables;
using System.Xml.Serialization;

namespace WeldeLio.Data
{
	[ActiveRecord("Policy")]
	public class Policy : ActiveRecordBase
	{


		#region [ Fields ]

		private string _policynumber;
		private DateTime _startdate;
		/// <summary>
		/// This uses a nullable type, and ListValue checks HasValue to choose between a date range
		/// and a start date alone.
		/// </summary>
		private NullableDateTime _enddate;
		private int _maincontractid;
		private int _customerid;
		private PayType _paytype;
		private CollectionType _collectiontype;
		private int _companyid;
		private Company _company;
        private string _description;
		private int _insuredid;
        private int _ikeactive;
        private DateTime _ikestartdate;
        private String _ikecollectiontype;
        private float _ikepaymentheight;
        private int _type;
        private int _insuranceCompId;
        private int _status;
        private DateTime _remindend;
        private System.Collections.Generic.IList<Contract> _contracts;
		
		private Customer _customer;
        private String _number;
        /// <summary>
        /// This is a public field rather than a property, so it is neither mapped nor written by
        /// GetXml.
        /// </summary>
        public String CustListValue = null;
		#endregion

		#region [ Properties ]


		[Property("InsuredId", NotNull = true)]
		public int InsuredId
		{
			get {return _insuredid;}
			set {_insuredid = value;}
		}
       

		[Property("InsuranceCompId")]
		public int InsuranceCompId
		{
			get
			{
				return _insuranceCompId;
			}
			set
			{
				_insuranceCompId = value;
			}
		}

		/// <summary>
		/// The key is the caller-supplied policy number string. Every dependent table is searched
		/// and deleted by this value.
		/// </summary>
		[PrimaryKey(PrimaryKeyType.Custom, "PolicyNumber")]
		public string PolicyNumber
		{
			get {return _policynumber;}
			set {_policynumber = value;}
		}

	
		[Property("StartDate", NotNull = true)]
		public DateTime StartDate
		{
			get {return _startdate;}
			set {_startdate = value;}
		}

		[Property("EndDate", NotNull = true)]
		public NullableDateTime EndDate
		{
			get {return _enddate;}
			set {_enddate = value;}
		}

		[Property("MainContractId", NotNull = true)]
		public int MainContractId
		{
			get {return _maincontractid;}
			set {_maincontractid = value;}
		}
		
		/// <summary>
		/// With Insert and Update turned off, this reference is read-only for persistence. The
		/// CustomerId column is written only through the integer CustomerId property, so setting
		/// Customer alone does not change the stored customer.
		/// </summary>
		[BelongsTo("CustomerId", Insert = false, Update = false)]
		public Customer Customer
		{
			get {return _customer;}
			set {_customer = value;}
		}

		#endregion
		
		#region [ Add. properties ]
        [PropertyAttribute("CustomerId", NotNull = true)]
        public int CustomerId
        {
            get { return _customerid; }
            set { _customerid = value; }
        }
        [PropertyAttribute("Description", NotNull = true)]
        public String Description
        {
            get { return _description; }
            set { _description = value; }
        }
        [PropertyAttribute("IkeActive")]
        public int IkeActive
        {
            get { return _ikeactive; }
            set { _ikeactive = value; }
        }
        [PropertyAttribute("Type")]
        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }
        [PropertyAttribute("Status")]
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }
        [PropertyAttribute("RemindEnd")]
        public DateTime RemindEnd
        {
            get { return _remindend; }
            set { _remindend = value; }
        }

        [PropertyAttribute("IkeStartDate")]
        public DateTime IkeStartDate
        {
            get { return _ikestartdate; }
            set { _ikestartdate = value; }
        }

        [PropertyAttribute("IkeCollectionType")]
        public string IkeCollectionType
        {
            get { return _ikecollectiontype; }
            set { _ikecollectiontype = value; }
        }
        [PropertyAttribute("IkePaymentHeight")]
        public float IkePaymentHeigth
        {
            get { return _ikepaymentheight; }
            set { _ikepaymentheight = value; }
        }

        [PropertyAttribute("Number")]
        public String Number
        {
            get { return _number; }
            set { _number = value; }
        }
		/// <summary>
		/// Looks up the insured customer on every read and returns an empty string when InsuredId
		/// matches no customer.
		/// </summary>
		public string Insured
		{
			get
			{
				Customer insured = Customer.Find(InsuredId);
				if(insured != null)
					return insured.ListValue;
				else
					return "";
			}
		}

		/// <summary>
		/// The result keeps a trailing separator. Two beneficiaries give "A, B, ", and none gives
		/// "". Beneficiary entries whose CustomerId finds no customer are skipped.
		/// </summary>
		public string Uposazenia
		{
			get
			{
                string uposazenia = "";
				Uposazeni[] uposazeni = Uposazeni.FindByPolicyNumber(PolicyNumber);
				foreach(Uposazeni u in uposazeni)
				{
					Customer c = Customer.Find(u.CustomerId);
					if(c != null)
						uposazenia += c.ListValue+", ";
				}

                return uposazenia;
			}
		}

		public Company Company
		{
			get
			{
				// Company is not cached. Each read runs Company.Find with the current CompanyId.
				int companyid = _companyid; 
				return Company.Find(companyid);
			}
		}
		#endregion
		
		#region [ Getters / Setters ]

		[PropertyAttribute("CompanyId", NotNull=false)]
		public int CompanyId
		{
			get {return _companyid;}
			set {_companyid = value;}
		}

		public Contract[] Contracts
		{
			// Runs a query on every access.
			get {return Contract.FindByPolicy(this.PolicyNumber);}
		}
		
		#endregion

        #region [ ListView helpers ]

        public string ListValue
        {
            get
            {
                // Dates use the current culture's short format, giving "Nr. <number> [start-end]",
                // or "Nr. <number> [start]" when there is no end date.
                if (EndDate.HasValue)
                    return string.Format("Nr. {0} [{1}-{2}]", PolicyNumber, StartDate.ToShortDateString(), EndDate.Value.ToShortDateString());
                else
                    return string.Format("Nr. {0} [{1}]", PolicyNumber, StartDate.ToShortDateString());

            }
        }

        #endregion [ ListView helpers ]
		
		#region [ Policy Helpers ]
		
		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll(typeof(Policy));
		}
		
		public static Policy[] FindAll()
		{
			return (Policy[]) ActiveRecordBase.FindAll(typeof(Policy));
		}
        // znajdz polisy ktor¹ zaczynaj¹ sie miedzy dat¹ from/to


        public static Policy[] FindAll(DateTime from, DateTime to)
        {
            // The dates are compared as text in the form yyyy-MM-dd. strftime moves each
            // StartDate's month and day into from's year, and also into to's year when the years
            // differ, so policies are matched by anniversary whatever year they started. For a
            // range running from Y-12-20 to (Y+1)-01-10, a December 25 start becomes Y-12-25 and
            // matches the first clause. A January 5 start becomes (Y+1)-01-05 and matches the
            // second.
            string fromDate = from.ToString("yyyy-MM-dd");
            string toDate = to.ToString("yyyy-MM-dd");

            if (from.Year != to.Year)
            {
                SimpleQuery query = new SimpleQuery(typeof(Policy),
                "FROM Policy where  (strftime('" + from.Year + "-%m-%d', StartDate) between ? and ? ) or (strftime('" + to.Year + "-%m-%d', StartDate) between ? and ? )",
                    fromDate, toDate, fromDate, toDate);

                return (Policy[])ActiveRecordBase.ExecuteQuery(query);
            }
            else
            {
                SimpleQuery query = new SimpleQuery(typeof(Policy),
                "FROM Policy where  (strftime('" + from.Year + "-%m-%d', StartDate) between ? and ? )",
                    fromDate, toDate);

                return (Policy[])ActiveRecordBase.ExecuteQuery(query);
            }
        }

		/// <summary>
		/// Any exception, including an unknown number, becomes null.
		/// </summary>
		public static Policy Find(string id)
		{
			try
			{
				return (Policy) ActiveRecordBase.FindByPrimaryKey(typeof(Policy), id);

			}
			catch(Exception) { return null; } 
		}

        /// <summary>
        /// Tells whether any policy references the given type id. All matching rows are loaded only
        /// to test whether the count is above zero. The three checks that follow work the same way
        /// for their own columns.
        /// </summary>
        public static bool IsTypeUsed(int id)
        {
            Policy[] LoP = Policy.FindAllByCriterions(new ICriterion[] { Expression.Eq("Type", id) });
            if (LoP.Length > 0)
                return true;
            return false;
        }

        public static bool IsInsuranceCompIdUsed(int id)
        {
            Policy[] LoP = Policy.FindAllByCriterions(new ICriterion[] { Expression.Eq("InsuranceCompId", id) });
            if (LoP.Length > 0)
                return true;
            return false;
        }

        public static bool IsMainContractUsed(int id)
        {
            Policy[] LoP = Policy.FindAllByCriterions(new ICriterion[] { Expression.Eq("MainContractId", id) });
            if (LoP.Length > 0)
                return true;
            return false;
        }
        public static bool IsStatusUsed(int id)
        {
            Policy[] LoP = Policy.FindAllByCriterions(new ICriterion[] { Expression.Eq("Status", id) });
            if (LoP.Length > 0)
                return true;
            return false;
        }

		/// <summary>
		/// The criteria in the array must all hold together.
		/// </summary>
		public static Policy[] FindAllByCriterions(ICriterion[] criterions)
		{
			return (Policy[])ActiveRecordBase.FindAll(
				typeof(Policy),criterions
			);
			
		}
		
		/// <summary>
		/// Returns null through FindFirst when there is no match, without relying on exception
		/// handling as Find does.
		/// </summary>
		public static Policy FindByPolicyNumber(string policynumber)
		{
			return (Policy)ActiveRecordBase.FindFirst(
				typeof(Policy),
				Expression.Eq("PolicyNumber", policynumber)
			); 
		}
		
		/// <summary>
		/// The date's MMdd text, such as "0303" for March 3, is compared with StartDate's month and
		/// day characters joined together, so a start of the 15th of April gives "0415" and
		/// matches. Only policies that started before the current year are returned.
		/// SubStr(StartDate,5,6) is the "-MM-dd" part, so the results are sorted by month and day.
		/// </summary>
		public static Policy[] FindAfter(DateTime start)
		{
			string day = start.ToString("MMdd");
			return (Policy[])ActiveRecordBase.ExecuteQuery(
				new SimpleQuery(typeof(Policy), "FROM Policy where SUBSTR(StartDate,6,2)||SUBSTR(StartDate,9,2)>? and SUBSTR(StartDate,1,4)<? ORDER BY SubStr(StartDate,5,6)", new object[]{day, DateTime.Now.Year.ToString()})
			);
		}

		/// <summary>
		/// Same as FindAfter, but it keeps month-days strictly earlier than start's.
		/// </summary>
		public static Policy[] FindBefore(DateTime start)
		{
			string day = start.ToString("MMdd");
			return (Policy[])ActiveRecordBase.ExecuteQuery(
				new SimpleQuery(typeof(Policy), "FROM Policy where SUBSTR(StartDate,6,2)||SUBSTR(StartDate,9,2)<? and SUBSTR(StartDate,1,4)<? ORDER BY SubStr(StartDate,5,6)", new object[]{day, DateTime.Now.Year.ToString()})
			);
		}

		/// <summary>
		/// This compares full dates, with both ends included, and sorts by StartDate in ascending
		/// order.
		/// </summary>
		public static Policy[] FindBetween(DateTime start, DateTime end)
		{
            ICriterion[] criteria = new ICriterion[1];
            criteria[0] = Expression.Between("StartDate", start, end);
            Order[] order = new Order[1];
            order[0] = new Order("StartDate", true);
            return (Policy[])ActiveRecordBase.FindAll(
                typeof(Policy), order, criteria
            );

		}

		/// <summary>
		/// Keeps month-days strictly after yesterday's and strictly before start's, for policies
		/// started before this year. If yesterday gives "0309" and start gives "0320", the matches
		/// run from "0310" through "0319". When start's month-day is not later than yesterday's, no
		/// row can match.
		/// </summary>
		public static Policy[] FindBetween(DateTime start)
		{
			DateTime dd = DateTime.Today;
			dd = dd.AddDays(-1);
			string date_before = dd.ToString("MMdd");
			string date_after = start.ToString("MMdd");
			return (Policy[])ActiveRecordBase.ExecuteQuery(
				new SimpleQuery(typeof(Policy), "FROM Policy where SUBSTR(StartDate,6,2)||SUBSTR(StartDate,9,2)>? and SUBSTR(StartDate,6,2)||SUBSTR(StartDate,9,2)<? and SUBSTR(StartDate,1,4)<? ORDER BY SubStr(StartDate,5,6)", new object[]{date_before, date_after, DateTime.Now.Year.ToString()})
			);
		}

        // Znajduje wszystkie polisy, któr rocznica przypada dzisiaj.
        public static Policy[] FindAllPolicyToday(int month, int day)
        {
            // Builds a four-digit MMdd key. Joining a char and a string concatenates them, so
            // month 3 and day 7 give "0307". Policies that started in the current year are left
            // out.
            string dayOfYear = "";
            if (month < 10)
            {
                dayOfYear += '0' + month.ToString();
            }
            else
            {
                dayOfYear += month.ToString();
            }
            if (day < 10)
            {
                dayOfYear += '0' + day.ToString();
            }
            else
            {
                dayOfYear += day.ToString();
            }
            return (Policy[])ActiveRecordBase.ExecuteQuery(
                          new SimpleQuery(typeof(Policy), "FROM Policy where SUBSTR(StartDate,6,2)||SUBSTR(StartDate,9,2)=? and SUBSTR(StartDate,1,4)<>?", new object[] { dayOfYear, DateTime.Now.Year.ToString() })
                      );
        }

        public static Policy[] FindByCustomer(int customerid)
        {
            // FindAll has no explicit order here, so reversing gives the opposite of whatever
            // order the database returned.
            Policy[] pol = (Policy[])ActiveRecordBase.FindAll(typeof(Policy),
                Expression.Eq("CustomerId", customerid)
            );
            ArrayList temp = new ArrayList(pol);
            temp.Reverse();
            pol = (Policy[])temp.ToArray(typeof(Policy));
            return pol;
        }

        public static Policy[] FindByCompany(int companyid)
        {
            return (Policy[])ActiveRecordBase.FindAllByProperty(
                typeof(Policy),
                "CompanyId",
                companyid
            );
       }

		public static Policy[] FindByCustomer(Customer customer)
		{
			return FindByCustomer(customer.Id);
		}
		
		public static Policy[] FindAllByParams(ICriterion criterias)
		{
			// A null criterion returns null rather than an empty array, so callers have to check
			// for it.
			if(criterias!=null)
				return (Policy[]) ActiveRecordBase.FindAll(
				 	typeof(Policy), 
				  	criterias
				);
			
			return null;				
		}

		
		public static bool PolicyExists(string policyNumber, string id)
		{
			// Returns true only when the number is taken by a different record. For example, when
			// editing policy "A" and keeping "A", p.PolicyNumber equals id and the result is
			// false. Changing it to an existing "B" gives true.
			Policy p = (Policy) ActiveRecordBase.FindFirst(
				typeof(Policy), 
				Expression.Eq("PolicyNumber", policyNumber)
			);
			// jesli numer polisy zosta³ wykorzystany w innym rekordzie
			if(p != null && p.PolicyNumber != id)
				return true;
			
			return false;
		}
		
		public void ReloadDepencies()
		{
		}

        public static void DeleteByCustomer(int customerid)
        {
            Policy[] pol = Policy.FindByCustomer(customerid);
            foreach (Policy po in pol)
            {
                // Beneficiary rows are deleted here before po.Delete runs. po.Delete then runs the
                // full DeleteDependencies again.
                WeldeLio.Data.Uposazeni.DeleteByPolicy(po.PolicyNumber);
                po.Delete();
            }
        }
		// delete dependants
		public override void Delete()
		{
			// Dependants are removed before the row itself, so no child record is left pointing at
			// a missing policy number.
			DeleteDependencies();
			base.Delete ();
		}
		
		protected void DeleteDependencies()
		{
			// Each table is cleared by the policy number. If one of these calls throws, the policy
			// row is not deleted.
			WeldeLio.Data.Uposazeni.DeleteByPolicy(this.PolicyNumber);
			WeldeLio.Data.PolicyFunds.DeleteByPolicy(this.PolicyNumber);
			WeldeLio.Data.PolicyYears.DeleteByPolicy(this.PolicyNumber);
			WeldeLio.Data.Contract.DeleteByPolicy(this.PolicyNumber);
		}
		
		protected override void BeforeDelete(IDictionary adapter)
		{
			// The framework's pre-delete hook also runs DeleteDependencies, so a Delete call
			// clears the dependants a second time.
			base.BeforeDelete (adapter);
			DeleteDependencies();
		}

		public string GetXml()
		{
			// Writes the elements with no indentation.
			return this.GetXml(0);
		}

		public string GetXml(int tabsNumber)
		{
			string xml = "";	// returned xml
			// generate tabs		
			string tabs = GetTabs(tabsNumber);
			
			// Public properties are written in reflection order; those whose value's text starts
			// with the namespace name (related records) are skipped, and a property that throws,
			// such as a failing lookup, is left out silently. Values are XML-escaped; Company writes its own elements.
			PropertyInfo[] props = this.GetType().GetProperties();
			
			foreach(PropertyInfo prop in props)
			{
				try
				{
					object val = prop.GetValue(this, null);
					if(val!=null)
					{
						// A Company value is not escaped and is concatenated as is, so its string
						// conversion supplies the inner content.
						if(!(val.ToString().StartsWith("WeldeLio.Data.")) && val!=null ) 
						xml = xml + tabs + "<" + prop.Name.ToLower() + ">" + (val is Company ? val : System.Security.SecurityElement.Escape(val.ToString())) + "</" + prop.Name.ToLower() + ">\r\n";
					}
				}
				catch(Exception) {}
			}

			return xml;
		}
		
		/// <summary>
		/// Returns tabsNumber tab characters, or an empty string for zero or a negative number.
		/// </summary>
		private static string GetTabs(int tabsNumber)
		{
			string tabs = "";
			
			for(int i = 0; i < tabsNumber; i++)
				tabs = tabs + "\t";
				
			return tabs;
		}

		public static string FindAllToXml()
		{
			// Each policy is wrapped in a "\t<policy>" element, and its fields are indented two
			// tabs. There is no XML declaration, and nothing follows the closing </policies>.
			Policy[] rs = Policy.FindAll();
            string xml = "<policies>\r\n";

            for (int i = 0; i < rs.Length; i++)
			{
                xml = xml + "\t<policy>\r\n";
				xml = xml + rs[i].GetXml(2);
				xml = xml + "\t</policy>\r\n";
			}
			xml = xml + "</policies>";
			return xml;
		}

        public static string FindSelectedToXml(CustomerList[] customers, int tabsNumber)
        {
            string xml = "";
            // Appends one <policies> block per customer with nothing between them, so more than
            // one customer produces several sibling roots.
            foreach (CustomerList c in customers)
            {
                xml += Policy.FindSelectedToXml(c.Policies, tabsNumber);
            }
            return xml;
        }

        public static string FindSelectedToXml(Policy[] policies, int tabsNumber)
        {
            Policy[] rs = policies;
            // With tabsNumber 1, the lines start "\t<policies>", then "\t\t<policy>", then fields
            // at three tabs. The closing </policies> has no line break after it.
            string xml = GetTabs(tabsNumber) + "<policies>\r\n";

            for (int i = 0; i < rs.Length; i++)
            {
                xml = xml + GetTabs(tabsNumber) + "\t<policy>\r\n";
                xml = xml + rs[i].GetXml(tabsNumber + 2);
                xml = xml + GetTabs(tabsNumber) + "\t</policy>\r\n";
            }
            xml = xml + GetTabs(tabsNumber) + "</policies>";
            return xml;
        }

		#endregion

	}
}
