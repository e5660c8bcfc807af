/*
 * Maps insurance policies: company, creation date, frequency, collected and summed amounts as
 * floats, an integer type code and the owning customer's id. Static methods wrap ActiveRecord
 * lookups by key, by customer, and by customer plus type, and DeleteByCustomer removes a
 * customer's policies one by one. The Customer and InsuranceOther properties fetch related records
 * on every read. GetXml serializes public properties by reflection. It skips null values and any
 * value whose text starts with the namespace prefix, which keeps objects printed by their type
 * name out of the output.
 */
using System;
using System.Collections;
using System.Reflection;
using Castle.ActiveRecord;

namespace WeldeLio.Data
{
	/// <summary>
	/// Summary description for Insurance_Data.
	/// </summary>
	[ActiveRecord("Insurance")]
	public class Insurance : ActiveRecordBase
	{

		#region Primary Keys And Properties

		/// <summary>
		/// Identifier field
		/// </summary>
		private int _insuranceid;

		/// <summary>
		///  InsuranceId
		/// </summary>
		[PrimaryKey(PrimaryKeyType.Sequence, "InsuranceId")] 

		public int Id
		{
			get { return _insuranceid;}
			set { _insuranceid = value;}
		}

		/// <summary>
		/// Company field
		/// </summary>
		private string _company;

		/// <summary>
		///  Company
		/// </summary>
		[Property("Company", Length=100)] 
		public string Company
		{
			get { return _company;}
			set { _company = value;}
		}

		/// <summary>
		/// CreatedDate field
		/// </summary>
		private DateTime _createddate;

		/// <summary>
		///  CreatedDate
		/// </summary>
		[Property("CreatedDate", NotNull=true)] 
		public DateTime CreatedDate
		{
			get { return _createddate;}
			set { _createddate = value;}
		}

		/// <summary>
		/// Frequency field
		/// </summary>
		private int _frequency;

		/// <summary>
		///  Frequency
		/// </summary>
		[Property("Frequency", NotNull=true)] 
		public int Frequency
		{
			get { return _frequency;}
			set { _frequency = value;}
		}

		/// <summary>
		/// CollectionValue field
		/// </summary>
		private float _collectionvalue;

		/// <summary>
		///  CollectionValue
		/// </summary>
		[Property("CollectionValue", NotNull=true)] 
		public float CollectionValue
		{
			get { return _collectionvalue;}
			set { _collectionvalue = value;}
		}

		/// <summary>
		/// SumValue field
		/// </summary>
		private float _sumvalue;

		/// <summary>
		///  SumValue
		/// </summary>
		[Property("SumValue", NotNull=true)] 
		public float SumValue
		{
			get { return _sumvalue;}
			set { _sumvalue = value;}
		}

		/// <summary>
		/// InsuranceType field
		/// </summary>
		private int _insurancetype;

		/// <summary>
		///  InsuranceType
		/// </summary>
		[Property("InsuranceType", NotNull=true)] 
		public int InsuranceType
		{
			get { return _insurancetype;}
			set { _insurancetype = value;}
		}

		/// <summary>
		/// CostomerId field
		/// </summary>
		private int _costomerId;

		/// <summary>
		///  CostomerId
		/// </summary>
		[Property("CustomerId", NotNull=true)] 
		public int CustomerId
		{
			get { return _costomerId;}
			set { _costomerId = value;}
		}

		/// <summary>
		/// Description field
		/// </summary>
		private string _description;

		public InsuranceOther InsuranceOther
		{
			// Looks up the InsuranceOther record that carries the same id as this insurance, on
			// every read.
			get { return InsuranceOther.Find(_insuranceid); }
		}

		/// <summary>
		/// Customer property
		/// </summary>
		/// <returns></returns>
		public Customer Customer
		{
			get { return Customer.Find(_costomerId);}
			// Only the customer's Id is kept; assigning null throws.
			set { _costomerId = value.Id;}
		}

		public string ListView
		{
			get
			{
				// Company, a space, then CreatedDate in the current culture's default format; a
				// null Company leaves only the leading space and the date.
				return String.Format("{0} {1}", Company, CreatedDate);
			}
		}
		#endregion

		#region Other Methods

		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll(typeof(Insurance));
		}

		public static Insurance[] FindAll()
		{
			return (Insurance[]) ActiveRecordBase.FindAll(typeof(Insurance));
		}

		public static Insurance Find(int id)
		{
			try
			{
				return (Insurance)ActiveRecordBase.FindByPrimaryKey(typeof(Insurance), id);
			}
			catch (Exception)
			{
				// Unknown ids or lookup errors return null.
				return null;
			}
		}

		public static Insurance[] FindByType(int customerid, int type)
		{
			Hashtable parameters = new Hashtable();
			// AllEq requires both entries to match, so only rows with this type for this customer
			// are returned.
			parameters.Add("InsuranceType", type);
			parameters.Add("CustomerId", customerid);

			return (Insurance[]) ActiveRecordBase.FindAll(typeof(Insurance), 
				NHibernate.Expression.Expression.AllEq(parameters));
		}

		public static Insurance[] FindByCustomer(int customerid)
		{
			// Unlike Find, query errors here propagate to the caller.
			return (Insurance[]) ActiveRecordBase.FindAllByProperty(typeof(Insurance), "CustomerId", customerid);
		}

		public static Insurance[] FindByCustomer(Customer customer)
		{
			return FindByCustomer(customer.Id);
		}

		public static void DeleteByCustomer(int customerid)
		{
			// Deletes row by row, so each record's own Delete runs.
			foreach (Insurance insurance in FindByCustomer(customerid))
				insurance.Delete();
		}

		public string GetXml()
		{
			return GetXml(0);
		}

		public string GetXml(int tabsNumber)
		{
			string result = "";
			string tabs = "";
			for (int i = 0; i < tabsNumber; i++)
				tabs += "\t";
			foreach (PropertyInfo property in GetType().GetProperties())
			{
				object tmp = property.GetValue(this, null);
				// Skips nulls and values whose text begins with the namespace prefix, such as an
				// object printed by its type name.
				if (tmp != null && !tmp.ToString().StartsWith("WeldeLio.Data."))
				{
					// Tag names are the property names lowercased, and values are XML-escaped.
					result += tabs+"<" + property.Name.ToLower() + ">" + System.Security.SecurityElement.Escape(tmp.ToString()) + "</" + property.Name.ToLower() + ">\r\n";
				}
			}

			return result;
		}
		#endregion
	}
}
