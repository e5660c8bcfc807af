/*
 * Maps the Currencies table to an ActiveRecord entity with an identity key and a required name of
 * at most 50 characters. Static helpers list all rows or find one by key. BeforeDelete throws when
 * any FortuneInsurance row still carries this currency's Id, which stops the delete.
 */
using System;
using System.Collections;
using Castle.ActiveRecord;

namespace WeldeLio.Data
{
	/// <summary>
	/// This entity is responsible for dictionary of currencies.
	/// </summary>
	[ActiveRecord("Currencies")]
	public class Currencies : ActiveRecordBase
	{
		private int _id;
		private string _name;

		[PrimaryKey(PrimaryKeyType.Identity, "Id")]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		[Property("Name", Length = 50, NotNull = true)]
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll( typeof(Currencies) );
		}

		public static Currencies[] FindAll()
		{
			return (Currencies[])ActiveRecordBase.FindAll( typeof(Currencies) );
		}

		public static Currencies Find(int id)
		{
			try
			{
				// Any failure during lookup is caught and reported as null.
				return (Currencies)ActiveRecordBase.FindByPrimaryKey( typeof(Currencies), id );
			}
			catch(Exception)
			{
				return null;
			}
		}
		protected override void BeforeDelete(IDictionary adapter)
		{
			// Looks for FortuneInsurance rows whose CurrencyId equals this key; one match is
			// enough to refuse.
			Array a = ActiveRecordBase.FindAllByProperty(typeof(FortuneInsurance), "CurrencyId",Id);
			if (a!=null && a.Length>0) throw new Exception("Can't delete");

			// Runs only when no policy uses the currency.
			base.BeforeDelete(adapter);
		}
	}
}
