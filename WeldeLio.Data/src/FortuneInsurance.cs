/*
 * Maps the FortuneInsurance table to an ActiveRecord policy entity with customer, number, dates,
 * amounts, currency, optional insurer and check reference. Static finders query by key, customer,
 * number, insurer, check id, caller-built criteria or a StartFrom date range. HeightCurrency joins
 * the amount with the name found through Currencies, tying this entity to that table by
 * CurrencyId. Currencies in turn refuses to delete a currency that any policy here still refers
 * to.
 */
using System;
using Castle.ActiveRecord;
using NHibernate.Expression;

using Nullables;

namespace WeldeLio.Data
{
	[ActiveRecord("FortuneInsurance")]
	public class FortuneInsurance : ActiveRecordBase
	{
		/// <summary>
		/// Starts at -1 so an unsaved policy is told apart from a stored one; the database assigns
		/// the real key.
		/// </summary>
		private int _fortuneInsuranceId = -1;
		private DateTime _endOn;
		private DateTime _startFrom;
		private DateTime _createDate;
		private int _customerId;
		private string _number;
		/// <summary>
		/// Also defaults to -1, the value present until a check is linked.
		/// </summary>
		private int _checkId = -1;
		private double _height;
		private int _currencyId;
		/// <summary>
		/// Nullable so a policy can exist without an insurance company.
		/// </summary>
		private NullableInt32 _insuranceCompanyId;

		private double _collection;
		private double _provision;
		private double _provisionHeight;

		private string _desc;

		[PrimaryKey(PrimaryKeyType.Identity, "Id")]
		public int Id
		{
			get { return _fortuneInsuranceId; }
			set { _fortuneInsuranceId = value; }
		}

		[Property("CustomerId")]
		public int CustomerId
		{
			get { return _customerId; }
			set { _customerId = value; }
		}

		[Property("Number")]
		public string Number
		{
			get { return _number; }
			set { _number = value; }
		}
		[Property("InsuranceCompanyId")]
		public NullableInt32 InsuranceCompanyId
		{
			get
			{
				// Returns the stored id when present; otherwise the DBNull.Value conversion
				// supplies the empty case.
				if (_insuranceCompanyId.HasValue)
				{
					return (NullableInt32)_insuranceCompanyId.Value;
				}
				return (NullableInt32)System.DBNull.Value;
			}
			set { _insuranceCompanyId = value; }
		}

		[Property("Desc")]
		public string Desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		[Property("StartFrom")]
		public DateTime StartFrom
		{
			get { return _startFrom; }
			set { _startFrom = value; }
		}
		[Property("CreateDate")]
		public DateTime CreateDate
		{
			get { return _createDate; }
			set { _createDate = value; }
		}
		[Property("EndOn")]
		public DateTime EndOn
		{
			get { return _endOn; }
			set { _endOn = value; }
		}

		[Property("Height")]
		public double Height
		{
			get { return _height; }
			set { _height = value; }
		}

		public string HeightCurrency
		{
			get 
			{
				try 
				{
					// With height 1500 and a currency named EUR this gives "1500 EUR"; if
					// Currencies.Find returns null, reading Name throws and the catch below
					// applies.
					return string.Format("{0} {1}", _height.ToString(), Currencies.Find(_currencyId).Name);
				}
				catch
				{
					// Falls back to the bare amount, so a missing currency never breaks display.
					return  _height.ToString();
				}
			}
		}

		[Property("CurrencyId")]
		public int CurrencyId
		{
			get { return _currencyId; }
			set { _currencyId = value; }
		}

		[Property("Collection")]
		public double Collection
		{
			get { return _collection; }
			set { _collection = value; }
		}

		[Property("Provision")]
		public double Provision
		{
			get { return _provision; }
			set { _provision = value; }
		}

		[Property("ProvisionHeight")]
		public double ProvisionHeight
		{
			get { return _provisionHeight; }
			set { _provisionHeight = value; }
		}

		[Property("CheckId")]
		public int CheckId
		{
			get { return _checkId; }
			set { _checkId = value; }
		}
		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll( typeof(FortuneInsurance) );
		}

		public static FortuneInsurance[] FindAll()
		{
			return (FortuneInsurance[])ActiveRecordBase.FindAll( typeof(FortuneInsurance) );
		}

		public static bool PolicyExists( string policyNumber, string id )
		{
			// Takes the first policy whose Number equals policyNumber.
			FortuneInsurance governmental = (FortuneInsurance)FortuneInsurance.FindFirst( typeof(FortuneInsurance), Expression.Eq("Number", policyNumber) );
			// True only when such a policy exists and its Number differs from the second argument:
			// with "A1" stored, ("A1","A1") gives false and ("A1","B2") gives true.
			if (governmental != null && governmental.Number != id)
				return true;
			return false;
		}

		public static FortuneInsurance Find(int id)
		{
			try
			{
				return (FortuneInsurance)ActiveRecordBase.FindByPrimaryKey( typeof(FortuneInsurance), id );
			}
			catch(Exception)
			{
				return null;
			}
		}

		public static FortuneInsurance[] FindByCustomer(int customerid)
		{
			return (FortuneInsurance[])ActiveRecordBase.FindAllByProperty(typeof(FortuneInsurance), "CustomerId", customerid );
		}

		public static FortuneInsurance FindByNumber(string number)
		{
			System.Type type = typeof(FortuneInsurance);
			// Returns the first match only; duplicate numbers beyond it are ignored.
			FortuneInsurance result = (FortuneInsurance)FortuneInsurance.FindFirst( type, Expression.Eq("Number", number));
			return result;
		}

		public static FortuneInsurance[] FindByInsuranceCompanyId(int insurancecompanyid)
		{
			return (FortuneInsurance[])ActiveRecordBase.FindAllByProperty(typeof(FortuneInsurance),
				"InsuranceCompanyId", insurancecompanyid );
		}

		public static FortuneInsurance FindByCheckId(int checkId)
		{
			System.Type type = typeof(FortuneInsurance);
			// Only the first policy linked to the check is returned.
			FortuneInsurance result = (FortuneInsurance)FortuneInsurance.FindFirst( type, Expression.Eq("CheckId", checkId));
			return result;
		}
		public static FortuneInsurance[] FindAllByCriterions(ICriterion[] criterions)
		{
			// The criteria are passed straight through, so callers must name mapped properties.
			return (FortuneInsurance[])ActiveRecordBase.FindAll( typeof(FortuneInsurance), criterions);
		}

		public static FortuneInsurance[] FindBetween(System.DateTime start, System.DateTime end)
		{
			ICriterion[] criteria = new ICriterion[1];
			Order[] list = new Order[1];
			// Second argument true sorts ascending, earliest StartFrom first.
			list[0] = new Order("StartFrom", true);
			// SQL BETWEEN includes both bounds, so policies starting exactly on start or end are
			// returned.
			criteria[0] = Expression.Between("StartFrom",start,end);
			
			return (FortuneInsurance[])ActiveRecordBase.FindAll( typeof(FortuneInsurance), list, criteria );
		}
	}
}
