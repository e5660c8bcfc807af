/*
 * Maps the CollectionType table to an ActiveRecord class with a database-generated integer key and
 * a required, unique name of at most 120 characters. Static helpers wrap the ActiveRecordBase
 * queries. Delete first checks PolicyYears for a reference to this id and stops if it finds one.
 */
using System;
using NHibernate.Expression;
using Castle.ActiveRecord;

namespace WeldeLio.Data
{
	[ActiveRecord("CollectionType")]
	public class CollectionType : ActiveRecordBase

	{
		#region [ Fields ]
		private int _collectiontypeid;
		private string _collectiontypename;
		#endregion

		#region [ Properties ]
		[PrimaryKey(PrimaryKeyType.Native, "CollectionTypeId")]
		public int Id
		{
			get {return _collectiontypeid;}
			set {_collectiontypeid = value;}
		}

		[Property("CollectionTypeName", NotNull = true, Unique = true, Length = 120)]
		public string Name
		{
			get {return _collectiontypename;}
			set {_collectiontypename = value;}
		}
		#endregion

		#region [ ListView helpers ]
		
		public string ListView
		{
			get
			{
				return Name;
			}
		}
		
		#endregion [ ListView helpers ]
				
		#region [ returns  ]
		
		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll(typeof(CollectionType));
		}
		public static CollectionType[] FindAll()
		{
			return (CollectionType[]) ActiveRecordBase.FindAll(typeof(CollectionType));
		}

		public static CollectionType FindByType(string type)
		{
            // Matches the mapped Name property exactly and returns the first hit, or null when no
            // row matches.
            return (CollectionType)ActiveRecordBase.FindFirst(
                typeof(CollectionType),
                Expression.Eq("Name", type)
            );
		}

		public static CollectionType Find(int id)
		{
			// Any failure, including a key that is not in the table, comes back as null rather
			// than an exception.
			try
			{
				return (CollectionType) ActiveRecordBase.FindByPrimaryKey(typeof(CollectionType), id);
			}
			catch(Exception) { return null; } 
		}
 		#endregion
		public override string ToString()
		{
			return _collectiontypename;
		}

        public override void Delete()
        {
            // The query selects a row, not a count. A non-null scalar means at least one
            // PolicyYears row still uses this collection type.
            object count = Data.ExecuteScalarSQL("SELECT * FROM PolicyYears WHERE CollectionTypeId = " + this.Id + " LIMIT 1");
            if (count != null)
            {
                // When the type is in use, the method reports through Data.DeleteMessage and
                // returns without deleting the record.
                Data.DeleteMessage();
                return;
            }

            base.Delete();
        }
    }
}
