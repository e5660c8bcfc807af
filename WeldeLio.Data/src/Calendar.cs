/*
 * Stores calendar events through Castle ActiveRecord and answers date-range queries. FindBetween
 * fetches single events in the range from the database. It then loads repeating series with no
 * date condition and expands them in memory, testing each occurrence with CheckIfInRange.
 * FindByDay and FindNotDone only choose its range and criteria. Customer and Address resolve their
 * ids on each read, with -1 meaning no link, and GetXml renders the public properties by
 * reflection.
 */
using System;
using System.Collections.Generic;

namespace WeldeLio.Data
{
	using Castle.ActiveRecord;
	using System.Collections;
	using NHibernate.Expression;

	#region Calendar
	[ActiveRecord("Calendar")]
	public class Calendar : ActiveRecordBase
	{
		public enum Repeat
		{
			None = 0, EveryDay = 1, EveryWeek = 2, EveryMonth = 3, EveryYear = 4
		}

		private int _eventid;
		private DateTime _eventstart;
		private DateTime _eventend;
		private string _title;
		private string _description;
		private int _customerid = -1;
		private int _eventtypeid;
		private int _reported;
		private CalendarEventType _event;
		/// <summary>
		/// -1 marks an event with no address, as for the customer. The Address getter relies on this.
		/// </summary>
		private int _addressId = -1;
		private Address _address;
		private int _repeatType;
		private DateTime _repeatDate;
		/// <summary>
		/// The number of occurrences FindBetween lists when RepeatAlways is not above 0, and 0 and
		/// 1 both list just the first. A RepeatAlways above 0 makes the series run until an
		/// occurrence starts after the range end.
		/// </summary>
		private int _repeatCount;
		private int _repeatAlways;

		[PrimaryKey(PrimaryKeyType.Identity, "EventId")]
		public int Id
		{
			get
			{ return _eventid; }
			set
			{ _eventid = value; }

		}

		[Property("EventStart",NotNull=true)]
		public DateTime Start
		{
			get { return _eventstart; }
			set { _eventstart = value; }
		}

		[Property("EventEnd",NotNull=true)]
		public DateTime End
		{
			get { return _eventend; }
			set { _eventend = value; }
		}

		[Property("RepeatType")]
		public int RepeatType
		{
			get { return _repeatType; }
			set { _repeatType = value; }
		}
		[Property("RepeatDate")]
		public DateTime RepeatDate
		{
			get { return _repeatDate; }
			set { _repeatDate = value; }
		}
		[Property("RepeatCount")]
		public int RepeatCount
		{
			get { return _repeatCount; }
			set { _repeatCount = value; }
		}
		[Property("RepeatAlways")]
		public int RepeatAlways
		{
			get { return _repeatAlways; }
			set { _repeatAlways = value; }
		}


		[Property("Title", NotNull = true, Length = 150)]
		public string Title
		{
			get { return _title; }
			set { _title = value; }
		}

		public string TypeNameShort
		{
			get
			{
				// Maps the Id of the loaded CalendarEventType to a short label, and ids 1 to 6
				// each have one. It reads _event directly, so that reference must be set.
				if (_event.Id == 1)
				{
					return "(S)";
				}
				else if (_event.Id == 2)
				{
					return "(P)";
				}
				else if (_event.Id == 3)
				{
					return "(W)";
				}
				else if (_event.Id == 4)
				{
					return "(U)";
				}
				else if (_event.Id == 5)
				{
					return "(I)";
				}
				else if (_event.Id == 6)
				{
					return "(R)";
				}
				else
				{
					return "()";
				}
			}
		}

		[Property("Description", NotNull = false)]
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		[Property("CustomerId", NotNull = false)]
		public int CustomerId
		{
			get { return _customerid; }
			set { _customerid = value; }
		}

		[Property("AddressId", NotNull = false)]
		public int AddressId
		{
			get { return _addressId; }
			set { _addressId = value; }
		}
		[Property("Reported", NotNull = false)]
		public int Reported
		{
			get { return _reported; }
			set { _reported = value; }
		}

		public string CustListValue
		{
			get
			{
				Customer cust = Customer.Find(_customerid);
				if (cust != null)
					return cust.FirstName + " " + cust.LastName;
				else
					return "";
			}
		}

		public Customer Customer
		{
			get
			{
				// Only ids below 0 count as no customer and yield an unsaved Customer with Id -1,
				// so callers can read Id without a null check. Assigning that placeholder back
				// restores -1.
				if (_customerid > -1)
					return Customer.Find(_customerid);
				else
				{
					Customer cust = new Customer();
					cust.Id = -1;
					return cust;
				}
		    }
			set { _customerid = value.Id; }
		}

		[Property("EventType", NotNull=true)]
		public int EventTypeId
		{
			get { return _eventtypeid; }
			set { _eventtypeid = value; }
		}

