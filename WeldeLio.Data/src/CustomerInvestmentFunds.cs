namespace WeldeLio.Data
{
	using Castle.ActiveRecord;
	using NHibernate.Expression;

	#region CustomerInvestementFunds
	/// <summary>
	/// Link of a customer to an investment fund.
	/// </summary>
	[ActiveRecord("CustomerInvestmentFunds")]
	public class CustomerInvestmentFunds : ActiveRecordBase
	{
		private int _customerid;
		private int _investmentfundid;

		[Property("CustomerId")]
		public int CustomerId
		{
			get { return _customerid; }
			set { _customerid = value; }
		}

		/// <summary>
		/// The key is the fund id alone, as set by the caller, so a table can hold only one row
		/// per fund. CustomerId plays no part in identity.
		/// </summary>
		[PrimaryKey(PrimaryKeyType.Assigned, "InvestmentFundId")]
		public int InvestmentFundId
		{
			get { return _investmentfundid; }
			set { _investmentfundid = value; }
		}

	}
	#endregion
}
