/*
 * Counts all customers by ten-year age band when the report is constructed, and binds the result
 * to the report as a data table. The bands come in ascending order, followed by a final row for
 * customers without an age.
 */
using System.Collections.Generic;
using System.Data;
using Telerik.Reporting;

namespace WeldeLio.TelerikReports.CustomersAgeReport
{
    /// <summary>
    /// The age of the customers: how many customers fall in each ten years of age, and how many
    /// have no birth date.
    /// </summary>
    public class CustomersAgeReport : Report
    {
        public CustomersAgeReport()
        {
            SortedDictionary<int, int> decades = new SortedDictionary<int, int>();
            int unknown = 0;
            foreach (Data.CustomerList customer in Data.CustomerList.FindAll())
            {
                if (!customer.Age.HasValue)
                {
                    unknown++;
                    continue;
                }
                // Integer division rounds down to the start of the band: an age of 37 gives 30,
                // which is shown as "30-39 lat".
                int decade = customer.Age.Value / 10 * 10;
                decades[decade] = decades.ContainsKey(decade) ? decades[decade] + 1 : 1;
            }

            DataTable ages = new DataTable("Wiek klientów");
            ages.Columns.Add("Wiek");
            ages.Columns.Add("Liczba klientów", typeof(int));
            foreach (KeyValuePair<int, int> decade in decades)
            {
                ages.Rows.Add(string.Format("{0}-{1} lat", decade.Key, decade.Key + 9), decade.Value);
            }
            // This row is added only when at least one customer has no age, and it comes after the
            // sorted bands.
            if (unknown > 0)
            {
                ages.Rows.Add("brak daty urodzenia", unknown);
            }
            DataSource = ages;
        }
    }
}