		/// <summary>
		/// Maps the same EventType column as EventTypeId but is neither inserted nor updated.
		/// Setting only this reference therefore does not change the saved type.
		/// </summary>
		[BelongsTo("EventType",Insert=false,Update=false)]
		public CalendarEventType CalendarEventType
		{
			get { return _event; }
			set { _event = value; }
		}

		/// <summary>
		/// Same placeholder rule as Customer.
		/// </summary>
		public Address Address
		{
			get
			{
				// Address.Find turns lookup errors into null, so a positive id with no row gives
				// null, not the placeholder.
				if (_addressId > -1)
					return Address.Find(_addressId);
				else
				{
					Address a = new Address();
					a.Id = -1;
					return a;
				}
			}
			set { _addressId = value.Id; }
		}

		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll(typeof(Calendar));
		}

		public static Calendar Find(int id)
		{
			try
			{
				return (Calendar)ActiveRecordBase.FindByPrimaryKey(typeof(Calendar), id);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Overlap test between an event and a range. Example: an event from 9:00 to 11:00 against
		/// a range from 10:00 to 12:00 is true through the second clause, because it starts before
		/// the range and ends inside it. An event starting at the range's start is inside it.
		/// </summary>
		public static bool CheckIfInRange(DateTime startTime, DateTime endTime,DateTime startRange,DateTime endRange)
		{
			// At the endpoints, an event ending exactly at startRange matches no clause, so it is
			// outside. An event starting exactly at endRange matches the first clause and is
			// inside.
			if ((startTime >= startRange && startTime <= endRange) || (startTime < startRange && endTime > startRange) ||
				(startTime <= endRange && endTime >= endRange) || (startTime <= startRange && endTime >= endRange))
				return true;
			return false;
		}
		public static Calendar[] FindBetween(DateTime start, DateTime end, params ICriterion[] exp)
		{
			List<Calendar> list = new List<Calendar>();
			System.Collections.ArrayList listExp = new System.Collections.ArrayList();
			System.Collections.ArrayList listExp2 = new System.Collections.ArrayList();
			listExp.AddRange(exp);
			// Between includes both bounds. This query also keeps only single events, ordered by
			// Start ascending.
			listExp.Add(Expression.Between("Start", start, end));
			listExp.Add(Expression.Eq("RepeatType", 0));
				foreach (Calendar c in (Calendar[])ActiveRecordBase.FindAll(typeof(Calendar), new Order[] { new Order("Start", true) }, (
				ICriterion[])listExp.ToArray(typeof(ICriterion))))
				list.Add(c);
			listExp2.AddRange(exp);
			// Series get no date condition, since one begun before the range can still recur
			// inside it. The caller's extra criteria apply to both queries.
			listExp2.Add( Expression.Not(Expression.Eq("RepeatType", 0)));
			Calendar[] listRepeat = (Calendar[])ActiveRecordBase.FindAll(typeof(Calendar), (ICriterion[])listExp2.ToArray(typeof(ICriterion)));
			foreach (Calendar c in listRepeat)
			{
				int count = 0;
				if (c.RepeatAlways > 0)
					count = -1;
				else
					count = c.RepeatCount;
				// The loop's first pass lists the first occurrence; a series with no repetitions
				// (count 0) is listed here, as it is.
				if (count == 0 && CheckIfInRange(c.Start, c.End, start, end))
					list.Add(c);
				// Each pass lists the current occurrence as a copy, then shifts the loaded series'
				// own Start and End by one step. For example, take a weekly series starting on day
				// 1 at 9:00 with RepeatCount 3, and a range from day 8 to midnight of day 15. Pass
				// 0 is outside, pass 1 on day 8 is listed, and pass 2 on day 15 at 9:00 starts
				// after the end, so the loop breaks.
				for (int i = 0; i != count; i++)
				{
					if (c.Start > end)
						break;
					if (CheckIfInRange(c.Start, c.End, start, end))
					{
						// Copies share the series Id and leave the repeat fields at their
						// defaults.
						Calendar cal = new Calendar();
						cal.Id = c.Id;
						cal.Start = c.Start;
						cal.Title = c.Title;
						cal.Reported = c.Reported;
						cal.EventTypeId = c.EventTypeId;
						cal.Description = c.Description;
						cal.End = c.End;
						cal.CustomerId = c.CustomerId;
						cal.CalendarEventType = c.CalendarEventType;
						cal.AddressId = c.AddressId;
						list.Add(cal);
					}
					switch ((Repeat)c.RepeatType)
					{
						case Repeat.EveryDay:
							c.Start = c.Start.AddDays(1);
							c.End = c.End.AddDays(1);
							break;
						// AddMonths clamps to the month's last day, and the clamped day carries
						// forward: day 31 steps to day 28 or 29 in February and stays on that day
						// afterwards.
						case Repeat.EveryMonth:
							c.Start = c.Start.AddMonths(1);
							c.End = c.End.AddMonths(1);
							break;
						case Repeat.EveryWeek:
							c.Start = c.Start.AddDays(7);
							c.End = c.End.AddDays(7);
							break;
						case Repeat.EveryYear:
							c.Start = c.Start.AddYears(1);
							c.End = c.End.AddYears(1);
							break;

					}
				}
			}
			// Single events come first in Start order, then the occurrences of each series, and
			// the whole array is not re-sorted.
			return list.ToArray();
		}

		private class CalendarEventDateComparer : IComparer
		{
			public CalendarEventDateComparer()
			{
			}
			int IComparer.Compare(Object x, Object y)
			{
				Calendar a = (Calendar)x;
				Calendar b = (Calendar)y;
				return b.Start.CompareTo(a.Start);
			}
		}
		public static Calendar[] FindByDay(DateTime day)
		{
			// Both tests include their bounds, so an event starting exactly at the next midnight
			// is also returned.
			return FindBetween(day.Date, day.Date.AddDays(1));
		}

		public static Calendar[] FindExistingMeetings(DateTime startData, DateTime endDate)
		{
			return FindBetween(startData, endDate, new ICriterion[] { Expression.Eq("EventTypeId", 1) });
		}

		public static Calendar[] FindRemainingEvents(DateTime from)
		{
			// Only unreported events are returned, and repeating series come back as stored rather
			// than expanded into occurrences as in FindBetween.
			string dateStr = from.ToString("yyyy-MM-dd");
			// The date is passed as yyyy-MM-dd text and compared with the stored EventStart text.
			return (Calendar[])ActiveRecordBase.ExecuteQuery(new Castle.ActiveRecord.Queries.SimpleQuery(typeof(Calendar), "FROM Calendar where EventStart >= ? and Reported like 0",new object[] {dateStr}));
		}

		public static Calendar[] FindNotDone(DateTime day)
		{
			return FindBetween(new DateTime(2005, 1, 1), day, new ICriterion[]{Expression.Eq("Reported",0)});
		}
		public static Calendar[] FindByCustomer(int customerid)
		{
			// Rows load ordered by Start ascending and are then re-sorted latest first by the
			// comparer. ArrayList.Sort is unstable, so events with equal Start may swap.
			Calendar[] list =(Calendar[]) ActiveRecordBase.FindAllByProperty(typeof(Calendar), "Start", "CustomerId", customerid);
			ArrayList ls = new ArrayList(list);
			ls.Sort(new CalendarEventDateComparer());
			list = (Calendar[])ls.ToArray(typeof(Calendar));
			return list;
		}

		public static Calendar[] FindByEventType(int eventtypeid)
		{
			return (Calendar[])ActiveRecordBase.FindAllByProperty(typeof(Calendar), "EventTypeId", eventtypeid);
		}

		public static void DeleteByCustomer(int customerid)
		{
			foreach (Calendar ch in Calendar.FindByCustomer(customerid))
			{
				ch.Delete();
			}
		}

		/// <summary>
		/// metoda zwracajactry zapis obiektu w instancji jako XML
		/// </summary>
		/// <returns>zawartosc pliku XML dla danego klienta</returns>
		public string GetXml()
		{
			return GetXml(0);
		}
		/// <summary>
		/// metoda zwracajactry zapis obiektu w instancji jako XML
		/// </summary>
		/// <returns>zawartosc pliku XML dla danego klienta</returns>
		public string GetXml(int tabsNumber)
		{
			string xml = "";
			string tabs = "";
			for (int i = 0; i < tabsNumber; i++)
				tabs += "\t";
			//tworzenie xml'a opartego o wlasnosci obiektu, tagi odpowiadaja nazwom wlasnosci dla danego obiektu
			foreach (System.Reflection.PropertyInfo pi in this.GetType().GetProperties())
			{
				// Every public property is read, so Customer and Address each run a lookup. Values
				// whose text starts with the namespace prefix, the default ToString of objects
				// that do not override it, are left out.
				object val = pi.GetValue(this, null);
				if (val != null)
				{
					try
					{
						// CalendarEventType values go in through their own ToString without
						// escaping. A failure while converting a value drops only that element.
						if (!val.ToString().StartsWith("WeldeLio.Data."))
							xml += tabs + "<" + pi.Name.ToLower() + ">" + (val is CalendarEventType ? val : System.Security.SecurityElement.Escape(val.ToString())) + "</" + pi.Name.ToLower() + ">\r\n";
					}
					catch (Exception)
					{ }
				}
			}
			return xml;
		}

	}
	#endregion
}
