using System;
using System.Collections;
using System.Reflection;

using NHibernate.Expression;

using Castle.ActiveRecord;

namespace WeldeLio.Data
{
	/// <summary>
	/// Tabela okresów opłacenia polisy.
	/// </summary>
	[ActiveRecord("PolicyYears")]
	public class PolicyYears : ActiveRecordBase
	{
		/// <summary>
		/// Each row covers one policy number and one year.
		/// </summary>
		int _policyyearsid;
		string _policynumber;
		int _year;
		float _collection;
		int _collectiontypeid;
		int _paytypeid;
		float _insuranceheight;
		PayType _paytype;
		CollectionType _collectiontype;
		float _policyvalue, _drawingsvalue;

		[PrimaryKey(PrimaryKeyType.Identity, "PolicyYearsId")]
		public int Id
		{
			get { return _policyyearsid; }
			set { _policyyearsid = value; }
		}

		[Property("PolicyNumber", NotNull = true, Length = 50)]
		public string PolicyNumber
		{
			get { return _policynumber; }
			set { _policynumber = value; }	
		}

		[Property("Year", NotNull=true)]
		public int Year
		{
			get{return _year;}
			set{_year = value;}
		}

		[Property("Collection", NotNull=true)]
		public float Collection
		{
			get{return _collection;}
			set{_collection = value;}
		}

		[Property("CollectionTypeId", NotNull=true)]
		public int CollectionTypeId
		{
			get{return _collectiontypeid;}
			set{_collectiontypeid = value;}
		}

		[Property("PayTypeId", NotNull=true)]
		public int PayTypeId
		{
			get{return _paytypeid;}
			set{_paytypeid = value;}
		}

		[Property("InsuranceHeight", NotNull = true)]
		public float InsuranceHeight
		{
		    get{return _insuranceheight;}
			set{_insuranceheight = value;}
		}

		[Property("PolicyValue", NotNull = true)]
		public float PolicyValue
		{
			get { return _policyvalue; }
			set { _policyvalue = value; }
		}

		[Property("DrawingsValue", NotNull = true)]
		public float DrawingsValue
		{
			get { return _drawingsvalue; }
			set { _drawingsvalue = value; }
		}

		/// <summary>
		/// The first read loads the pay type by id and caches it. The setter keeps the id and the
		/// cached object in step, and it throws if given null.
		/// </summary>
		public PayType TypeOfPayment
		{
			get
			{
				if( _paytype == null )
					_paytype = PayType.Find(PayTypeId);
				return _paytype;
			}
			set
			{
				PayTypeId = value.Id;
				_paytype = value;
			}
		}

		/// <summary>
		/// Lazy loading and caching work the same way as in TypeOfPayment.
		/// </summary>
		public CollectionType TypeOfCollection
		{
			get
			{
				if( _collectiontype == null )
					_collectiontype = CollectionType.Find(CollectionTypeId);
				return _collectiontype;
			}
			set
			{
				CollectionTypeId = value.Id;
				_collectiontype = value;
			}
		}

		public string ListValue
		{
			get
			{
				// Number ABC and year 3 give "Nr. ABC [3]".
				return String.Format("Nr. {0} [{1}]", PolicyNumber, Year);
			}
		}


		/// <summary>
		/// Zwraca wszystkie polisy o podanym numerze.
		/// </summary>
		/// <param name="policyNumber">Numer polisy.</param>
		/// <returns>Tablica polis.</returns>
		public static PolicyYears[] FindByPolicy(string policyNumber)
		{
			return (PolicyYears[])FindAllByProperty(typeof(PolicyYears), "PolicyNumber", policyNumber);
		}

		/// <summary>
		/// Usuwa wszystkie rachunki do danej polisy.
		/// </summary>
		/// <param name="policyNumber">Numer polisy.</param>
		public static void DeleteByPolicy(string policyNumber)
		{
			// Rows are deleted one at a time, so each one goes through BeforeDelete.
			foreach(PolicyYears years in FindByPolicy(policyNumber))
				years.Delete();
		}
		

		/// <summary>
		/// Usuwa wszystkie okresy polis.
		/// </summary>
		public static void DeleteAll()
		{
			DeleteAll(typeof(PolicyYears));
		}

