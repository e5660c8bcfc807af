/*
 * Shows the other customers who share a city or a post code with one customer's addresses. The
 * constructor builds the controls, sets the title from the customer and fills the list through
 * LoadCustomers. LoadCustomers first gathers the normalised cities and post codes of that
 * customer. It then scans every address and adds one row per matching customer. Each row's Tag
 * keeps the customer id, which the double-click handler hands to the main window to open that
 * customer's card.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Lists the customers who live in the same city or under the same post code as a customer.
    /// </summary>
    public class CustomersNear : Possible.UI.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Possible.UI.Forms.Label lTitle;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.ListView lvCustomers;
        private System.Windows.Forms.ColumnHeader chCustomer;
        private System.Windows.Forms.ColumnHeader chZipCode;
        private System.Windows.Forms.ColumnHeader chCity;
        private System.Windows.Forms.ColumnHeader chStreet;
        private System.Windows.Forms.ColumnHeader chTelephone;
        private Possible.UI.Forms.Button btClose;

        private WeldeLioMain mainParent;

        public CustomersNear(int customerId, WeldeLioMain mainParent)
        {
            // This has to run first, because lTitle and lvCustomers are created inside it; if the
            // customer is not found, the title keeps its default text.
            InitializeComponent();
            this.mainParent = mainParent;
            Data.Customer customer = Data.Customer.Find(customerId);
            if (customer != null)
                lTitle.Text = "Klienci w pobliżu: " + customer.ListValue;
            LoadCustomers(customerId);
        }

        /// <summary>
        /// Lists the addresses of other customers that share a city or a post code with any
        /// address of the customer; each customer appears once.
        /// </summary>
        private void LoadCustomers(int customerId)
        {
            List<string> cities = new List<string>();
            List<string> zipCodes = new List<string>();
            foreach (Data.Address a in Data.Address.FindByCustomer(customerId))
            {
                if (!String.IsNullOrEmpty(a.City) && a.City.Trim().Length > 0)
                    cities.Add(a.City.Trim().ToLower());
                if (!String.IsNullOrEmpty(a.ZipCode) && a.ZipCode.Trim().Length > 0)
                    zipCodes.Add(a.ZipCode.Trim());
            }
            List<int> shown = new List<int>();
            lvCustomers.Items.Clear();
            foreach (Data.Address a in Data.Address.FindAll())
            {
                // The customer's own addresses and customers already listed are skipped, so each
                // customer shows only its first matching address in FindAll order.
                if (a.CustomerId == customerId || shown.Contains(a.CustomerId))
                    continue;
                // Example: a city of " Kraków " is stored as "kraków", so an address in "KRAKÓW"
                // matches; an address with a null city and a null post code gives "" and "", which
                // match neither list.
                if (!cities.Contains((a.City ?? "").Trim().ToLower()) && !zipCodes.Contains((a.ZipCode ?? "").Trim()))
                    continue;
                Data.Customer c = Data.Customer.Find(a.CustomerId);
                if (c == null)
                    continue;
                shown.Add(c.Id);
                ListViewItem item = lvCustomers.Items.Add(c.ListValue);
                // The double-click handler casts this back to int.
                item.Tag = c.Id;
                item.SubItems.Add(a.ZipCode);
                item.SubItems.Add(a.City);
                item.SubItems.Add(a.Street);
                item.SubItems.Add(c.TelephoneMainValue);
            }
        }

        private void lvCustomers_DoubleClick(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected or when the form was opened without a main
            // window.
            if (lvCustomers.SelectedItems.Count > 0 && mainParent != null)
                mainParent.LoadCustomerWindow((int)lvCustomers.SelectedItems[0].Tag);
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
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
            this.lTitle = new Possible.UI.Forms.Label();
            this.label1 = new Possible.UI.Forms.Label();
            this.lvCustomers = new Possible.UI.Forms.ListView();
            this.chCustomer = new System.Windows.Forms.ColumnHeader();
            this.chZipCode = new System.Windows.Forms.ColumnHeader();
            this.chCity = new System.Windows.Forms.ColumnHeader();
            this.chStreet = new System.Windows.Forms.ColumnHeader();
            this.chTelephone = new System.Windows.Forms.ColumnHeader();
            this.btClose = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // lTitle
            // 
            this.lTitle.AutoSize = true;
            this.lTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lTitle.Location = new System.Drawing.Point(9, 9);
            this.lTitle.Name = "lTitle";
            this.lTitle.Text = "Klienci w pobliżu";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 30);
            this.label1.Name = "label1";
            this.label1.Text = "Klienci mieszkający w tej samej miejscowości lub pod tym samym kodem pocztowym (dwukrotne kliknięcie otwiera kartę klienta):";
            // 
            // lvCustomers
            // 
            this.lvCustomers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvCustomers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chCustomer,
            this.chZipCode,
            this.chCity,
            this.chStreet,
            this.chTelephone});
            this.lvCustomers.FullRowSelect = true;
            this.lvCustomers.HideSelection = false;
            this.lvCustomers.Location = new System.Drawing.Point(12, 50);
            this.lvCustomers.MultiSelect = false;
            this.lvCustomers.Name = "lvCustomers";
            this.lvCustomers.Size = new System.Drawing.Size(676, 330);
            this.lvCustomers.TabIndex = 0;
            this.lvCustomers.UseCompatibleStateImageBehavior = false;
            this.lvCustomers.View = System.Windows.Forms.View.Details;
            this.lvCustomers.DoubleClick += new System.EventHandler(this.lvCustomers_DoubleClick);
            // 
            // chCustomer
            // 
            this.chCustomer.Text = "Klient";
            this.chCustomer.Width = 180;
            // 
            // chZipCode
            // 
            this.chZipCode.Text = "Kod";
            this.chZipCode.Width = 60;
            // 
            // chCity
            // 
            this.chCity.Text = "Miejscowość";
            this.chCity.Width = 120;
            // 
            // chStreet
            // 
            this.chStreet.Text = "Ulica";
            this.chStreet.Width = 160;
            // 
            // chTelephone
            // 
            this.chTelephone.Text = "Telefon";
            this.chTelephone.Width = 130;
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btClose.Location = new System.Drawing.Point(598, 388);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(90, 30);
            this.btClose.TabIndex = 1;
            this.btClose.Text = "Zamknij";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // CustomersNear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(700, 428);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.lvCustomers);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lTitle);
            this.Name = "CustomersNear";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Klienci w pobliżu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
