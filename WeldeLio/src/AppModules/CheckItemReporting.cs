/*
 * Builds and shows a printable installment report for one customer and policy. The constructor
 * stores the customer, percentage, base amount, policy number and installment position.
 * CallHandler hands out a CheckItem.CheckItemReportingDelegate bound to Handler, which passes the
 * stored values and the supplied date to GenerateReport. GenerateReport fills a ReportGenerator,
 * writes its XML under the startup folder's Report directory, and opens a modal PrintForm.
 */
using Possible.UI.Forms;
using WeldeLio.Data;
using System;
using System.Collections.Generic;
using System.IO;

namespace WeldeLio.AppModules
{
    class CheckItemReporting
    {
        private WeldeLio.Data.Customer customer;
        private double provi;
        private double paymentHeight;
        private String policyNumber;
        private int limit;
        private int which;

        /// <summary>
        /// Each get creates a new delegate bound to this instance's Handler.
        /// </summary>
        public CheckItem.CheckItemReportingDelegate CallHandler
        {
            get
            {
                return new CheckItem.CheckItemReportingDelegate(Handler);
            }
        }

        public CheckItemReporting(int limit, int which, WeldeLio.Data.Customer customer, double provi, double paymentHeight, String policyNumber)
        {
            this.customer = customer;
            this.provi = provi;
            this.paymentHeight = paymentHeight;
            this.policyNumber = policyNumber;
            this.limit = limit;
            this.which = which;
        }

        public void Handler(DateTime date)
        {
            GenerateReport(customer, provi, paymentHeight, policyNumber, date);
        }

        public void GenerateReport(WeldeLio.Data.Customer customer, double provi, double paymentHeight, String policyNumber, DateTime date)
        {
            AppModules.Customer.Policies.ReportGenerator rp = new AppModules.Customer.Policies.ReportGenerator();
            if (customer != null)
            {
                // The percentage is added on top of the base amount: provi 5 and paymentHeight 200
                // give 0.05 * 200 + 200 = 210.
                double paypayment = (provi / 100d) * paymentHeight + paymentHeight;
                rp.ParseCustomer(customer);

                // The pay date is always one week after today; the date passed to Handler becomes
                // only the sell date.
                rp.PayDate = DateTime.Today.AddDays(7);
                rp.PayTotal = (decimal)paypayment;
                rp.ToPay = (decimal)paypayment;
                rp.CheckNumber = policyNumber;
                rp.CreateDate = DateTime.Today;
                rp.SellDate = date;
                rp.PayType = "przelew";

                rp.Policies.Add(new AppModules.Customer.Policies.ReportPolicy("Ubezpieczenie finansowe", policyNumber, paymentHeight, provi, (decimal)paypayment));

                Random r = new Random();
                string raw;
                try
                {
                    if (!Directory.Exists(System.Windows.Forms.Application.StartupPath + "\\Report\\"))
                    {
                        Directory.CreateDirectory(System.Windows.Forms.Application.StartupPath + "\\Report\\");
                    }
                    // Names the file with a random number from 0 to 99998; an existing file with
                    // that name is deleted first and replaced.
                    raw = System.Windows.Forms.Application.StartupPath + "\\Report\\" + r.Next(99999) + ".xml";
                    if (File.Exists(raw))
                    {
                        File.Delete(raw);
                    }

                    rp.GenerateXML(raw);
                    PrintForm print = new PrintForm(raw);
                    print.SetFile = "Agent_raty.rdlc";

                    Microsoft.Reporting.WinForms.LocalReport rep = print.Report;

                    List<Microsoft.Reporting.WinForms.ReportParameter> parameters = new List<Microsoft.Reporting.WinForms.ReportParameter>();
                    // With which 2 and limit 6 the report shows "Rata: 2/6".
                    parameters.Add(new Microsoft.Reporting.WinForms.ReportParameter("Raty", "Rata: " + which + "/" + limit));

                    rep.SetParameters(parameters);
                    // Blocks until the print form is closed.
                    print.ShowDialog();
                }
                catch
                {
                    // Any exception in the directory, XML or report steps ends here; nothing is
                    // rethrown.
                    System.Windows.Forms.MessageBox.Show("Raport nie może zostać wygenerowany", "Błąd podczas generowania raportu", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            else
            {
                // With no customer, only this message is shown and no file is written.
                System.Windows.Forms.MessageBox.Show("Nie ma wybranego klienta");
            }
        }
    }
}
