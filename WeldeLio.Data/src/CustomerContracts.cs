/*
 * Maps the CustomerContracts table with an assigned integer key.
 */
using Castle.ActiveRecord;

namespace WeldeLio.Data
{
	[ActiveRecord("CustomerContracts")]
	public class CustomerContracts : ActiveRecordBase
	{
		#region Primary Keys And Properties

		private int _create;

		/// <summary>
		/// Backticks make NHibernate quote the column name CREATE.
		/// </summary>
		[PrimaryKey(PrimaryKeyType.Assigned, "`CREATE`")] 
		public int CREATE
		{
			get { return _create;}
			set { _create = value;}
		}
		#endregion
	}
}
