/*
 * Builds HTML fragments for a reminder view from several record types. getOldEvents lists
 * unfinished calendar entries whose start time has already passed. TodayEvents gathers today's
 * birthdays and name days, life policy anniversaries, car and property policy ends and car
 * installments within a configurable day window into lists of the nested item class. It then
 * writes today's calendar entries and each list as titled div sections, with each entry linking to
 * "?type/id".
 */
using System;
using System.Text;
using log4net;
using System.Collections.Generic;
using System.Windows.Forms;
using Castle.ActiveRecord;
using NHibernate.Expression;

namespace WeldeLio.Data
{
	public class Events
	{
		/// <summary>
		/// One row to render: id and type form the link, nick is the shown name with phone, and
		/// date is printed as dd-MM in policy sections.
		/// </summary>
		class item
		{
			public object id;
			public int type;
			public string nick;
			public DateTime date;
		}

		public string getOldEvents()
		{
			string result = "";
			Calendar[] calendaritems = Calendar.FindNotDone(DateTime.Today);

			result = result ?? "";
			foreach (Calendar c in calendaritems)
			{
				if(c.Start < DateTime.Now)
				{
					// Links as "?{Id}" without a type and prints the start as two-digit day and
					// month, four-digit year, then hh:mm.
					result += "<div class=\"content\">" + string.Format("<a href=\"?{0}\">", c.Id) + c.CalendarEventType.TypeNameShort + ": " + c.Customer.ListValue + " " + c.Customer.TelephoneMainValue + " " + c.Title + string.Format(" Dnia: {2:D2}-{3:D2}-{4:D4} o: {0:D2}:{1:D2}", c.Start.Hour, c.Start.Minute, c.Start.Day, c.Start.Month, c.Start.Year) + "</a></div>\n";
				}
			}
			return result;
		}

