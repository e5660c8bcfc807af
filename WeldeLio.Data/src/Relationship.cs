/*
 * Maps a Relationship row that joins two customer ids, FirstPerson and SecondPerson, under a
 * relation-type label of up to 30 characters. Each finder searches one side, and DeleteByCustomer
 * runs both so a customer's links are removed wherever they appear. FirstCustomer and
 * SecondCustomer fetch the customer on each read. GetXml serializes public properties by
 * reflection, with GetTabs supplying the indent; a failure on one property drops only that tag.
 */
using System;
using System.Reflection;
using Castle.ActiveRecord;

namespace WeldeLio.Data
{
	/// <summary>
	/// Summary description for Relationship.
	/// </summary>
	[ActiveRecord("Relationship")]
	public class Relationship : ActiveRecordBase
	{
		#region Primary Keys and Properties

		/// <summary>
		/// Identifier field
		/// </summary>
		private int _relationid;

		/// <summary>
		///  Identifier field
		/// </summary>
		[PrimaryKey(PrimaryKeyType.Sequence, "RelationId")] 
		public int Id
		{
			get { return _relationid;}
			set { _relationid = value;}
		}
		
		/// <summary>
		/// FirstCustomer field
		/// </summary>
		private int _firstperson;

		/// <summary>
		///  FirstCustomer
		/// </summary>
		[Property("FirstPerson", NotNull=true)] 
		public int FirstPerson
		{
			get { return _firstperson;}
			set { _firstperson = value;}
		}

		public Customer FirstCustomer
		{
			// Runs Customer.Find on each read; there is no setter, so change FirstPerson to
			// relink.
			get { return Customer.Find(_firstperson); }
		} 
		
		/// <summary>
		/// SecondCustomer field
		/// </summary>
		private int _secondperson;

		/// <summary>
		///  SecondCustomer
		/// </summary>
		[Property("SecondPerson", NotNull=true)] 
		public int SecondPerson
		{
			get { return _secondperson;}
			set { _secondperson = value;}
		}

		public Customer SecondCustomer
		{
			get { return Customer.Find(_secondperson); }
		}

		/// <summary>
		/// RelationType field
		/// </summary>
		private string _relationtype;

		/// <summary>
		///  RelationType
		/// </summary>
		[Property("RelationType", Length=30, NotNull=true)] 
		public string RelationType
		{
			get { return _relationtype;}
			set { _relationtype = value;}
		}
		#endregion

		#region Other Methods

		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll(typeof(Relationship));
		}

		public static Relationship[] FindAll()
		{
			return (Relationship[]) ActiveRecordBase.FindAll(typeof(Relationship));
		}

		public static Relationship Find(int id)
		{
			try
			{
				// Unknown ids or lookup errors return null.
				return (Relationship)ActiveRecordBase.FindByPrimaryKey(typeof(Relationship), id);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public static Relationship[] FindByCustomer(int customerid)
		{
			// Matches only the FirstPerson column; FindBySecondCustomer covers the other side.
			return (Relationship[]) ActiveRecordBase.FindAllByProperty(typeof(Relationship), "FirstPerson", customerid);
		}

		public static Relationship[] FindByCustomer(Customer customer)
		{
			return FindByCustomer(customer.Id);
		}

		public static Relationship[] FindBySecondCustomer(int customerid)
		{
			return (Relationship[]) ActiveRecordBase.FindAllByProperty(typeof(Relationship), "SecondPerson", customerid);
		}

		public static Relationship[] FindBySecondCustomer(Customer customer)
		{
			return FindBySecondCustomer(customer.Id);
		}

		public static void DeleteByCustomer(int customerid)
		{
			// Both columns are searched, so the customer is cleared from either end of a
			// relationship.
			foreach (Relationship relationship in FindByCustomer(customerid))
				relationship.Delete();
			foreach (Relationship relationship in FindBySecondCustomer(customerid))
				relationship.Delete();
		}

		public string GetXml()
		{
			return GetXml(0);
		}

		private static string GetTabs(int tabsNumber)
		{
			string tabs ="";
			// Zero or negative counts give an empty indent.
			for (int i = 0; i < tabsNumber; i++)
				tabs += "\t";
			return tabs;
		}

		public string GetXml(int tabsNumber)
		{
			string result = "";
			string tabs = GetTabs(tabsNumber);
			foreach (PropertyInfo property in GetType().GetProperties())
			{
				object tmp = property.GetValue(this, null);
				// Skips nulls and values whose text begins with the namespace prefix, such as any
				// object printed by its type name.
				if (tmp != null && !tmp.ToString().StartsWith("WeldeLio.Data."))
				{
					// An exception while building a tag is swallowed, which omits that property
					// but keeps the rest.
					try{result += tabs+"<" + property.Name.ToLower() + ">" + System.Security.SecurityElement.Escape(tmp.ToString()) + "</" + property.Name.ToLower() + ">\r\n";}
					catch (Exception){}
				}
			}

			return result;
		}
		#endregion
	}
}
