/*
 * Holds one day page's file name and date; ListValue gives the date as two-digit day, two-digit
 * month and four-digit year, joined by dashes.
 */
using System;

namespace WeldeLioPDA
{
    class Event
    {
        public string filename;
        public DateTime date;

        public string ListValue
        {
            get
            {
                return String.Format("{0:D2}-{1:D2}-{2:D4}",date.Day,date.Month,date.Year);
            }
        }

        public Event()
        {
        }
    }
}