		public string TodayEvents()
		{
			StringBuilder result = new StringBuilder();
			DateTime datenow = DateTime.Today;
			// dane urodzinowe ugotowywane
			List<item> customerbirth = new List<item>();
			List<item> customerday = new List<item>();
			List<item> policies = new List<item>();
			List<item> carinsurancies = new List<item>();
			List<item> fortuneinsurancies = new List<item>();
			List<item> ratesinsurancies = new List<item>();

			// Wraps month and day in wildcards with no year, e.g. 7 March gives "%-03-07%".
			string likeDate = String.Format("%-{0:D2}-{1:D2}%", datenow.Month, datenow.Day);

			Customer[] row = Customer.FindAllTodayBirthDays(likeDate);
			foreach (Customer c in row)
			{
				item i = new item();
				i.id = c.Id;
				i.nick = c.ListValue + " (" + c.TelephoneMainValue + ") ";
				i.type = 0;
				customerbirth.Add(i);
			}

			row = Customer.FindAllTodayNamesDay(likeDate);
			foreach (Customer c in row)
			{
				item i = new item();
				i.id = c.Id;
				i.nick = c.ListValue + " (" + c.TelephoneMainValue + ") ";
				i.type = 1;
				customerday.Add(i);
			}
			item i_;
			Policy[] row_;
			Settings parameter = Settings.FindByKey("PolicyRemind");
			// The window is 60 days unless the PolicyRemind setting exists. Int32.TryParse leaves
			// 0 when its value is not a number.
			int days = 60;
			if (parameter != null)
				Int32.TryParse(parameter.Value, out days);

			// Detects a window that runs into the next year: 1 December with 60 days reaches 31
			// January, and month 1 < 11. Then policies come from FindAfter(yesterday) plus
			// FindBefore(window end); otherwise from one FindBetween call.
			if (DateTime.Today.AddDays(1+days).Month < datenow.AddDays(-1).Month)
			{
				row_ = Policy.FindAfter(DateTime.Today.AddDays(-1));
				foreach (Policy c in row_)
				{
					// Ended policies are skipped. Only those whose RemindEnd is still ahead are
					// listed, dated by StartDate.
					if (c.EndDate.HasValue && c.EndDate.Value < DateTime.Now)
						continue;
					if (c.RemindEnd > DateTime.Now)
					{
						i_ = new item();
						i_.id = c.CustomerId;
						i_.nick = c.Customer.ListValue + " (" + c.Customer.TelephoneMainValue + ") ";
						i_.type = 2;
						i_.date = c.StartDate;
						policies.Add(i_);
					}
				}
				row_ = Policy.FindBefore(DateTime.Today.AddDays(1+days));
				foreach (Policy c in row_)
				{
					if (c.EndDate.HasValue && c.EndDate.Value < DateTime.Now)
						continue;
					if (c.RemindEnd > DateTime.Now)
					{
						i_ = new item();
						i_.id = c.CustomerId;
						i_.nick = c.Customer.ListValue + " (" + c.Customer.TelephoneMainValue + ") ";
						i_.type = 2;
						i_.date = c.StartDate;
						policies.Add(i_);
					}
				}
			}
			else
			{
				row_ = Policy.FindBetween(DateTime.Today.AddDays(1 + days));
				foreach (Policy c in row_)
				{
					if (c.EndDate.HasValue && c.EndDate.Value < DateTime.Now)
						continue;
					if (c.RemindEnd > DateTime.Now)
					{
						i_ = new item();
						i_.id = c.CustomerId;
						i_.nick = c.Customer.ListValue + " (" + c.Customer.TelephoneMainValue + ") ";
						i_.type = 2;
						i_.date = c.StartDate;
						policies.Add(i_);
					}
				}
			}

			Calendar[] calendaritems = Calendar.FindByDay(DateTime.Today);

			// Car policies ending between now and now plus days. Rows whose customer is not found
			// are left out.
			DrivingInsurance[] driving = DrivingInsurance.FindAllByEndDate(DateTime.Now, DateTime.Now.AddDays(days));
			foreach (DrivingInsurance drive in driving)
			{
				Customer cu = Customer.Find(drive.CustomerId);
				if (cu != null)
				{
					item ins = new item();
					ins.id = drive.CustomerId;
					ins.nick = cu.ListValue + " (" + cu.TelephoneMainValue + ") ";
					ins.type = 2;
					ins.date = drive.PolicyEndDate;
					carinsurancies.Add(ins);
				}
			}


			ICriterion[] criterions = new ICriterion[1];
			// Property policies use the same window, matched on EndOn.
			criterions[0] = Expression.Between("EndOn", DateTime.Now, DateTime.Now.AddDays(days));
			FortuneInsurance[] fortune = FortuneInsurance.FindAllByCriterions(criterions);
			foreach (FortuneInsurance fortuneins in fortune)
			{
				Customer cus = Customer.Find(fortuneins.CustomerId);
				if (cus != null)
				{
					item ins = new item();
					ins.id = fortuneins.CustomerId;
					ins.nick = cus.ListValue + " (" + cus.TelephoneMainValue + ") ";
					ins.type = 2;
					ins.date = fortuneins.EndOn;
					fortuneinsurancies.Add(ins);
				}
			}


			CheckInstallments[] checks = CheckInstallments.FindBetween(DateTime.Now, DateTime.Now.AddDays(days));
			foreach (CheckInstallments check in checks)
			{
				// A check whose insurance or customer lookup throws is skipped, so one bad row
				// does not stop the rest.
				try
				{
					Customer cus = Customer.Find(DrivingInsurance.FindByCheckId(check.CheckId).CustomerId);
					if (cus != null)
					{
						item ins = new item();
						ins.id = cus.Id;
						ins.nick = cus.ListValue + " (" + cus.TelephoneMainValue + ") ";
						ins.type = 2;
						ins.date = check.PayDate.Date;
						ratesinsurancies.Add(ins);
					}
				}
				catch(Exception ex)
				{
					string message = ex.Message;
				}
			}
			// Every title is written even when its list is empty. Installments are written before
			// property policies, though the property list was filled first.
			result.Append("<div class=\"title\">Zdarzenia</div>\n");
			foreach (Calendar calendaritem in calendaritems)
			{
				string addition = "";
				// A CustomerId of -1 gets no customer name or phone appended.
				if (!calendaritem.CustomerId.Equals(-1))
				{
					addition = " " + calendaritem.Customer.ListValue + " (" + calendaritem.Customer.TelephoneMainValue + ") ";
				}
				// All-day entries are shown without a start time; others get " o hh:mm".
				if (calendaritem.CalendarEventType.TypeName.Equals("Wydarzenie całodniowe"))
				{
					result.Append("<div class=\"content\">" + string.Format("<a href=\"?{0}/{1}\">", 3, calendaritem.Id) + calendaritem.CalendarEventType.TypeNameShort + ": " + calendaritem.Title + addition + "</a></div>\n");
				}
				else
				{
					result.Append("<div class=\"content\">" + string.Format("<a href=\"?{0}/{1}\">", 3, calendaritem.Id) + calendaritem.CalendarEventType.TypeNameShort + ": " + calendaritem.Title + " o " + string.Format("{0:D2}:{1:D2}", calendaritem.Start.Hour, calendaritem.Start.Minute) + addition + "</a></div>\n");
				}
			}
			result.Append("<div class=\"title\">Urodziny</div>\n");
			foreach (item entry in customerbirth)
			{
				// The item's type code (0 birthday, 1 name day, 2 policy) becomes the first link
				// part; calendar entries use 3.
				result.Append("<div class=\"content\">" + string.Format("<a href=\"?{0}/{1}\">", entry.type, entry.id) + entry.nick + "</a></div>\n");
			}
			result.Append("<div class=\"title\">Imieniny</div>\n");
			foreach (item entry in customerday)
			{
				result.Append("<div class=\"content\">" + string.Format("<a href=\"?{0}/{1}\">", entry.type, entry.id) + entry.nick + "</a></div>\n");
			}
			result.Append("<div class=\"title\">Polisy życie - rocznica zawarcia</div>\n");
			foreach (item entry in policies)
			{
				result.Append("<div class=\"content\">" + string.Format("<a href=\"?{0}/{1}\">", entry.type, entry.id) + entry.nick + " (" + entry.date.ToString("dd-MM") + ")</a></div>\n");
			}
			result.Append("<div class=\"title\">Polisy komunikacyjne - koniec trwania polisy</div>\n");
			foreach (item entry in carinsurancies)
			{
				result.Append("<div class=\"content\">" + string.Format("<a href=\"?{0}/{1}\">", entry.type, entry.id) + entry.nick + " (" + entry.date.ToString("dd-MM") + ")</a></div>\n");
			}
			result.Append("<div class=\"title\">Polisy komunikacyjne - raty</div>\n");
			foreach (item entry in ratesinsurancies)
			{
				result.Append("<div class=\"content\">" + string.Format("<a href=\"?{0}/{1}\">", entry.type, entry.id) + entry.nick + " (" + entry.date.ToString("dd-MM") + ")</a></div>\n");
			}
			result.Append("<div class=\"title\">Polisy majątkowe - koniec trwania polisy</div>\n");
			foreach (item entry in fortuneinsurancies)
			{
				result.Append("<div class=\"content\">" + string.Format("<a href=\"?{0}/{1}\">", entry.type, entry.id) + entry.nick + " (" + entry.date.ToString("dd-MM") + ")</a></div>\n");
			}
			return result.ToString();
		}

	}
}
