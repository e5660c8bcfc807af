/*
 * Persists installment rows tied to a check through Castle ActiveRecord, with static lookups by
 * check, by pay-date range or by caller criteria, and a one-line summary for lists.
 */
using System;

namespace WeldeLio.Data
{
	using Castle.ActiveRecord;
	using NHibernate.Expression;

	#region CheckInstallments
	[ActiveRecord("CheckInstallments")]
	public class CheckInstallments : ActiveRecordBase
	{
		/// <summary>
		/// Stays -1 until the database assigns the identity key on save.
		/// </summary>
		private int _id = -1;
		private int _checkId;
		private double _height;
		private DateTime _payDate;
		private bool _paid;
		private int _indexNum;
		private DateTime _madeDate;

		[PrimaryKey(PrimaryKeyType.Identity, "Id")]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		[Property("CheckId")]
		public int CheckId
		{
			get { return _checkId; }
			set { _checkId = value; }
		}

		[Property("IndexNum")]
		public int IndexNum
		{
			get { return _indexNum; }
			set { _indexNum = value; }
		}

		[Property("Height")]
		public double Height
		{
			get { return _height; }
			set { _height = value; }
		}

		[Property("PayDate")]
		public DateTime PayDate
		{
			get { return _payDate; }
			set { _payDate = value; }
		}

		[Property("MadeDate")]
		public DateTime MadeDate
		{
			get { return _madeDate; }
			set { _madeDate = value; }
		}

		[Property("Paid")]
		public bool Paid
		{
			get { return _paid; }
			set { _paid = value; }
		}

		public string ListValue
		{
			get
			{
				if (Paid)
				{
					// Shows IndexNum, Height and PayDate as a short date, formatted in the current
					// culture, followed by a paid or unpaid label chosen by Paid.
					return string.Format("{0} : {1} {2} (Zapłacona)", IndexNum, Height, PayDate.ToShortDateString());
				}
				else
				{
					return string.Format("{0} : {1} {2} (Niezapłacona)", IndexNum, Height, PayDate.ToShortDateString());
				}
			}
		}

		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll(typeof(CheckInstallments));
		}

		public static CheckInstallments[] FindAll()
		{
			return (CheckInstallments[])ActiveRecordBase.FindAll(typeof(CheckInstallments));
		}

		public static CheckInstallments[] FindByCheck(int checkId)
		{
			try
			{
				// Any failure gives null, while a check with no installments gives an empty array,
				// so callers must handle both.
				return (CheckInstallments[])ActiveRecordBase.FindAllByProperty(typeof(CheckInstallments), "CheckId", checkId);
			}
			catch
			{
				return null;
			}
		}

		public static CheckInstallments[] FindByQuery(ICriterion[] cr)
		{
			// An empty criteria array puts no condition on the query.
			return (CheckInstallments[])ActiveRecordBase.FindAll(typeof(CheckInstallments), cr);
		}
		public static CheckInstallments[] FindBetween(DateTime start, DateTime end)
		{
			// Both bounds are included, and results come in PayDate order, earliest first.
			return (CheckInstallments[])ActiveRecordBase.FindAll(typeof(CheckInstallments), new Order[] { new Order("PayDate", true) }, Expression.Between("PayDate", start, end));
		}

		public static CheckInstallments Find(int id)
		{
			try
			{
				// Any exception from the lookup is turned into null.
				return (CheckInstallments)ActiveRecordBase.FindByPrimaryKey(typeof(CheckInstallments), id);
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
	#endregion
}
