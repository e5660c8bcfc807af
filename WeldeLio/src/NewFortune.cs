/*
 * Shows one fortune-insurance policy for a customer, either blank for a new policy or filled from
 * an existing one, and lets the user save, delete or print it. The two constructors differ in
 * whether fortune is set: the editing one stores it and calls Bind, which loads the currency and
 * insurer lists and then copies the policy into the controls, while the new-policy one only sets
 * default dates and loads the lists. Saving reads the controls back into the loaded policy or a
 * fresh one, then creates or updates it and reports through customerData.Message. Typing in the
 * collection or provision box recomputes the provision amount, and changing the start date moves
 * the end date. Delete and the installments button need a loaded policy, because SelectedPolicy is
 * null otherwise.
 */
using System;
using System.Windows.Forms;
using Possible.UI.Forms;
using WeldeLio.Data;
using WeldeLio.AppModules.Customer.Policies;
using WeldeLio.AppModules;
using Nullables;
using System.IO;
using Castle.ActiveRecord;


namespace WeldeLio
{
    public partial class NewFortune : Possible.UI.Forms.Form
    {
        /// <summary>
        /// Customer the policy belongs to; may be null, in which case SaveCustomerPolicy offers to
        /// save the customer data first and fills it, and the print button refuses to run.
        /// </summary>
        public Customer customer = null;
        /// <summary>
        /// The policy being edited; set only by the editing constructor or the SelectedPolicy
        /// setter, so it stays null for a new policy, even after a save creates one.
        /// </summary>
        FortuneInsurance fortune = null;
        private CustomerData customerData = null;

        /// <summary>
        /// Passed to SaveCustomerPolicy as newPolicy; true only from the new-policy constructor.
        /// </summary>
        private bool isNew=false;

        public FortuneInsurance SelectedPolicy
        {
            get
            {
                if (fortune != null)
                    return fortune;
                return null;
            }
            set
            {
                this.fortune = value;
            }
        }

        public NewFortune(FortuneInsurance fort, CustomerData cdata, Customer customer)
        {
            // InitializeComponent must run first because the tab order setup and Bind both work on
            // the controls it creates.
            InitializeComponent();

            new SMcMaster.TabOrderManager(this).SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AcrossFirst);

            this.customer = customer;
            customerData = cdata;
            fortune = fort;
            this.Text = "Edycja polisy";
            Bind();
        }

        public NewFortune(CustomerData cdata, Customer customer)
        {
            InitializeComponent();

            new SMcMaster.TabOrderManager(this).SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AcrossFirst);

