using Castle.ActiveRecord;

namespace WeldeLio.Data
{
	/// <summary>
	/// Summary description for DependencyType.
	/// </summary>
	[ActiveRecord("DependencyType")]
	public class DependencyType : ActiveRecordBase
	{
		#region Primary Keys And Properties

		/// <summary>
		/// Identifier field
		/// </summary>
		private int _dependencytypeid;

		/// <summary>
		///  DependencyTypeId
		/// </summary>
		[PrimaryKey(PrimaryKeyType.Sequence, "DependencyTypeId")] 
		public int Id
		{
			// Taken from a database sequence when the record is first saved.
			get { return _dependencytypeid;}
			set { _dependencytypeid = value;}
		}

		/// <summary>
		/// Name property
		/// </summary>
		private string _name;

		/// <summary>
		/// Name
		/// </summary>
		[Property("Name", Length=100, NotNull=true)] 
		public string Name
		{
			// The column is non-null and holds at most 100 characters.
			get { return _name;}
			set { _name = value;}
		}


		#endregion

		#region Other Methods

		/// <summary>
		/// Returns every row in the table; no filter is applied.
		/// </summary>
		public static DependencyType[] FindAll()
		{
			return (DependencyType[]) ActiveRecordBase.FindAll(typeof(DependencyType));
		}

		#endregion
	}
}
