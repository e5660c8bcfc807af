using System;

namespace WeldeLio.Data
{
	using Castle.ActiveRecord;
	using NHibernate.Expression;

	#region Address
	/// <summary>
	/// Postal address of a customer, with its type kept as a plain AddressTypeId.
	/// </summary>
	[ActiveRecord("Address")]
	public class Address : ActiveRecordBase
	{
		private int _addressid;
		private string _street;
		private string _city;
		private string _zipcode;
		private string _state;
		private string _description;
		private int _customerId;
		private int _addresstypeId;
		private AddressType _addr;

		/// <summary>
		/// klucz glowny-ID adresu
		/// </summary>
		[PrimaryKey(PrimaryKeyType.Identity, "AddressId")]
		public int Id
		{
			get
			{ return _addressid; }
			set
			{ _addressid = value; }

		}

		/// <summary>
		/// ulica
		/// </summary>
		[Property("Street", NotNull = true, Length = 80)]
		public string Street
		{
			get { return _street; }
			set { _street = value; }
		}


		/// <summary>
		/// panstwo
		/// </summary>
		[Property("State", Length = 50)]
		public string State
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// miasto
		/// </summary>
		[Property("City", NotNull = true, Length = 50)]
		public string City
		{
			get { return _city; }
			set { _city = value; }
		}

		/// <summary>
		/// kod pocztowy
		/// </summary>
		[Property("ZipCode", NotNull = true, Length = 6)]
		public string ZipCode
		{
			get { return _zipcode; }
			set { _zipcode = value; }
		}

		/// <summary>
		/// notatka
		/// </summary>
		[Property("Description")]
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		/// <summary>
		/// wlasciciel adresu
		/// </summary>
		[Property("CustomerId", NotNull = true)]
		public int CustomerId
		{
			get { return _customerId; }
			set { _customerId = value; }
		}

		/// <summary>
		/// typ adresu
		/// </summary>
		[Property("AddressTypeId",NotNull=true)]
		public int AddressTypeId
		{
			get { return _addresstypeId; }
			set { _addresstypeId = value; }
		}

		/// <summary>
		/// Each get queries by CustomerId. Set needs a non-null customer.
		/// </summary>
		public Customer Customer
		{
			get { return Customer.Find(_customerId); }
			set { _customerId = value.Id; }
		}

		/// <summary>
		/// Get always looks up by AddressTypeId, so it reflects the stored column.
		/// </summary>
		public AddressType AddressType
		{
			get { return AddressType.Find(_addresstypeId); }
			set { _addr = value; if (value != null) _addresstypeId = value.Id; }
		}

		 /// <summary>
         /// wartość, która robi elementem listy
         /// </summary>
        public string ListValue
		{
			get
			{
				// Unsaved addresses (Id 0 or below) show empty text. City and Street must be
				// non-null here, or Trim throws. Example: "Kraków ul. Długa 5".
				if (Id > 0)
				{
					if (City.Trim().Length > 0 || Street.Trim().Length > 0)
						return City + " ul. " + Street;
					else
						return "";
				}
				else
					return "";
			}
		}

		/// <summary>
		/// metoda usuwa wszystkie adresy
		/// </summary>
		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll(typeof(Address));
		}
		/// <summary>
		/// metoda zwraca listę wszystkich adresów
		/// </summary>
		/// <returns>zwraca tablice adresów</returns>
		public static Address[] FindAll()
		{
			return (Address[])ActiveRecordBase.FindAll(typeof(Address));
		}
		/// <summary>
		/// zwraca obiekt adresu o określonym ID
		/// </summary>
		/// <param name="id">id adresu</param>
		/// <returns>obiekt adres</returns>
		public static Address Find(int id)
		{
			// Any lookup failure gives null.
			try
			{
				return (Address)ActiveRecordBase.FindByPrimaryKey(typeof(Address), id);
			}
			catch (Exception)
			{
				return null;
			}
		}
		/// <summary>
		/// znajduje wszystkie recordy danego klienta
		/// </summary>
		/// <param name="customerid"></param>
		/// <returns>tablica obiektow</returns>
		public static Address[] FindByCustomer(int customerid)
		{
			return  (Address[])ActiveRecordBase.FindAllByProperty(typeof(Address), "CustomerId", customerid);
		}
		/// <summary>
		/// znajduje wszystkie recordy danego klienta
		/// </summary>
		/// <param name="customer"></param>
		/// <returns>tablica obiektow</returns>
		public static Address[] FindByCustomer(Customer customer)
		{
			return FindByCustomer(customer.Id);
		}
		/// <summary>
		/// usuwa wszystko co jest zwiazane z klientem
		/// </summary>
		/// <param name="customerid"></param>
		public static void DeleteByCustomer(int customerid)
		{
			// Deletes one row at a time. A customer with no addresses does nothing.
			foreach (Address ad in Address.FindByCustomer(customerid))
			{
				ad.Delete();
			}
		}

