/*
 * Maps the CarName table to an ActiveRecord entity with an identity key and a name of at most 120
 * characters, exposed to lists through ListView. Static helpers fetch every row, the first row
 * with a given name, or one row by key. Delete is guarded: a name still referenced by a
 * DrivingInsurance row is left in place.
 */
using System;
using NHibernate;
using NHibernate.Expression;
using Castle.ActiveRecord;
using log4net;

namespace WeldeLio.Data
{
	[ActiveRecord("CarName")]
	public class CarName : ActiveRecordBase, IPolicyDictionary
	{
		private int _carNameid;
		private string _carNamename;

		[PrimaryKey(PrimaryKeyType.Identity, "CarNameId")]
		public int Id
		{
			get { return _carNameid; }
			set { _carNameid = value; }
		}

		[Property("CarNameName", NotNull = true, Length =120)]
		public string Name
		{
			get { return _carNamename; }
			set { _carNamename = value; }
		}
		
		public string ListView
		{
			get { return Name;}
		}

		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll( typeof(CarName) );
		}

		public static CarName[] FindAll()
		{
			return (CarName[])ActiveRecordBase.FindAll( typeof(CarName) );
		}

		
		/// <summary>
		/// Despite the parameter name, matches the Name property exactly and returns the first hit.
		/// </summary>
		public static CarName FindByType(string type)
		{
			return (CarName)ActiveRecordBase.FindFirst (typeof(CarName), Expression.Eq("Name", type));
		}
		
		public static CarName Find(int id)
		{
			try
			{
				return (CarName)ActiveRecordBase.FindByPrimaryKey( typeof(CarName), id );
			}
			catch(Exception)
			{
				// Any lookup failure yields null, so callers must check the result.
				return null;
			}
		}
		public override string ToString()
		{
			return _carNamename;
		}

		public override void Delete()
		{
			// Asks for at most one DrivingInsurance row whose CarName column holds this Id; a
			// non-null scalar means the name is in use.
			object res = Data.ExecuteScalarSQL("SELECT * FROM DrivingInsurance "+
				"WHERE CarName = "+Id.ToString()+" LIMIT 1");
			if (res != null)
			{
				// Reports the blocked delete and returns without calling the base Delete.
				Data.DeleteMessage();
				return;
			}
			base.Delete ();
		}
	}
}