		/// <summary>
		/// Zwraca wszystkie rachunki z bazy danych.
		/// </summary>
		/// <returns>Tablica obiektow typu Rachunek</returns>
		public static PolicyYears[] FindAll()
		{
			return (PolicyYears[])FindAll(typeof(PolicyYears));
		}

		/// <summary>
		/// Znajduje rachunke o podanym identyfikatorze.
		/// </summary>
		/// <param name="id">Identyfikator rachunku.</param>
		public static PolicyYears Find(int id)
		{
			// Any lookup failure returns null instead of throwing.
			try
			{
				return (PolicyYears)FindByPrimaryKey(typeof(PolicyYears), id);
			}
			catch (Exception)
			{
				return null;
			}
		}


		/// <summary>
		/// Znajduje wszystkie rachunki odpowiadające kryteriom podanym w tablicy
		/// </summary>
		public static PolicyYears[] FindAllByCriterions(ICriterion[] criterions)
		{
			return (PolicyYears[])FindAll(typeof(PolicyYears), criterions);
		}

		/// <summary>
		/// Spawdzanie czy sposób płatności jest używany
		/// </summary>
		public static bool IsCollectionUsed(int id)
		{
			if (FindAll(typeof(PolicyYears), Expression.Eq("CollectionTypeId", id)).Length > 0)
				return true;
			return false;
		}

		/// <summary>
		/// Spawdza czy typ finansowy jest używany
		/// </summary>
		public static bool IsPayTypeUsed(int id)
		{
			if (FindAll(typeof(PolicyYears), Expression.Eq("PayTypeId", id)).Length > 0)
				return true;
			return false;
		}

		/// <summary>
		/// Pobiera tablice z polisami po ich numerze
		/// </summary>
		/// <param name="policynumber">Numer polisy</param>
		/// <returns>Tablica z obiektami typu Polisa</returns>
		public static PolicyYears[] FindByPolicyNumber(string policynumber)
		{
			ICriterion[] crits = new ICriterion[1];
			// Without % in the argument, this is a case-insensitive exact match.
			crits[0] = Expression.InsensitiveLike("PolicyNumber", policynumber);
			return (PolicyYears[])FindAll(typeof (PolicyYears), crits);
		}

		public static PolicyYears FindByPolicyNumber(string policynumber, int year)
		{
			ICriterion[] crits = new ICriterion[1];
			crits[0] = Expression.And(Expression.InsensitiveLike("PolicyNumber", policynumber), Expression.Eq("Year", year));
			// Returns the first match, or null when there is none.
			return (PolicyYears)FindFirst(typeof(PolicyYears), crits);
		}

		public void ReloadDepencies()
		{
		}

		/// <summary>
		/// Zdarzenie podczas usuwania obiektu z bazy danych.
		/// </summary>
		protected override void BeforeDelete(IDictionary adapter)
		{
			base.BeforeDelete (adapter);
		}

		/// <summary>
		/// Zwraca obiekt w postaci xml
		/// </summary>
		public string GetXml()
		{
			return GetXml(0);
		}

		/// <summary>
		/// Zwraca obiekt w postaci xml i ustawia ilość tabów
		/// </summary>
		public string GetXml(int tabsNumber)
		{
			string result = "";
			string tabs = "";
			for(int i = 0; i < tabsNumber; i++)
			{
				tabs += "\t";
			}			

			// Every public property is written out, including TypeOfPayment and TypeOfCollection,
			// which trigger their lookups.
			PropertyInfo[] pinfo = this.GetType().GetProperties();	// pobranie wszystkich propercji obiektu

			foreach (PropertyInfo p in pinfo)
				result += tabs + "<" + p.Name.ToLower() + ">" + System.Security.SecurityElement.Escape(Convert.ToString(p.GetValue(this, null))) + "</" + p.Name.ToLower() + ">\r\n";

			return result;
		}

		/// <summary>
		/// Zwraca wszystkie okresy polis w postaci xml
		/// </summary>
		public static string FindAllToXml()
		{
			PolicyYears[] years = FindAll();
			string result = "<policiesyears>\r\n";
			for (int i = 0; i < years.Length; i++)
			{
				result += "\t<policyyear>\r\n";

				result += years[i].GetXml(2);

				result += "\t</policyyear>\r\n";
			}
			result += "</policiesyears>";
			return result;
		}

	}
}