            this.customer = customer;
            customerData = cdata;
            this.Text = "Nowa polisa";
            isNew = true;
            // Defaults the end date to one day short of a year from now; a later change to dtFrom
            // replaces it with exactly one year after the new start, through dtFrom_ValueChanged.
            dtTo.Value = DateTime.Now.AddYears(1).AddDays(-1);
            dtCreatedOn.Value = DateTime.Now;
            BindNew();
        }
        
        private void BindNew()
        {
            LoadCurrencies();
            LoadInsuranceCompanies();
        }

        private void Bind()
        {
            // The lists are bound before the policy values so the SelectedValue assignments below
            // have items to match.
            BindNew();

            tbPolicyNumber.Text = fortune.Number;
            // dtFrom must be set before dtTo: setting it can fire dtFrom_ValueChanged, which
            // overwrites dtTo, and the stored end date is then written back on the next line.
            dtFrom.Value = fortune.StartFrom;
            dtTo.Value = fortune.EndOn;
            tbHeight.Text = fortune.Height.ToString();
            tbProvision.Text = fortune.Provision.ToString();
            tbProvisionHeight.Text = fortune.ProvisionHeight.ToString();
            tbCollection.Text = fortune.Collection.ToString();

           
            // A policy with no insurer sets SelectedValue to -1 rather than leaving whatever the
            // freshly bound list selected.
            if (fortune.InsuranceCompanyId.HasValue)
                cbInsuranceCompany.SelectedValue = fortune.InsuranceCompanyId.Value;
            else
                cbInsuranceCompany.SelectedValue = -1;
            // A CurrencyId of -1 or lower leaves the currency box on whatever item the binding
            // selected.
            if (fortune.CurrencyId>-1)
                cbCurrency.SelectedValue = fortune.CurrencyId;
          
            tbDesc.Text = fortune.Desc;
            dtCreatedOn.Value = fortune.CreateDate;
            LoadCheckInstallments();

            Logging.Debug("[customerdata] Loading policies");
        }

        private void LoadCurrencies()
        {
            cbCurrency.DataSource = WeldeLio.Data.Currencies.FindAll();
            cbCurrency.DisplayMember = "Name";
            cbCurrency.ValueMember = "Id";
        }

        private void LoadInsuranceCompanies()
        {
            cbInsuranceCompany.DataSource = InsuranceCompany.FindAll();
            cbInsuranceCompany.DisplayMember = "InsuranceCompanyName";
            cbInsuranceCompany.ValueMember = "Id";
        }

        private void LoadCheckInstallments()
        {
            // On the new-policy path SelectedPolicy is null and the list is cleared; otherwise the
            // installments are looked up by the policy's CheckId.
            if (SelectedPolicy != null)
            {
                cbChecks.DataSource = CheckInstallments.FindByCheck(SelectedPolicy.CheckId);
                cbChecks.DisplayMember = "ListValue";
                cbChecks.ValueMember = "Id";
            }
            else
            {
                cbChecks.DataSource = null;
            }

        }
        

        /// <summary>
        /// Provision amount is collection times provision percent divided by 100, rounded by
        /// Math.Round on decimal, which rounds halves to even: 1250 and 8 give 100, while 125 and 2
        /// give 2.5, shown as 2. If either box doesn't parse, for example while empty,
        /// Convert.ToDecimal throws, the catch ignores it and the box keeps its last value.
        /// </summary>
        private void ProvisionCalculate()
        {
            
            try
            {
                tbProvisionHeight.Text = Convert.ToString(Math.Round(Convert.ToDecimal(tbCollection.Text) * Convert.ToDecimal(tbProvision.Text) / 100));
            }
            catch { }


        }

        /// <summary>
        /// Reads the controls into the loaded policy or a fresh one and creates or updates it; the
        /// save runs only when the typed number is non-blank and PolicyExists returns false, after
        /// which the form closes. A duplicate number shows a warning and leaves the form open.
        /// </summary>
        private void SaveCustomerPolicy(bool newPolicy)
        {
            try
            {
                bool closeAfterSave = true;

                // A blank number only warns here; the save block below also needs a non-blank
                // number, so nothing is saved and the form stays open.
                if (tbPolicyNumber.Text.Trim().Equals(""))
                {
                    MessageBox.Show("Nie mozna zapisac polisy bez podania numeru polisy", "",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    closeAfterSave = false;
                }
              
                // Answering Yes saves the customer data and reloads the customer by
                // customerData.UserId, which must happen before customer.Id is read below.
                if ((customer == null) && (MessageBox.Show(Properties.Resources.CustomerDataSaveFirstConfirmation,
                    "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    customerData.SaveCustomerData();
                    customer = Customer.Find(customerData.UserId);
                }

                FortuneInsurance policy = new FortuneInsurance();
                
                // For an edit the loaded policy object itself is changed, so anything holding the
                // same reference sees the new values.
                if (!newPolicy)
                {
                    policy = this.SelectedPolicy;
                    Logging.Debug("Save exsist fortune insurance");
                }
                else
                    Logging.Debug("Save new fortune insurance");

                // The typed number is trimmed for both tests; PolicyExists also gets the policy's
                // current Number.
                if (!FortuneInsurance.PolicyExists(tbPolicyNumber.Text.Trim(), policy.Number) && 
                   (tbPolicyNumber.Text.Trim() != ""))
                {
                    Logging.Debug("[savecustomerpolicy] ");
                    policy.Number = tbPolicyNumber.Text;
                    policy.CustomerId = customer.Id;
                    policy.StartFrom = dtFrom.Value;
                    policy.CreateDate = dtCreatedOn.Value;
                    policy.EndOn = dtTo.Value;
                    // Double.TryParse leaves 0 when the text doesn't parse, so a blank or
                    // malformed amount is stored as 0 rather than stopping the save.
                    double tempval;

                    Double.TryParse(tbHeight.Text, out tempval);

                    double tempprovision;
                    Double.TryParse(tbProvision.Text, out tempprovision);

                    double tempprovisionheight;
                    Double.TryParse(tbProvisionHeight.Text, out tempprovisionheight);

                    double tempcollection;
                    Double.TryParse(tbCollection.Text, out tempcollection);

                    
                    

                    policy.Provision = tempprovision;
                    policy.ProvisionHeight = tempprovisionheight;
                    policy.Height = tempval;
                    policy.Collection = tempcollection;
                    // With no item selected the insurer and currency keep the policy's previous
                    // values.
                    if (cbInsuranceCompany.SelectedIndex != -1)
                        policy.InsuranceCompanyId = (Nullables.NullableInt32)int.Parse(cbInsuranceCompany.SelectedValue.ToString());
                    if (cbCurrency.SelectedIndex != -1)
                    {
                        policy.CurrencyId = ((WeldeLio.Data.Currencies)cbCurrency.SelectedItem).Id;
                    }
                    policy.Desc = tbDesc.Text;

                    // An Id of -1 selects Create, any other value Update.
                    if (policy.Id == -1)
                        policy.Create();
                    else
                        policy.Update();

                    customerData.Message("Dane polisy zapisane");

                    if (closeAfterSave)
                        this.Close();
                     
                }
                else
                   if (tbPolicyNumber.Text.Trim() != "")
                   MessageBox.Show("Podany numer polisy juz istnieje", "",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception e)
            {
                // Any failure, including one in the customer save above, is logged and reported
                // with a general message, and the form stays open.
                Logging.Error("Save fortune insurance error",e);
                MessageBox.Show("Wystąpił błąd podczas zapisywania polisy. " +
                           "Jeżeli błąd się powtarza skontaktuj się z nami poprzez Zgłoś uwagę z menu " +
                           "programu. Dziękujemy!");
            }
        }

        private void btPolicySave_Click(object sender, EventArgs e)
        {
            // isNew decides whether the save starts from a fresh policy or the loaded one.
            SaveCustomerPolicy(isNew);
        }

        private void btPolicyDelete_Click(object sender, EventArgs e)
        {
            // Does nothing on a new-policy form, because SelectedPolicy is null there.
            if ((SelectedPolicy != null) && (MessageBox.Show(Properties.Resources.PolicyDeleteConfirmation,
                "", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == DialogResult.Yes))
            {
                // The policy loaded into this form is deleted, whatever the text box now holds.
                FortuneInsurance policy = SelectedPolicy;
                policy.Delete();
                customerData.Message("Polisa została usunięta");
                Close();
            }

        }

        private void btInsuranceType_Click(object sender, EventArgs e)
        {
            Currencies form = new Currencies();
            form.ShowDialog();
            // The dialog can change the currencies, so the list is reloaded afterward to show
            // them.
            LoadCurrencies();
        }

        private void btInsuranceCompanies_Click(object sender, EventArgs e)
        {
            // The selection is read before the dialog because reloading the list below replaces
            // it.
            object chosen = cbInsuranceCompany.SelectedValue;
            InsuranceCompanyForm form = new InsuranceCompanyForm();
            form.ShowDialog();
            // Reloaded after the dialog for the same reason, with insurers; the chosen one stays chosen.
            LoadInsuranceCompanies();
            if (chosen != null)
                cbInsuranceCompany.SelectedValue = chosen;
        }

        private void tbProvision_TextChanged(object sender, EventArgs e)
        {
            ProvisionCalculate();
        }

        private void tbCollection_TextChanged(object sender, EventArgs e)
        {
           ProvisionCalculate();
        }

        private void btExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btRaport_Click(object sender, EventArgs e)
        {
            ReportGenerator report = new ReportGenerator();
            if (customer != null)
            {
                

                double provision;
                Double.TryParse(tbProvision.Text, out provision);

                double collection;
                Double.TryParse(tbCollection.Text,out collection);

                // The report amount is computed here from the text boxes, unrounded, not read from
                // tbProvisionHeight: provision 8 and collection 1250 give 100.
                double provisionHeight = (provision / 100) * collection;

                report.ParseCustomer(customer);
                // Payment is due a week after today.
                report.PayDate = DateTime.Today.AddDays(7);
                report.PayTotal = (decimal)provisionHeight;
                report.ToPay = (decimal)provisionHeight;
                report.CheckNumber = tbPolicyNumber.Text;
                report.CreateDate = DateTime.Today;
                report.SellDate = DateTime.Today;
                report.PayType = "przelew";

                report.Policies.Add(new ReportPolicy("Ubezpieczenie finansowe", tbPolicyNumber.Text, collection, provision,
                                        (decimal)provisionHeight));

                Random rnd = new Random();
                try
                {
                    if (!Directory.Exists(Application.StartupPath + "\\Report\\"))
                        Directory.CreateDirectory(Application.StartupPath + "\\Report\\");
                    // Random.Next(99999) yields 0 to 99998, so the name is one of those numbers
                    // plus .xml under the Report folder; a leftover file with the same name is
                    // deleted before GenerateXML writes it.
                    string xmlFileName = Application.StartupPath + "\\Report\\" + rnd.Next(99999) + ".xml";
                    if (File.Exists(xmlFileName))
                        File.Delete(xmlFileName);
                    report.GenerateXML(xmlFileName);
                    PrintForm print = new PrintForm(xmlFileName);
                    print.ShowDialog();
                }
                catch
                {
                    // Any failure creating the folder, writing the XML or showing the print dialog
                    // ends here.
                    MessageBox.Show("Raport nie może zostać wygenerowany",
                           "Błąd podczas generowania raportu", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            else
            {
                MessageBox.Show("Nie ma wybranego klienta");

            }
        }

        private void btChecks_Click(object sender, EventArgs e)
        {

            if (SelectedPolicy != null)
            {
                // An unparsable collection leaves 0 and still opens the dialog, while an
                // unparsable provision stops with a message.
                decimal tempcol = 0;
                try
                {
                    tempcol = Convert.ToDecimal(tbCollection.Text);
                }
                catch { }

                double tempProv = 0;
            
                if (!Double.TryParse(tbProvision.Text, out tempProv))
                {
                    MessageBox.Show("Zły format prowizji");
                    return;
                }
                WeldeLio.AppModules.Checks checks = new WeldeLio.AppModules.Checks(customer, tbPolicyNumber.Text, tempProv, SelectedPolicy.CheckId,
                                    WeldeLio.Data.Checks.CheckInsuranceTypeNames.FortuneInsurance,
                                    tempcol, dtFrom.Value);
                checks.ShowDialog();
                // The check id from the dialog is stored only on the in-memory policy; this
                // handler doesn't call Update, so it reaches storage through a later save.
                SelectedPolicy.CheckId = checks.checkId;
                LoadCheckInstallments();
            }
            else
                MessageBox.Show("Polisa nie jest zapisana. Zapisz polisę i spróbuj ponownie.");
        }

        private void dtFrom_ValueChanged(object sender, EventArgs e)
        {
            // Sets the end date one year after the start, same day and month; a hand-edited dtTo
            // keeps its value until dtFrom changes again.
            dtTo.Value = dtFrom.Value.AddYears(1);
        }
    }
}
