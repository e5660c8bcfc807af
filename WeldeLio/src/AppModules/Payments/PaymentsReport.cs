/*
 * Builds the payment list for the month picked in dtpMonth. LoadPayments runs once in the
 * constructor and again on every change of that picker. It gathers two kinds of rows into private
 * Payment holders. The first kind is instalment records that fall inside the month's date window.
 * The second kind is life-policy premiums, which are computed here from each policy's start month
 * and the interval that MonthsBetweenPremiums derives from the collection type. The combined rows
 * are sorted by date, then shown in lvPayments, and their count and total go into lbSum.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WeldeLio.AppModules.Payments
{
    /// <summary>
    /// 'Płatności': the payments due in the chosen month, i.e. the instalments of motor and
    /// property policies (CheckInstallments) and the premiums of life policies, which fall due
    /// every month, quarter, half-year or year from the policy's start, as the policy year's
    /// collection type says.
    /// </summary>
    public partial class PaymentsReport : Possible.UI.Forms.Form
    {
        /// <summary>
        /// One row of the report, filled either from an instalment or from a life-policy premium.
        /// </summary>
        private class Payment
        {
            public DateTime Date;
            public string Customer, Policy, Kind, Status;
            public double Amount;
        }

        public PaymentsReport()
        {
            InitializeComponent();
            LoadPayments();
        }

        private void dtpMonth_ValueChanged(object sender, EventArgs e)
        {
            LoadPayments();
        }

        private void LoadPayments()
        {
            // The window runs from midnight on the first of the chosen month to one second before
            // the next month starts, so the whole last day is included.
            DateTime from = new DateTime(dtpMonth.Value.Year, dtpMonth.Value.Month, 1);
            DateTime to = from.AddMonths(1).AddSeconds(-1);
            List<Payment> payments = new List<Payment>();

            foreach (Data.CheckInstallments installment in Data.CheckInstallments.FindBetween(from, to))
            {
                Payment p = new Payment();
                p.Date = installment.PayDate;
                p.Amount = installment.Height;
                p.Status = installment.Paid ? "zapłacona" : "niezapłacona";
                // Stays -1 when no matching policy row is found; the customer cell is then empty
                // whenever Customer.Find returns null.
                int customerId = -1;
                Data.Checks check = Data.Checks.Find(installment.CheckId);
                // A missing check, or any insurance type other than FortuneInsurance, falls to the
                // motor branch.
                if (check != null && check.CheckInsuranceType == Data.Checks.CheckInsuranceTypeNames.FortuneInsurance)
                {
                    p.Kind = "Rata polisy majątkowej";
                    Data.FortuneInsurance fortune = Data.FortuneInsurance.FindByCheckId(installment.CheckId);
                    if (fortune != null)
                    {
                        customerId = fortune.CustomerId;
                        p.Policy = fortune.Number;
                    }
                }
                else
                {
                    p.Kind = "Rata polisy komunikacyjnej";
                    Data.DrivingInsurance driving = Data.DrivingInsurance.FindByCheckId(installment.CheckId);
                    if (driving != null)
                    {
                        customerId = driving.CustomerId;
                        p.Policy = driving.PolicyNumber;
                    }
                }
                Data.Customer customer = Data.Customer.Find(customerId);
                p.Customer = customer == null ? "" : customer.ListValue;
                payments.Add(p);
            }

            foreach (Data.Policy policy in Data.Policy.FindAll())
            {
                // Skips policies that are not in force at any point of the month; a null EndDate
                // means the policy is open-ended.
                if (policy.StartDate > to || (policy.EndDate.HasValue && policy.EndDate.Value < from))
                    continue;
                // Collection type and amount come from the policy year matching the viewed month's
                // year.
                Data.PolicyYears year = Data.PolicyYears.FindByPolicyNumber(policy.PolicyNumber, from.Year);
                if (year == null || year.TypeOfCollection == null)
                    continue;
                int every = MonthsBetweenPremiums(year.TypeOfCollection.Name);
                // Whole months from the policy's start month to the viewed month. Policies
                // starting after the month were skipped above, so this is never negative. For
                // example, a quarterly policy started in November and viewed in February of the
                // next year gives 12 + 2 - 11 = 3, and 3 % 3 is 0, so the premium is listed.
                int months = (from.Year - policy.StartDate.Year) * 12 + from.Month - policy.StartDate.Month;
                if (every == 0 ? months != 0 : months % every != 0)
                    continue;
                Payment p = new Payment();
                // The due day is the start day, clamped to the month's length: a policy started on
                // the 31st shows its premium on the 30th in a 30-day month.
                p.Date = new DateTime(from.Year, from.Month, Math.Min(policy.StartDate.Day, DateTime.DaysInMonth(from.Year, from.Month)));
                p.Amount = year.Collection;
                p.Kind = "Składka polisy na życie (" + year.TypeOfCollection.Name + ")";
                p.Policy = policy.PolicyNumber;
                Data.Customer customer = Data.Customer.Find(policy.CustomerId);
                p.Customer = customer == null ? "" : customer.ListValue;
                // Premium rows carry no paid flag, so their status is left blank.
                p.Status = "";
                payments.Add(p);
            }

            // Sorting by date interleaves instalments and premiums.
            payments.Sort(delegate(Payment a, Payment b) { return a.Date.CompareTo(b.Date); });
            lvPayments.Items.Clear();
            double sum = 0;
            foreach (Payment p in payments)
            {
                ListViewItem item = new ListViewItem(p.Date.ToString("yyyy-MM-dd"));
                item.SubItems.Add(p.Customer);
                item.SubItems.Add(p.Policy);
                item.SubItems.Add(p.Kind);
                item.SubItems.Add(p.Amount.ToString("N2"));
                item.SubItems.Add(p.Status);
                lvPayments.Items.Add(item);
                sum += p.Amount;
            }
            lbSum.Text = string.Format("Płatności w miesiącu: {0}, razem: {1:N2}", payments.Count, sum);
        }

        /// <summary>
        /// Months between two premiums for a collection type ('Miesięcznie', 'Kwartalnie',
        /// 'Półrocznie', 'Rocznie'); 0 for a single premium ('Jednorazowo'), paid in the first month.
        /// Any other type is taken as yearly.
        /// </summary>
        private static int MonthsBetweenPremiums(string collectionType)
        {
            // A null type becomes empty, matches no prefix and counts as yearly; ToLower makes the
            // checks case-insensitive.
            string name = (collectionType ?? "").ToLower();
            if (name.StartsWith("miesi"))
                return 1;
            if (name.StartsWith("kwarta"))
                return 3;
            if (name.StartsWith("półrocz"))
                return 6;
            if (name.StartsWith("jednoraz"))
                return 0;
            return 12;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
