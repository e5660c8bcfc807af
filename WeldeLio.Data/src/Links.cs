/*
 * Maps a link table row with name, url and order number. Its lookups return rows sorted for
 * display.
 */
using System;
using NHibernate.Expression;
using Castle.ActiveRecord;

namespace WeldeLio.Data
{
	/// <summary>
	/// Summary description for Links.
	/// </summary>
	[ActiveRecord("Links")]
	public class Links : ActiveRecordBase
	{
		int _id; string _name; string _url;
		int _ordernumber;

		[PrimaryKey(PrimaryKeyType.Identity, "Id")]
		public int Id
		{
			get { return _id; }
			set { _id = value; }
		}

		[Property("Name", NotNull = true, Length = 500)]
		public String Name
		{
			get { return _name; }
			set { _name = value; }
		}

		[Property("Url", NotNull = true, Length = 500)]
		public String Url
		{
			get { return _url; }
			set { _url = value; }
		}

		[Property("OrderNumber")]
		public int OrderNumber
		{
			get { return _ordernumber; }
			set { _ordernumber = value; }
		}

		/// <summary>
		/// Usuwa wszystkie linki
		/// </summary>
		public static void DeleteAll()
		{
			DeleteAll(typeof(Links));
		}

		/// <summary>
		/// Zwraca tablice obiektow
		/// </summary>
		public static Links[] FindAll()
		{
			// Only rows with a non-null OrderNumber are returned, sorted ascending by it. Rows
			// without an order number never appear here.
			Order[] orders = new Order[1];
			orders[0] = Order.Asc("OrderNumber");
			ICriterion[] criterions = new ICriterion[1];
			criterions[0] = Expression.IsNotNull("OrderNumber");
			return (Links[])FindAll(typeof (Links), orders, criterions);
		}

		public static Links Find(int id)
		{
			return (Links)FindByPrimaryKey(typeof(Links), id);
		}
	}
}
