/*
 * Builds a daily agenda as an XML string for one or more days. GetReportXML wraps one DayTasks
 * root around GetReport's output for each day in array order, so several days give repeated
 * CurrentDate and section elements as siblings, and an empty array gives an empty root. GetReport
 * reads the day's calendar entries, every customer and every policy. It then appends five sections
 * in a fixed order: all-day events, timed meetings and reminders, birthdays, name days and policy
 * reminders.
 */
using System;

using Castle.ActiveRecord;

using WeldeLio.Data;
using System.Web;

namespace WeldeLio.ReportsXML
{
	using Calendar = WeldeLio.Data.Calendar;
	class DayTasks
	{
		/// <summary>
		/// With two days the result is the opening DayTasks tag, then the first day's CurrentDate
		/// and five sections, then the second day's, then the closing tag.
		/// </summary>
		public static string GetReportXML(DateTime[] days)
		{
			string CalendarEvents = "";
			foreach (DateTime day in days) {
				CalendarEvents += DayTasks.GetReport(day);
			}

			CalendarEvents = "<DayTasks>" + CalendarEvents + "</DayTasks>";

			return CalendarEvents;
		}


		public static string GetReportXML(DateTime day)
		{

			string CalendarEvents = "<DayTasks>" + GetReport(day) + "</DayTasks>";

			return CalendarEvents;
		}

