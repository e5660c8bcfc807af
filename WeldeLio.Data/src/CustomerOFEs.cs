using Castle.ActiveRecord;

namespace WeldeLio.Data
{
	/// <summary>
	/// Summary description for CustomerOFEs.
	/// </summary>
	[ActiveRecord("CustomerOFEs")]
	public class CustomerOFEs : ActiveRecordBase
	{
		#region Primary Keys And Properties

		/// <summary>
		/// Customer field
		/// </summary>
		private int _customerid;

		/// <summary>
		///  Customer
		/// </summary>
		[Property("CustomerId")] 
		public int CustomerId
		{
			// CustomerId is a plain column, so one customer can own many OFE rows.
			get { return _customerid;}
			set { _customerid = value;}
		}

		/// <summary>
		/// OFE field
		/// </summary>
		private int _ofeid;

		/// <summary>
		///  OFE
		/// </summary>
		[PrimaryKey(PrimaryKeyType.Assigned, "OfeId")] 
		public int OfeId
		{
			// OfeId is the assigned primary key, so it must be set before saving; each OFE maps to
			// at most one customer.
			get { return _ofeid;}
			set { _ofeid = value;}
		}


		#endregion
	}
}
