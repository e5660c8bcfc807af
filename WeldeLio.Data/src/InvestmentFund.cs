/*
 * Maps the InvestmentFund table, where each fund has a unique required name of at most 70
 * characters and belongs to one customer through the integer CustomerId. The Customer property
 * stores only that id and runs a lookup each time it is read. Static finders select funds by key
 * or by customer, and DeleteByCustomer deletes each match one at a time. GetXml turns the public
 * properties into flat elements through reflection.
 */
using System;
using NHibernate.Expression;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;
using System.Reflection;

namespace WeldeLio.Data
{
	[ActiveRecord("InvestmentFund")]
	public class InvestmentFund : ActiveRecordBase
	{

		#region [ Fields ]
		private int _investmentfundid;
		private string _name;
		private string _description;
		private int _customerid;
		#endregion

		#region [ Properties ]
		[PrimaryKey(PrimaryKeyType.Native, "InvestmentFundId")]
		public int Id
		{
			get {return _investmentfundid;}
			set {_investmentfundid = value;}
		}

		[Property("InvestmentFundName", NotNull = true, Unique = true, Length = 70)]
		public string Name
		{
			get {return _name;}
			set {_name = value;}
		}

		[Property("Description")]
		public string Description
		{
			get {return _description;}
			set {_description = value;}
		}

		[Property("CustomerId", NotNull = true)]
		public int CustomerId
		{
			get {return _customerid;}
			set {_customerid = value;}
		}
		#endregion

		#region [ Getters / Setters ]

		/// <summary>
		/// The getter runs Customer.Find on every read, so it returns null if the id matches no
		/// customer. The setter copies only value.Id, so passing null throws.
		/// </summary>
		public Customer Customer
		{
			get {return Customer.Find(_customerid);}
			set {_customerid = value.Id;}
		}
		
		#endregion

		#region [ ListView helpers ]
		
		public string ListValue
		{
			get
			{
				return string.Format("{0}", Name);
			}
		}
		
		#endregion [ ListView helpers ]
				
		#region [ returns  ]
		
		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll(typeof(InvestmentFund));
		}
		public static InvestmentFund[] FindAll()
		{
			return (InvestmentFund[]) ActiveRecordBase.FindAll(typeof(InvestmentFund));
		}
		/// <summary>
		/// Any exception, including a missing key, is returned as null.
		/// </summary>
		public static InvestmentFund Find(int id)
		{
			
			try
			{
				return (InvestmentFund) ActiveRecordBase.FindByPrimaryKey(typeof(InvestmentFund), id);
			}
			catch(Exception) { return null; } 
		}

		public static InvestmentFund[] FindByCustomer(int customerid)
		{
			return (InvestmentFund[]) ActiveRecordBase.FindAllByProperty(
				typeof(InvestmentFund), 
				"CustomerId", 
				customerid
			); 
		}

		public static InvestmentFund[] FindByCustomer(Customer customer)
		{
			return FindByCustomer(customer.Id);
		}

		/// <summary>
		/// Each fund goes through its own Delete call rather than a bulk statement, so per-record
		/// delete handling runs for every fund.
		/// </summary>
		public static void DeleteByCustomer(int customerid)
		{
			foreach(InvestmentFund ft in FindByCustomer(customerid))
				ft.Delete();
		}
		
		/// <summary>
		/// Reflection reads every public property, so the export includes computed ones. For
		/// example, ListValue appears as &lt;listvalue&gt; and Customer runs a lookup. With
		/// tabsNumber 2 and Name "X", one line is "\t\t&lt;name&gt;X&lt;/name&gt;\r\n". A value of
		/// zero or less adds no indent.
		/// </summary>
		public string GetXml(int tabsNumber)
		{
			string xml = "";	// returned xml
			// generate tabs		
			string tabs = "";
			for(int i = 0; i < tabsNumber; i++)
				tabs = tabs + "\t";
			
			PropertyInfo[] props = this.GetType().GetProperties();
			
			foreach(PropertyInfo prop in props)
			{
				// Unlike Policy.GetXml, a property that throws here is not caught and aborts the
				// export. Values are XML-escaped.
				object val = prop.GetValue(this, null);
				// Null values produce no element. Element names are property names in lower case,
				// so CustomerId becomes <customerid>.
				if(val!=null && !(val.ToString().StartsWith("WeldeLio.Data.")) ) 
					xml = xml + tabs + "<" + prop.Name.ToLower() + ">" + System.Security.SecurityElement.Escape(val.ToString()) + "</" + prop.Name.ToLower() + ">\r\n";
			}

			return xml;
		}
		
		#endregion
		

	}
}
