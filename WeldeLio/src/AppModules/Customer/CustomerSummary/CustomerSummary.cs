/*
 * Builds a read-only text summary of one customer from the data layer and shows it in a single
 * docked text box. CustomerShow reads the customer, then its addresses, phones, the counts of five
 * kinds of products and the OFE record. It appends one line for each part and replaces the whole
 * text on each call; an unknown id clears it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace WeldeLio.AppModules.Customer.CustomerSummary
{
    /// <summary>
    /// A short summary of one customer (the list screen and the card).
    /// </summary>
    public class CustomerSummary : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private Possible.UI.Forms.TextBox tbSummary;

        public CustomerSummary()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows in a few lines who the customer is, how to reach him and what he holds (policies,
        /// funds, credits, OFE); with withNote the note follows.
        /// </summary>
        public void CustomerShow(int customerId, bool withNote)
        {
            Data.Customer c = Data.Customer.Find(customerId);
            if (c == null)
            {
                tbSummary.Text = "";
                return;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(c.ListValue);
            // Companies get only the NIP; persons get PESEL and birth date, each just when
            // present.
            if (c.IsCompany)
                sb.Append(", NIP: " + c.Nip);
            else
            {
                if (!String.IsNullOrEmpty(c.Pesel))
                    sb.Append(", PESEL: " + c.Pesel);
                if (c.BirthDate.HasValue)
                    sb.Append(", ur. " + c.BirthDate.Value.ToString("yyyy-MM-dd"));
            }
            sb.AppendLine();
            Data.Address[] addresses = Data.Address.FindByCustomer(customerId);
            // Only the main address is printed, or the sole address whatever its id; with three
            // addresses and none matching MainAddressId, no address line appears.
            foreach (Data.Address a in addresses)
                if (a.Id == c.MainAddressId || addresses.Length == 1)
                    sb.AppendLine(String.Format("Adres: {0}, {1} {2}", a.Street, a.ZipCode, a.City));
            List<string> phones = new List<string>();
            foreach (Data.Telephone t in Data.Telephone.FindByCustomer(customerId))
                phones.Add(t.ListValue.Trim());
            // The phone line is written even with no phones, then showing just the e-mail; several
            // phones are joined with ", ".
            sb.AppendLine(String.Format("Telefon: {0}   E-mail: {1}", String.Join(", ", phones.ToArray()), c.Email));
            // Each count is the length of the array the matching FindByCustomer returns, so every
            // summary queries all five kinds.
            sb.AppendLine(String.Format("Polisy życiowe: {0}, komunikacyjne: {1}, majątkowe: {2}, fundusze: {3}, kredyty: {4}",
                Data.Policy.FindByCustomer(customerId).Length, Data.DrivingInsurance.FindByCustomer(customerId).Length,
                Data.FortuneInsurance.FindByCustomer(customerId).Length, Data.InvestmentFund.FindByCustomer(customerId).Length,
                Data.Credit.FindByCustomer(customerId).Length));
            Data.OfeCompany ofe = Data.OfeCompany.FindByCustomer(customerId);
            if (ofe != null)
            {
                // OfeCompany.Name holds the Id of an OfeCompanyName as text (see the card).
                int ofeId;
                // A Name of "7" shows the OfeName of OfeCompanyName 7; text that does not parse,
                // or an id with no record, is shown as it stands.
                Data.OfeCompanyName name = int.TryParse(ofe.Name, out ofeId) ? Data.OfeCompanyName.Find(ofeId) : null;
                sb.AppendLine("OFE: " + (name != null ? name.OfeName : ofe.Name));
            }
            if (withNote && !String.IsNullOrEmpty(c.Note))
                sb.AppendLine(c.Note);
            tbSummary.Text = sb.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbSummary = new Possible.UI.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbSummary
            // 
            this.tbSummary.BackColor = System.Drawing.SystemColors.Window;
            this.tbSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSummary.Location = new System.Drawing.Point(0, 0);
            this.tbSummary.Multiline = true;
            this.tbSummary.Name = "tbSummary";
            this.tbSummary.ReadOnly = true;
            this.tbSummary.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbSummary.Size = new System.Drawing.Size(484, 300);
            this.tbSummary.TabIndex = 0;
            // 
            // CustomerSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbSummary);
            this.Name = "CustomerSummary";
            this.Size = new System.Drawing.Size(484, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
