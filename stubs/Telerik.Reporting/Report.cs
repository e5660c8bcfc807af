// A plain stand-in for Telerik Reporting, a report engine that can't be had: the base class of the
// program's report classes (WeldeLio.TelerikReports.BusinessCards2Columns, CustomersAgeReport). It
// holds the report's data only; no layout is rendered (the viewer stand-in shows the data as text).
using System.ComponentModel;

namespace Telerik.Reporting
{
    public class Report : Component
    {
        /// <summary>The report's data (a list or a table).</summary>
        public object DataSource { get; set; }
    }
}
