/*
 * Maps an address type table row, with a numeric identity key and a required name of up to 100
 * characters, to a record with lookups by id and name. Creation reuses an existing row with the
 * same name. Deletion is refused while any Address row still uses the type.
 */
using System;
using System.Collections;

using NHibernate.Expression;

using Castle.ActiveRecord;

namespace WeldeLio.Data
{
	/// <summary>
	/// Summary description for AddressType.
	/// </summary>
	[ActiveRecord("AddressType")]
	public class AddressType : ActiveRecordBase
	{
		int _addresstypeId;
		string _addresstypename;
		IList _addresses;

		[PrimaryKey(PrimaryKeyType.Identity, "AddressTypeId")]
		public int Id
		{
			get { return this._addresstypeId; }
			set { _addresstypeId = value; }
		}

		[Property("AddressTypeName", NotNull = true, Length = 100)]
		public string Name
		{
			get { return _addresstypename; }
			set { _addresstypename = value; }
		}

		
		

		/// <summary>
		/// Lets an address type be used where a string is expected, giving its Name, or null for a
		/// null instance.
		/// </summary>
		public static implicit operator string(AddressType addr)
		{
			if( addr != null )
				return addr.Name;
			return null;
		}

		public override string ToString()
		{
			return _addresstypename;
		}

		// static methods

		/// <summary>
		/// Znajduje wszystkie obiekty w tabeli adresów.
		/// </summary>
		/// <returns>Tablica AddressType z obiektami.</returns>
		public static AddressType[] FindAll()
		{
			// Any exception during the lookup yields null rather than an empty array, so callers
			// must check for null.
			try
			{
				return (AddressType[])FindAll(typeof(AddressType));
			}
			catch
			{
				return null;
			}
		}

		public static AddressType[] FindByName(string type)
		{
			return (AddressType[])FindAll(typeof(AddressType), Expression.Eq("Name", type));
		}

		/// <summary>
		/// Znajduje typ adresu o podanym identyfikatorze.
		/// </summary>
		public static AddressType Find(int id)
		{
			try
			{
				return (AddressType)FindByPrimaryKey(typeof(AddressType), id);
			}
			catch(Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Returns the id of the first row already named so, or creates a row and returns the
		/// identity value set by Create.
		/// </summary>
		public static int CreateAddressType(string name)
		{
			if (FindByName(name) == null || FindByName(name).Length==0)
			{
				AddressType t = new AddressType();
				t.Name = name;
				t.Create();
				// zwraca id nowego obiektu
				return t.Id;
			}
			else return FindByName(name)[0].Id;
		}

		/// <summary>
		/// Runs a raw SQL query for one Address row with this type id; if one is found,
		/// Data.DeleteMessage is called and nothing is deleted.
		/// </summary>
		public override void Delete()
		{
			// zapytanie o istnienie adresów z danym typem
			object dataNum = Data.ExecuteScalarSQL("SELECT * FROM Address WHERE AddressTypeId = " + Id + " LIMIT 1");

			if (dataNum != null)
			{
				Data.DeleteMessage();
				return;
			}

			base.Delete();
		}

		/// <summary>
		/// If any address has this type, calls Data.DeleteMessage and clears the adapter before the
		/// base handler. Any exception in these steps is caught and ignored.
		/// </summary>
		protected override void BeforeDelete(IDictionary adapter)
		{
			try
			{
				if( Address.FindByType(this.Id).Length > 0  )
				{
					Data.DeleteMessage();
					adapter.Clear();
				}
				base.BeforeDelete (adapter);
			}
			catch(Exception)
			{
			}
		}
	}
}