		/// <summary>
		/// Returns a fragment with no single root, a CurrentDate element followed by five section
		/// elements, so callers must wrap it as both GetReportXML overloads do.
		/// </summary>
		public static string GetReport(DateTime day)
		{
			string CalendarEvents = "";
			string AllDayEvents = "";
			string Events = "";

			// The day's entries are fetched once and walked twice, first for all-day entries and
			// then for timed ones.
			Calendar[] days = Calendar.FindByDay(day);
			Address add;
			Telephone[] tels;
			string phone;
            /*
             * AllDay events
             */
			foreach (Calendar cal in days) {

				// All-day entries; meetings and reminders are handled as timed entries further
				// down, and other types appear in neither list.
				if (cal.EventTypeId == WeldeLio.Events.EventTypeAllDayId) {
					AllDayEvents = AllDayEvents + "<AllDayEvent> <Title>" + HttpUtility.HtmlEncode(cal.Title) + "</Title> ";
					// The main address is looked up for each all-day entry; the name element is
					// written only for a positive CustomerId, with the address's ListValue in
					// parentheses when the lookup returns one.
					add = Address.Find(cal.Customer.MainAddressId);
					if (add != null) {
						if (cal.CustomerId > 0) {
							AllDayEvents = AllDayEvents + "<CustomerName>" + HttpUtility.HtmlEncode(cal.Customer.FirstName + " " + cal.Customer.LastName + " (" + add.ListValue + ")") + " </CustomerName> ";
						}
					} else {
						if (cal.CustomerId > 0) {
							AllDayEvents = AllDayEvents + "<CustomerName>" + HttpUtility.HtmlEncode(cal.Customer.FirstName + " " + cal.Customer.LastName) + "</CustomerName> ";
						}
					}

					// Each phone's ListValue is followed by ", ", so two numbers A and B give "A,
					// B, " with the trailing separator kept; every section below joins phones the
					// same way.
					if (cal.Customer.TelephoneId > 0) {
						tels = Telephone.FindByCustomer(cal.Customer.Id);
						phone = "";
						foreach (Telephone tel in tels) {
							phone = phone + tel.ListValue + ", ";
						}
						AllDayEvents = AllDayEvents + "<CustomerPhone>" + HttpUtility.HtmlEncode(phone) + "</CustomerPhone> ";
					}
					AllDayEvents = AllDayEvents + "<Description>" + HttpUtility.HtmlEncode(cal.Description) + "</Description> </AllDayEvent>";
				    
				}

			}
			// The wrapper is added even when nothing matched, so a day without all-day entries
			// still yields an empty AllDayEvents element.
			AllDayEvents = "<AllDayEvents>" + AllDayEvents + "</AllDayEvents>";


            /*
             * Alive events
             */
			foreach (Calendar cal in days) {
				if (cal.EventTypeId == WeldeLio.Events.EventTypeMeetingId || cal.EventTypeId == WeldeLio.Events.EventTypeRemindId) {
					// Times are 24-hour HH:mm, so a meeting from 9:05 to 14:30 gives 09:05 and
					// 14:30; customer details are added only for a positive CustomerId.
					CalendarEvents = CalendarEvents + "<EventCalendar> <TimeStart>" + cal.Start.ToString("HH:mm") + "</TimeStart> <TimeEnd>" + cal.End.ToString("HH:mm") + "</TimeEnd> <Title>" + HttpUtility.HtmlEncode(cal.Title) + "</Title> ";
					if (cal.CustomerId > 0) {
						add = Address.Find(cal.Customer.MainAddressId);
						if (add != null) {
							CalendarEvents = CalendarEvents + "<CustomerName>" + HttpUtility.HtmlEncode(cal.Customer.FirstName + " " + cal.Customer.LastName + "  (" + add.ListValue + ")") + "  </CustomerName> ";
						} else {
							CalendarEvents = CalendarEvents + "<CustomerName>" + HttpUtility.HtmlEncode(cal.Customer.FirstName + " " + cal.Customer.LastName) + "</CustomerName> ";
						}
						if (cal.Customer.TelephoneId > 0) {
							tels = Telephone.FindByCustomer(cal.Customer.Id);
							phone = "";
							foreach (Telephone tel in tels) {
								phone = phone + tel.ListValue + ", ";
							}
							CalendarEvents = CalendarEvents + "<CustomerPhone>" + HttpUtility.HtmlEncode(phone) + "</CustomerPhone> ";
						}
					}

					// Every value is HTML-encoded, so markup characters in names, addresses and
					// texts stay text.
					CalendarEvents = CalendarEvents + "<Description>" + System.Web.HttpUtility.HtmlEncode(cal.Description) + "</Description> <EventAddress>" + HttpUtility.HtmlEncode(cal.Address.ListValue.ToString()) + "</EventAddress><EventType>" + cal.EventTypeId.ToString() + "</EventType><EventTypeName>" + HttpUtility.HtmlEncode(CalendarEventType.Find(cal.EventTypeId).TypeName) + "</EventTypeName></EventCalendar>";
				}
			}
			CalendarEvents = "<CalendarEvents>" + CalendarEvents + "</CalendarEvents>";


            /*
             * Birth days
             */
			string BirthEvents = "";
			// Birthdays match on month and day only, so the year is ignored and a 29 February
			// birthday appears only when day is in a leap year; the address is looked up for every
			// customer before the date test.
			foreach (Customer cust in Customer.FindAll(true)) {
				add = Address.Find(cust.MainAddressId);
				if (cust.BirthDate.HasValue && cust.BirthDate.Value.ToString("MM-dd") == day.ToString("MM-dd")) {
					// Each matching customer yields two BirthEvent elements. The first has the
					// phones after the address, or is empty without an address; the second puts "
					// ;" before the phones, or holds just the name without an address.
					phone = "";
					if (cust.TelephoneId > 0) {
						tels = Telephone.FindByCustomer(cust.Id);
						foreach (Telephone tel in tels) {
							phone = phone + tel.ListValue + ", ";
						}
					}
					if (add != null) {
						BirthEvents = BirthEvents + "<BirthEvent> <CustomerName>" + HttpUtility.HtmlEncode(cust.FirstName + " " + cust.LastName + "  (" + add.ListValue + ")  " + phone) + "</CustomerName> </BirthEvent>";
					} else {
						BirthEvents = BirthEvents + "<BirthEvent> </BirthEvent>";
					}
					phone = "";
					if (cust.TelephoneId > 0) {
						tels = Telephone.FindByCustomer(cust.Id);
						foreach (Telephone tel in tels) {
							phone = phone + tel.ListValue + ", ";
						}
					}
					if (add != null) {
						BirthEvents = BirthEvents + "<BirthEvent> <CustomerName>" + HttpUtility.HtmlEncode(cust.FirstName + " " + cust.LastName + "  (" + add.ListValue + ") ;" + phone) + "</CustomerName> </BirthEvent>";
					} else {
						BirthEvents = BirthEvents + "<BirthEvent> <CustomerName>" + HttpUtility.HtmlEncode(cust.FirstName + " " + cust.LastName) + "</CustomerName> </BirthEvent>";
					}
				}
			}

			BirthEvents = "<BirthEvents>" + BirthEvents + "</BirthEvents>";

            /*
             * Names days
             */
			string NamesEvents = "";
			foreach (Customer Cust in Customer.FindAll(true)) {
				Address add2 = Address.Find(Cust.MainAddressId);
				// Name days use the same month-and-day match as birthdays.
				if (Cust.NamesDay.HasValue && Cust.NamesDay.Value.ToString("MM-dd") == day.ToString("MM-dd")) {
					if (add2 != null) {
						NamesEvents = NamesEvents + "<NamesEvent> <CustomerName>" + HttpUtility.HtmlEncode(Cust.FirstName + " " + Cust.LastName + "(" + add2.ListValue + ")") + "</CustomerName> </NamesEvent>";
					} else {
						NamesEvents = NamesEvents + "<NamesEvent> <CustomerName>" + HttpUtility.HtmlEncode(Cust.FirstName + " " + Cust.LastName) + "</CustomerName> </NamesEvent>";
					}
					// The CustomerPhone element is appended after NamesEvent closes, so it sits
					// beside that element inside NamesEvents rather than within it.
					if (Cust.TelephoneId > 0) {
						tels = Telephone.FindByCustomer(Cust.Id);
						phone = "";
						foreach (Telephone tel in tels) {
							phone = phone + tel.ListValue + ", ";
						}
						NamesEvents = NamesEvents + "<CustomerPhone>" + HttpUtility.HtmlEncode(phone) + "</CustomerPhone> ";
					}


				}
			}

			NamesEvents = "<NamesEvents>" + NamesEvents + "</NamesEvents>";

            /*
             * Policies ending
             */
			string PolicyRemindEvents = "";

			// Policies match on the month and day of StartDate, so a policy appears on that day
			// every year, including its start year.
			foreach (Policy pol in Policy.FindAll()) {
				if (pol.StartDate.ToString("MM-dd") == day.ToString("MM-dd")) {
					PolicyRemindEvents = PolicyRemindEvents + "<PolicyRemindEvent> ";
					PolicyRemindEvents = PolicyRemindEvents + "<CustomerName>" + HttpUtility.HtmlEncode(pol.Customer.FirstName + " " + pol.Customer.LastName) + "</CustomerName> ";
					PolicyRemindEvents = PolicyRemindEvents + "<PolicyNumber>" + HttpUtility.HtmlEncode(pol.PolicyNumber) + "</PolicyNumber> ";
					PolicyRemindEvents = PolicyRemindEvents + "<Description>" + HttpUtility.HtmlEncode(pol.Description) + "</Description> ";
					PolicyRemindEvents = PolicyRemindEvents + " </PolicyRemindEvent>";
				}

			}

			PolicyRemindEvents = "<PolicyRemindEvents>" + PolicyRemindEvents + "</PolicyRemindEvents>";
            


			// Events starts empty, so this line fixes the section order that readers of the XML
			// see.
			Events = Events + AllDayEvents + CalendarEvents + BirthEvents + NamesEvents + PolicyRemindEvents;

			// The long date uses the current culture's format, followed by the culture-independent
			// yyyy-MM-dd form in parentheses.
			string GeneratedReport = "<CurrentDate>" + day.ToLongDateString() + " (" + day.ToString("yyyy-MM-dd") + ")</CurrentDate>" + Events;


			return GeneratedReport;
		}


	}
}
