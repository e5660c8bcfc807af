/*
 * Maps the CarType table to an ActiveRecord entity with an identity key and a name of at most 120
 * characters, shown in lists through ListView. Static helpers return every row, the first row
 * whose name matches, or one row by key. Delete skips removal while any DrivingInsurance row still
 * refers to the type.
 */
using System;
using NHibernate;
using NHibernate.Expression;
using Castle.ActiveRecord;
using log4net;


namespace WeldeLio.Data
{
	[ActiveRecord("CarType")]
	public class CarType : ActiveRecordBase, IPolicyDictionary
	{
		private int _carTypeid;
		private string _carTypename;

		[PrimaryKey(PrimaryKeyType.Identity, "CarTypeId")]
		public int Id
		{
			get { return _carTypeid; }
			set { _carTypeid = value; }
		}

		[Property("CarTypeName", NotNull = true, Length =120)]
		public string Name
		{
			get { return _carTypename; }
			set { _carTypename = value; }
		}

		public string ListView
		{
			get { return Name;}
		}
		
		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll( typeof(CarType) );
		}

		public static CarType[] FindAll()
		{
			return (CarType[])ActiveRecordBase.FindAll( typeof(CarType) );
		}

		public static CarType FindByType(string type)
		{
			// Compares against Name, not a separate type column, and returns only the first match.
			return (CarType)ActiveRecordBase.FindFirst (typeof(CarType), Expression.Eq("Name", type));
		}
		
		public static CarType Find(int id)
		{
			try
			{
				return (CarType)ActiveRecordBase.FindByPrimaryKey( typeof(CarType), id );
			}
			catch(Exception)
			{
				// Swallows every exception, so a missing key and a database error both give null.
				return null;
			}
		}

		public override string ToString()
		{
			return _carTypename;
		}

		public override void Delete()
		{
			// LIMIT 1 is enough because only the existence of a referencing DrivingInsurance row
			// matters.
			object res = Data.ExecuteScalarSQL("SELECT * FROM DrivingInsurance "+
				"WHERE CarType = "+Id.ToString()+" LIMIT 1");
			if (res != null)
			{
				// Shows the in-use message and leaves the record in place.
				Data.DeleteMessage();
				return;
			}
			base.Delete ();
		}
	}
}
