/*
 * Persists a customer's free-text insurance entries through Castle ActiveRecord, with static
 * lookups and deletion by customer. It renders an entry as XML by reflecting over its public
 * properties. ToString returns the description, so an entry shows as its text wherever it is
 * turned into a string.
 */
using System;

namespace WeldeLio.Data
{
	using Castle.ActiveRecord;
	using NHibernate.Expression;

	#region InsuranceOther
	[ActiveRecord("InsuranceOther")]
	public class InsuranceOther : ActiveRecordBase
	{
		private int _insuranceid;
		private string _description;
		private int _customerid;

		[PrimaryKey(PrimaryKeyType.Identity, "InsuranceId")]
		public int
			Id
		{
			get
			{ return _insuranceid; }
			set
			{ _insuranceid = value; }

		}

		[Property("Description", NotNull = true)]
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		[Property("CustomerId", NotNull = true)]
		public int CustomerId
		{
			get { return _customerid; }
			set { _customerid = value; }
		}

		public Customer Customer
		{
			// Each read runs a new lookup, and the setter reads value.Id, so it needs a non-null
			// customer.
			get { return Customer.Find(_customerid); }
			set { _customerid = value.Id; }
		}

		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll(typeof(InsuranceOther));
		}

		public static InsuranceOther[] FindAll()
		{
			return (InsuranceOther[])ActiveRecordBase.FindAll(typeof(InsuranceOther));
		}

		public static InsuranceOther Find(int id)
		{
			try
			{
				return (InsuranceOther)ActiveRecordBase.FindByPrimaryKey(typeof(InsuranceOther), id);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public static InsuranceOther[] FindByCustomer(int customerid)
		{
			return  (InsuranceOther[])ActiveRecordBase.FindAllByProperty(typeof(InsuranceOther), "CustomerId", customerid);
		}

		public static InsuranceOther[] FindByCustomer(Customer customer)
		{
			// Needs a non-null customer, as it reads customer.Id.
			return FindByCustomer(customer.Id);
		}

		public static void DeleteByCustomer(int customerid)
		{
			// Loads the customer's entries, then deletes each one separately.
			foreach (InsuranceOther ch in InsuranceOther.FindByCustomer(customerid))
			{
				ch.Delete();
			}
		}

		public override string ToString()
		{
			return _description;
		}

		/// <summary>
		/// metoda zwracajactry zapis obiektu w instancji jako XML
		/// </summary>
		/// <returns>zawartosc pliku XML dla danego klienta</returns>
		public string GetXml()
		{
			return GetXml(0);
		}
		/// <summary>
		/// metoda zwracajactry zapis obiektu w instancji jako XML
		/// </summary>
		/// <returns>zawartosc pliku XML dla danego klienta</returns>
		public string GetXml(int tabsNumber)
		{
			string xml = "";
			string tabs = "";
			// tabsNumber tab characters prefix each element. The value 0, as passed by GetXml(),
			// gives none, and a negative count behaves the same.
			for (int i = 0; i < tabsNumber; i++)
				tabs += "\t";
			//tworzenie xml'a opartego o wlasnosci obiektu, tagi odpowiadaja nazwom wlasnosci dla danego obiektu
			foreach (System.Reflection.PropertyInfo pi in this.GetType().GetProperties())
			{
				object val = pi.GetValue(this, null);
				// Tags are lowercase property names and values are escaped. Values whose text
				// starts with the namespace prefix, as objects without their own ToString give,
				// are left out, and the Customer getter runs a lookup.
				if (val != null && !val.ToString().StartsWith("WeldeLio.Data."))
					xml += tabs + "<" + pi.Name.ToLower() + ">" + System.Security.SecurityElement.Escape(val.ToString()) + "</" + pi.Name.ToLower() + ">\r\n";
			}
			return xml;
		}
	}
	#endregion
}
