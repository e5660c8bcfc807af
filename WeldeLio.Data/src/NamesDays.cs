/*
 * Maps NamesDays rows, each holding a first name and the day and month on which that name is
 * celebrated. Finders look rows up by exact date or by name, and results by name are sorted
 * through the year.
 */
using NHibernate.Expression;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;

namespace WeldeLio.Data
{
	[ActiveRecord("NamesDays")]
	public class NamesDays : ActiveRecordBase
	{
		
		/// <summary>
		/// The public parameterless constructor lets ActiveRecord create instances when it loads
		/// rows.
		/// </summary>
		public NamesDays()
		{
		}

		#region [ Fields ]
		private int _id;
		private string _firstName;
		private int _day;
		private int _month;
		#endregion

		#region [ Properties ]
		[PrimaryKey(PrimaryKeyType.Native, "Id")]
		public int Id
		{
			get {return _id;}
			set {_id = value;}
		}

		[Property("FirstName", NotNull = true, Length = 50)]
		public string FirstName
		{
			get {return _firstName;}
			set {_firstName = value;}
		}

		[Property("Day")]
		public int Day
		{
			get {return _day;}
			set {_day = value;}
		}

		[Property("Month")]
		public int Month
		{
			get {return _month;}
			set {_month = value;}
		}
		#endregion

		#region [ ListView helpers ]
		
		/// <summary>
		/// The day comes first and both parts are zero-padded, so day 5 and month 3 give "05-03".
		/// </summary>
		public string ListValue
		{
			get
			{
				return string.Format("{0:D2}-{1:D2}", _day, _month);
			}
		}
		
		#endregion [ ListView helpers ]
				
		#region [ Others ]
		
		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll(typeof(NamesDays));
		}

		public static NamesDays[] FindAll()
		{
			return (NamesDays[]) ActiveRecordBase.FindAll(typeof(NamesDays));
		}
 
		/// <summary>
		/// Unlike the finders in the other classes here, this one does not catch anything, so a
		/// missing id surfaces as the framework's exception.
		/// </summary>
		public static NamesDays Find(int id)
		{
			return (NamesDays) ActiveRecordBase.FindByPrimaryKey(typeof(NamesDays), id); 
		}

		/// <summary>
		/// Both Day and Month must be equal to the arguments.
		/// </summary>
		public static NamesDays[] FindByDate(int day, int month)
		{
			return (NamesDays[]) ActiveRecordBase.FindAll(
			typeof(NamesDays),
			Expression.And(Expression.Eq("Day", day), Expression.Eq("Month", month))
			); 
		}

		/// <summary>
		/// MatchMode.Exact passes the name as the whole LIKE pattern. The results are sorted
		/// ascending by Month, then by Day.
		/// </summary>
		public static NamesDays[] FindByName(string name)
		{
			return (NamesDays[]) ActiveRecordBase.FindAll(
				typeof(NamesDays),
				new Order[]{new Order("Month", true), new Order("Day", true)},
				Expression.Like("FirstName", name, MatchMode.Exact)
			); 
		}

		#endregion
	}
}
