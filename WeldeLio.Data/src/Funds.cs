/*
 * Maps the Funds table to an ActiveRecord entity with an identity key and a required name. Static
 * helpers return one fund by key, every fund with an exact name, or the whole table.
 */
using System;
using Castle.ActiveRecord;
using NHibernate.Expression;

namespace WeldeLio.Data
{
	[Castle.ActiveRecord.ActiveRecord("Funds")]
	public class Funds : ActiveRecordBase
	{
		private int _id;
		private string _name;

		[PrimaryKey(PrimaryKeyType.Identity, "Id")]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		[Property("Name", NotNull = true)]
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public static Funds Find(int id)
		{
			try
			{
				// Any exception from the lookup, including a missing key, gives null.
				return (Funds)ActiveRecordBase.FindByPrimaryKey( typeof(Funds), id );
			}
			catch(Exception)
			{
				return null;
			}
		}

		public static Funds[] FindByName(string name)
		{
			// Returns an array because names are not unique; an empty array means no match.
			return (Funds[]) ActiveRecordBase.FindAllByProperty(typeof(Funds), "Name", name);
		}

		public static Funds[] FindAll()
		{
			return (Funds[])ActiveRecordBase.FindAll(typeof(Funds));
		}

	}
}