		/// <summary>
		/// wyszukuje adresy za pomoca typu adresu
		/// </summary>
		/// <param name="typeid"></param>
		/// <returns></returns>
		public static Address[] FindByType(int typeid)
		{
			return (Address[])ActiveRecordBase.FindAll(typeof(Address), Expression.Eq("AddressTypeId", typeid));
		}

		/// <summary>
		/// wyszukuje adresy za pomocy typu adresu i klienta
		/// </summary>
		/// <param name="typeid"></param>
		/// <param name="customerId"></param>
		/// <returns></returns>
		public static Address[] FindByCustomerAndType(int typeid,int customerId)
		{
			return (Address[])ActiveRecordBase.FindAll(typeof(Address),
				Expression.And(Expression.Eq("AddressTypeId", typeid),Expression.Eq("CustomerId",customerId)));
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
			for (int i = 0; i < tabsNumber; i++)
				tabs += "\t";
			//tworzenie xml'a opartego o wlasnosci obiektu, tagi odpowiadaja nazwom wlasnosci dla danego obiektu
			foreach (System.Reflection.PropertyInfo pi in this.GetType().GetProperties())
			{
				// Entity-valued properties (Customer, AddressType) are skipped by the namespace
				// prefix check, but their getters still query the database.
				object val = pi.GetValue(this, null);
				if (val != null && !val.ToString().StartsWith("WeldeLio.Data."))
					xml += tabs + "<" + pi.Name.ToLower() + ">" + System.Security.SecurityElement.Escape(val.ToString()) + "</" + pi.Name.ToLower() + ">\r\n";
			}
			return xml;
		}

		/// <summary>
		/// Wraps each address in an "&lt;address&gt;" element inside "&lt;addresses&gt;", with
		/// property tags indented by two tabs. An empty table gives just the opening and closing
		/// tags.
		/// </summary>
		public static string FindAllToXml()
		{
			Address[] aList = Address.FindAll();
			string xml = "<addresses>\r\n";
			for (int i = 0; i < aList.Length; i++)
			{
				xml += "\t<address>\r\n";
				xml += aList[i].GetXml(2);
				xml += "\t</address>\r\n";
			}
			xml += "</addresses>";
			return xml;
		}

		/// <summary>
		/// Same output as FindAllToXml without the address whose id matches. An id that matches
		/// nothing leaves every address in.
		/// </summary>
		public static string FindAllToXmlExcept(int id)
		{
			Address[] aList = Address.FindAll();
			string xml = "<addresses>\r\n";
			for (int i = 0; i < aList.Length; i++)
			{
				if (aList[i]._addressid != id)
				{
					xml += "\t<address>\r\n";
					xml += aList[i].GetXml(2);
					xml += "\t</address>\r\n";
				}
			}
			xml += "</addresses>";
			return xml;
		}
		/// <summary>
		/// Loads every address and filters by customer in memory, leaving out exceptAddress.
		/// Passing an id no address has keeps all of that customer's addresses.
		/// </summary>
		public static string FindToXmlByCustomerId(int id,int exceptAddress)
		{
			Address[] aList = Address.FindAll();
			string xml = "<addresses>\r\n";
			for (int i = 0; i < aList.Length; i++)
			{
				if (aList[i]._customerId == id && aList[i]._addressid != exceptAddress)
				{
					xml += "\t<address>\r\n";
					xml += aList[i].GetXml(2);
					xml += "\t</address>\r\n";
				}
			}
			xml += "</addresses>";
			return xml;
		}
	}
	#endregion
}
