/*
 * Drives a dialog that creates or edits one driving insurance policy for a customer. Both
 * constructors bind every lookup combo from the data layer through SetupPolicies. The editing
 * constructor then copies the stored DrivingInsurance into the controls through
 * LoadCustomerPolicy, which has to run after the binding so that its SelectedValue assignments can
 * find items. Saving reads the controls back into either a fresh record or the SelectedPolicy
 * instance, checks the number for duplicates, then creates or updates the record and closes the
 * dialog. Side buttons open dictionary, company, payment, address and check dialogs and rebind the
 * affected list afterwards; the check and report buttons work from the current text of the
 * provision and payment boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeldeLio.Data;
using WeldeLio.AppModules;
using WeldeLio.AppModules.Customer.Policies;

namespace WeldeLio
{
    public partial class NewDrivingPolicy : Form
    {
        /// <summary>
        /// True only when the form was built by the constructor without a policy.
        /// btPolicySave_Click passes it on, so a new form always builds a fresh record and never
        /// writes onto SelectedPolicy.
        /// </summary>
        private bool isNew;
        /// <summary>
        /// May be null when the dialog opens. SaveCustomerPolicy fills it in after saving the
        /// customer data, and btRaport_Click refuses to print while it is null.
        /// </summary>
        public Customer customer;
        /// <summary>
        /// Supplies the customer data to save when no customer exists yet, and receives the status
        /// messages shown after a save or a delete.
        /// </summary>
        private CustomerData customerData;
        private DrivingInsurance drivingInsurance;
        private Policy policy;
        
        /// <summary>
        /// Opens an existing policy for editing. The record is kept as SelectedPolicy and isNew
        /// stays false, so a save writes onto this same instance and then updates it.
        /// </summary>
        public NewDrivingPolicy(DrivingInsurance driv, CustomerData cdata, Customer customer)
        {
            InitializeComponent();
            // Recomputes the tab stops from the controls' positions using the AcrossFirst scheme,
            // so the designer's TabIndex values do not decide focus order.
            SMcMaster.TabOrderManager t = new SMcMaster.TabOrderManager(this);
            t.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AcrossFirst);

            this.customer = customer;
            this.customerData = cdata;
            SelectedPolicy = driv;

            Text = "Edycja polisy";

            // The lists are bound before the policy is loaded, because assigning SelectedValue on
            // an unbound combo would select nothing.
            SetupPolicies();
            LoadCustomerPolicy();
        }

        /// <summary>
        /// Opens an empty form for a new policy. With no SelectedPolicy, LoadCustomerPolicy is not
        /// called, and the date pickers fall back to today through their Load handlers.
        /// </summary>
        public NewDrivingPolicy(CustomerData cdata, Customer customer)
        {
            InitializeComponent();
            SMcMaster.TabOrderManager t = new SMcMaster.TabOrderManager(this);
            t.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AcrossFirst);

            this.customer = customer;
            this.customerData = cdata;
            Text = "Nowa polisa";
            tbPolicyNumber.Enabled = true;
            tbPolicyNumber.BackColor = Color.White;
            isNew = true;
         
            SetupPolicies();
        }

        /// <summary>
        /// Returns the record being edited, or null in new mode. LoadCustomerPolicy,
        /// LoadCheckInstallments, btChecks_Click and btPolicyDelete_Click use that null to tell the
        /// two modes apart.
        /// </summary>
        public DrivingInsurance SelectedPolicy
        {
            get
            {
                if (drivingInsurance != null)
                    return drivingInsurance;
                else
                    return null;
            }
            set
            {
                drivingInsurance = value;
            }
        }

        private class Item
        {
            private string name;
            private int val;

            public Item(string name, int val)
            {
                this.name = name;
                this.val = val;
            }

            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            public int Value
            {
                get { return val; }
                set { val = value; }
            }
        }

        /// <summary>
        /// Binds all pay types, showing Name and exposing Id as SelectedValue. LoadCustomerPolicy
        /// matches the stored payment id against that Id.
        /// </summary>
        private void LoadPolicyPayType()
        {
            PayType[] pt = PayType.FindAll();
            cbPayType.DataSource = pt;
            cbPayType.DisplayMember = "Name";
            cbPayType.ValueMember = "Id";
        }

        private void LoadCarName()
        {
            CarName[] carNames = CarName.FindAll();
            cbCarName.DataSource = carNames;
            cbCarName.DisplayMember = "Name";
            cbCarName.ValueMember = "Id";
        }

        /// <summary>
        /// Rebinds the model list for one brand. A negative id, the -1 "no brand" marker, only
        /// disables the combo and its edit button and leaves whatever list was bound before.
        /// </summary>
        private void LoadCarModels(int carNameId)
        {
            if (carNameId > -1)
            {
                cbCarModel.Enabled = true;
                btCarModel.Enabled = true;
                cbCarModel.DataSource = CarModel.FindByCar(carNameId);
                cbCarModel.DisplayMember = "Name";
                cbCarModel.ValueMember = "Id";
            }
            else
            {
                cbCarModel.Enabled = false;
                btCarModel.Enabled = false;
            }
        }

        private void LoadCarType()
        {
            CarType[] carTypes = CarType.FindAll();
            cbCarType.DataSource = carTypes;
            cbCarType.DisplayMember = "Name";
            cbCarType.ValueMember = "Id";
        }

        private void LoadInsuranceType()
        {
            InsuranceType[] insuranceType = InsuranceType.FindAll();
            cbInsuranceType.DataSource = insuranceType;
            cbInsuranceType.DisplayMember = "Name";
            cbInsuranceType.ValueMember = "Id";
        }

        /// <summary>
        /// Companies show InsuranceCompanyName, not Name like the other lists; their Id is still
        /// the SelectedValue that is saved and restored.
        /// </summary>
        private void LoadInsuranceCompanies()
        {
            InsuranceCompany[] insCompany = InsuranceCompany.FindAll();
            cbCompany.DataSource = insCompany;
            cbCompany.DisplayMember = "InsuranceCompanyName";
            cbCompany.ValueMember = "Id";
        }

        /// <summary>
        /// Policy types are shown by their Type text.
        /// </summary>
        private void LoadPolicyType()
        {
            DrivingPolicyType[] polT = DrivingPolicyType.FindAll();
            cbPolicyType.DataSource = polT;
            cbPolicyType.DisplayMember = "Type";
            cbPolicyType.ValueMember = "Id";
        }

        /// <summary>
        /// When the brand list is not empty, binding it selects the first brand and raises
        /// cbCarName_SelectedIndexChanged, so models for that brand are loaded before any policy is
        /// applied.
        /// </summary>
        public void SetupPolicies()
        {
            LoadCarName();
            LoadCarType();
            LoadInsuranceType();
            LoadPolicyPayType();
            LoadPolicyType();
            LoadInsuranceCompanies();
        }

        /// <summary>
        /// Copies the edited record into the controls. Stored lookup ids use -1 for "nothing
        /// chosen", and that -1 is handed to SelectedValue as it is.
        /// </summary>
        private void LoadCustomerPolicy()
        {
            if (SelectedPolicy != null)
            {
                DrivingInsurance driv = SelectedPolicy;

                if (driv.CarType != -1)
                    cbCarType.SelectedValue = driv.CarType;
                else
                    cbCarType.SelectedValue = -1;

                
                if (driv.PolicyType != -1)
                    cbPolicyType.SelectedValue = driv.PolicyType;
                else
                    cbPolicyType.SelectedValue = -1;

                if (driv.PolicyType != -1)
                    cbPolicyType.SelectedValue = driv.PolicyType;
                else
                    cbPolicyType.SelectedValue = -1;    
                

                // Setting the brand raises cbCarName_SelectedIndexChanged. LoadCarModels is still
                // called directly so that a -1 brand disables the model combo, which the event
                // handler never does.
                if (driv.CarName != -1)
                    cbCarName.SelectedValue = driv.CarName;
                else
                    cbCarName.SelectedValue = -1;

                LoadCarModels(driv.CarName);

                // The model must be selected after its brand's models are bound; set any earlier,
                // it would be lost when the list is rebound.
                if (driv.CarModelId > -1)
                    cbCarModel.SelectedValue = driv.CarModelId;
                else
                    cbCarModel.SelectedValue = -1;

                tbPolicyNumber.Text = driv.PolicyNumber;
                // MadeDate holds the production year as an int, so 2015 shows as "2015", and a
                // year that failed to parse on save shows as "0".
                tbProductionYear.Text = driv.MadeDate.ToString();
                tbVINNumber.Text = driv.VinNumber;

                if (driv.InsuranceType != -1)
                    cbInsuranceType.SelectedValue = driv.InsuranceType;
                else
                    cbInsuranceType.SelectedValue = -1;

                tbPaymentHeight.Text = driv.PaymentHeight.ToString();
                tbCarValue.Text = driv.CarValue.ToString();
                // Only the display is rounded to two places: a stored 12.3456 shows as "12.35",
                // and that rounded text is what a later save parses back.
                tbProvision.Text = Math.Round(driv.Provision,2).ToString();
                tbRegistrationNumber.Text = driv.RegistrationNumber;
                tbAdditionalStuff.Text = driv.AdditionalStuff;
                tbDiscounts.Text = driv.Discounts;


                if (driv.GlassesInsurance == 1)
                    cbGlassInsurance.Checked = true;
                else
                    cbGlassInsurance.Checked = false;

                if (driv.YoungApprove == 1)
                    cbYoungApprove.Checked = true;
                else
                    cbYoungApprove.Checked = false;

                tbDesc.Text = driv.Description;
                tbNumber.Text = driv.Number;
                tbBaseValue.Text = driv.BaseValue.ToString();
                tbKeysCount.Text = driv.KeysCount.ToString();

                tbRegName.Text = driv.RegOwnerName;
                tbRegPR.Text = driv.RegOwnerPeselOrRegon;

                // The list is cleared first so that only one address row ever shows. The stored
                // text is split on ';' into subitems, so "A;B;C;D" fills the street, postal, city
                // and state columns of a single row. A null or empty address leaves the list
                // empty.
                lvRegAddress.Items.Clear();
                if(driv.RegOwnerAddress!=null&&driv.RegOwnerAddress != string.Empty)
                    lvRegAddress.Items.Add(new ListViewItem(driv.RegOwnerAddress.Split(';')));

                tbOwnerName.Text = driv.VehOwnerName;
                tbOwnerPR.Text = driv.VehOwnerPeselOrRegon;
                
                lvOwnAddress.Items.Clear();

                if (driv.VehOwnerAddress != null && driv.VehOwnerAddress != string.Empty)
                    lvOwnAddress.Items.Add(new ListViewItem(driv.VehOwnerAddress.Split(';')));

                // When the payment is -1, the pay-type combo keeps the item it received when it
                // was bound.
                if (driv.Payment != -1)
                    cbPayType.SelectedValue = driv.Payment;

                // The start date and the three nullable dates are copied only when present. The
                // end date is copied only for years after 2000, so a stored 1900 placeholder
                // leaves the picker on the today value set by its Load handler.
                if (driv.PolicyStartDate != null)
                    dpStartDate.Value = (DateTime)driv.PolicyStartDate;
                if (driv.PolicyEndDate.Year > 2000)
                    dpEndDate.Value = driv.PolicyEndDate;
                tbEngine.Text = driv.Engine;
                tbAdditionalStuff.Text = driv.AdditionalStuff;
                // The company is set by id without a -1 check, unlike the other lookups.
                cbCompany.SelectedValue = driv.InsuranceCompanyId;
                TxtDrivingLicenceNumber.Text = driv.DrivingLicenceNumber;
                if (driv.DrivingLicenceDate != null)
                    DpDrivingLicenceDate.Value = (DateTime)driv.DrivingLicenceDate;
                if (driv.CarFirstRegistrationDate != null)
                    DpCarFirstRegistrationDate.Value = (DateTime)driv.CarFirstRegistrationDate;
                if (driv.CarTechnicalExaminationDate != null)
                    DpCarTechnicalExaminationDate.Value = (DateTime)driv.CarTechnicalExaminationDate;

                Logging.Debug("[customerdata] Loading policies");
                // Binds the installments of the check already linked to this policy.
                LoadCheckInstallments();
            }
        }

        /// <summary>
        /// Writes the form into a DrivingInsurance and creates or updates it; newPolicy decides
        /// between a fresh object and SelectedPolicy. Validation failures show a message and leave
        /// the form open with its input.
        /// </summary>
        private void SaveCustomerPolicy(bool newPolicy)
        {
            try
            {
                bool closeForm = true;

                // An empty number warns here but does not return. The save branch and the
                // duplicate warning below both also require a non-empty number, so nothing is
                // written and only this message appears.
                if (tbPolicyNumber.Text.Trim().Equals(""))
                {
                    MessageBox.Show("Nie mozna zapisac polisy bez podania numeru polisy", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    closeForm = false;
                }                    

                // With no customer on record, the user may save the customer data first. The
                // customer is then read back by UserId so that its Id can be attached to the
                // policy.
                if (customer == null)
                {
                    if (MessageBox.Show(Properties.Resources.CustomerDataSaveFirstConfirmation, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        customerData.SaveCustomerData();
                        customer = Customer.Find(customerData.UserId);
                    }
                }               
                
                
                DrivingInsurance driv = new DrivingInsurance();

                // In edit mode the controls are written onto the SelectedPolicy object itself, so
                // its in-memory values change before Update runs.
                if (!newPolicy)
                {
                    if (SelectedPolicy != null)
                        driv = SelectedPolicy;
                }

                // The duplicate check receives the record's own Id along with the trimmed number.
                // When it reports a clash, the else branch warns that the number exists and
                // nothing is written.
                if (!DrivingInsurance.PolicyExists(tbPolicyNumber.Text.Trim(), driv.Id)
                        &&
                        tbPolicyNumber.Text.Trim() != "")
                {
                    Logging.Debug("[savecustomerpolicy] 1");
                    // The number is stored as typed, untrimmed, although both checks used the
                    // trimmed text.
                    driv.PolicyNumber = tbPolicyNumber.Text;
                    driv.CustomerId = customer.Id;

                    // Each combo maps to -1 when nothing is selected, which is the marker
                    // LoadCustomerPolicy reads back. Policy type is taken from SelectedValue,
                    // while the other lookups take Id from SelectedItem.
                    if (cbPolicyType.SelectedIndex > -1)
                        driv.PolicyType = (int)cbPolicyType.SelectedValue;
                    else
                        driv.PolicyType = -1;

                    if (cbCarName.SelectedIndex > -1)
                        driv.CarName = ((CarName)cbCarName.SelectedItem).Id;
                    else
                        driv.CarName = -1;

                    if (cbCarType.SelectedIndex > -1)
                        driv.CarType = ((CarType)cbCarType.SelectedItem).Id;
                    else
                        driv.CarType = -1;

                    if (cbCarModel.SelectedIndex > -1)
                        driv.CarModelId = ((CarModel)cbCarModel.SelectedItem).Id;
                    else
                        driv.CarModelId = -1;

                    if (cbInsuranceType.SelectedIndex > -1)
                        driv.InsuranceType = ((InsuranceType)cbInsuranceType.SelectedItem).Id;
                    else
                        driv.InsuranceType = -1;

                    driv.Description = tbDesc.Text;
                    driv.Number = tbNumber.Text;

                    // A failed parse leaves 0 without any warning. For example, a provision of
                    // "abc" is saved as 0. The same rule applies to the payment, car value, base
                    // value, year and key count below.
                    double prov = 0;
                    double.TryParse(tbProvision.Text, out prov);
                    driv.Provision = prov;

                    double ph = 0;
                    double.TryParse(tbPaymentHeight.Text, out ph);
                    driv.PaymentHeight = ph;

                    int year = 0;
                    int.TryParse(tbProductionYear.Text, out year);
                    driv.MadeDate = year;
                    driv.VinNumber = tbVINNumber.Text;

                    double carV = 0;
                    double.TryParse(tbCarValue.Text, out carV);
                    driv.CarValue = carV;
                    driv.Discounts = tbDiscounts.Text;
                    driv.RegistrationNumber = tbRegistrationNumber.Text;
                    driv.AdditionalStuff = tbAdditionalStuff.Text;

                    // With no company selected, the record keeps whatever company id it already
                    // had.
                    if (cbCompany.SelectedValue != null)
                    {
                        driv.InsuranceCompanyId = int.Parse(cbCompany.SelectedValue.ToString());
                    }                    
                    if (cbGlassInsurance.Checked)
                        driv.GlassesInsurance = 1;
                    else
                        driv.GlassesInsurance = 0;

                    if (cbYoungApprove.Checked)
                        driv.YoungApprove = 1;
                    else
                        driv.YoungApprove = 0;

                    double bValue = 0;
                    double.TryParse(tbBaseValue.Text, out bValue);
                    driv.BaseValue = bValue;

                    int keylen = 0;
                    int.TryParse(tbKeysCount.Text, out keylen);
                    driv.KeysCount = keylen;

                    if (cbPayType.SelectedIndex > -1)
                        driv.Payment = ((PayType)cbPayType.SelectedItem).Id;
                    else
                        driv.Payment = -1;

                    // The pickers always hold a value, so every date field is written. An
                    // untouched picker saves the today value its Load handler put in.
                    driv.PolicyStartDate = dpStartDate.Value;
                    driv.PolicyEndDate = dpEndDate.Value;
                    driv.Engine = tbEngine.Text;
                    driv.AdditionalStuff = tbAdditionalStuff.Text;

                    driv.DrivingLicenceNumber = TxtDrivingLicenceNumber.Text;
                    driv.DrivingLicenceDate = DpDrivingLicenceDate.Value;
                    driv.CarFirstRegistrationDate = DpCarFirstRegistrationDate.Value;
                    driv.CarTechnicalExaminationDate = DpCarTechnicalExaminationDate.Value;

                    // Only the first row is read, and its four subitems are joined with ';' in
                    // column order, which is the format LoadCustomerPolicy splits. An empty list
                    // leaves the record's existing address unchanged, and the registration owner
                    // address below follows the same rule.
                    if (lvOwnAddress.Items.Count > 0)
                        driv.VehOwnerAddress = lvOwnAddress.Items[0].SubItems[0].Text + ";" +
                                                lvOwnAddress.Items[0].SubItems[1].Text + ";" +
                                                lvOwnAddress.Items[0].SubItems[2].Text + ";" +
                                                lvOwnAddress.Items[0].SubItems[3].Text;
                    driv.VehOwnerName = tbOwnerName.Text;
                    driv.VehOwnerPeselOrRegon = tbOwnerPR.Text;
                    if (lvRegAddress.Items.Count > 0)
                        driv.RegOwnerAddress = lvRegAddress.Items[0].SubItems[0].Text + ";" +
                                                lvRegAddress.Items[0].SubItems[1].Text + ";" +
                                                lvRegAddress.Items[0].SubItems[2].Text + ";" +
                                                lvRegAddress.Items[0].SubItems[3].Text;
                    driv.RegOwnerName = tbRegName.Text;
                    driv.RegOwnerPeselOrRegon = tbRegPR.Text;

                    // An Id of -1 is taken as a record not yet stored and is inserted; any other
                    // Id is updated.
                    if (driv.Id == -1)
                    {
                       
                        driv.Create();
                    }
                    else
                        driv.Update();

                    customerData.Message("Dane polisy zapisane");

                    // closeForm can be false only when the number was empty, and that case never
                    // reaches this branch, so a successful save closes the dialog.
                    if (closeForm)
                        this.Close();
                }
                else if (tbPolicyNumber.Text.Trim() != "")
                {
                    MessageBox.Show("Podany numer polisy juz istnieje", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the data layer, is logged and reported in a
                // generic box. The form stays open, so the entered data is kept.
                Logging.Error("Save driving insurance error", ex);
                MessageBox.Show("Wystąpił błąd podczas zapisywania polisy. Jeżeli błąd się powtarza skontaktuj się z nami poprzez Zgłoś uwagę z menu programu. Dziękujemy!");
            }
        }

        /// <summary>
        /// Resets the lookup selections and both checkboxes and clears the licence number. Other
        /// text boxes, the dates and the addresses keep their content.
        /// </summary>
        private void ClearWholePolicy()
        {
            cbCarName.SelectedIndex = -1;
            cbCarModel.SelectedIndex = -1;
            cbCarType.SelectedIndex = -1;
            cbCompany.SelectedIndex = -1;
            cbInsuranceType.SelectedIndex = -1;
            cbGlassInsurance.Checked = false;
            cbYoungApprove.Checked = false;        

            TxtDrivingLicenceNumber.Text = "";
        }

        /// <summary>
        /// Shows the installments of the check linked through SelectedPolicy.CheckId, using
        /// ListValue as the text. With no policy the list is unbound.
        /// </summary>
        private void LoadCheckInstallments()
        {
            if (SelectedPolicy != null)
            {
                cbChecks.DataSource = CheckInstallments.FindByCheck(SelectedPolicy.CheckId);
                cbChecks.DisplayMember = "ListValue";
                cbChecks.ValueMember = "Id";
            }
            else
                cbChecks.DataSource = null;
        }

        /// <summary>
        /// This button sits next to cbCarType and edits the car type dictionary; -1 passes no
        /// parent id, unlike btCarModel_Click, which passes the brand. Rebinding afterwards
        /// refreshes the list but does not restore the earlier choice, as btCompany_Click does.
        /// </summary>
        private void btPolicyType_Click(object sender, EventArgs e)
        {
            DrivingDictionary dictionary = new DrivingDictionary(DrivingDictionary.DicType.CarType, -1);
            dictionary.ShowDialog();
            LoadCarType();
        }

        /// <summary>
        /// Rebinding the brands selects the first brand again, which reloads the models through
        /// cbCarName_SelectedIndexChanged.
        /// </summary>
        private void btCarName_Click(object sender, EventArgs e)
        {
            DrivingDictionary dictionary = new DrivingDictionary(DrivingDictionary.DicType.CarName, -1);
            dictionary.ShowDialog();
            LoadCarName();
        }

        private void btInsuranceType_Click(object sender, EventArgs e)
        {
            DrivingDictionary dictionary = new DrivingDictionary(DrivingDictionary.DicType.InsuranceType, -1);
            dictionary.ShowDialog();
            LoadInsuranceType();
        }

        /// <summary>
        /// Pay types are edited in their own list dialog and then rebound.
        /// </summary>
        private void btPayment_Click(object sender, EventArgs e)
        {
            CustomerPolicyPayTypeList payList = new CustomerPolicyPayTypeList();
            payList.ShowDialog();
            LoadPolicyPayType();
        }

        /// <summary>
        /// Only a loaded policy can carry a check, because the check id is kept on SelectedPolicy.
        /// </summary>
        private void btChecks_Click(object sender, EventArgs e)
        {
            if (SelectedPolicy != null)
            {
                decimal prowCost = 0;

                try
                {
                    // A payment amount that cannot be converted is left at 0 without a message,
                    // unlike the provision below, which aborts.
                    prowCost = Convert.ToDecimal(tbPaymentHeight.Text);
                }
                catch
                {
                }

                double prov = 0;

                if (!double.TryParse(tbProvision.Text, out prov))
                {
                    MessageBox.Show("Zły format prowizji");
                    return;
                }

                // The start date passed is one year before the policy end, plus one day. An end on
                // the 14th of a month gives the 15th of the same month a year earlier.
                AppModules.Checks checks = new AppModules.Checks(customer, tbPolicyNumber.Text, prov, SelectedPolicy.CheckId, Data.Checks.CheckInsuranceTypeNames.DrivingInsurance, prowCost, dpEndDate.Value.AddYears(-1).AddDays(1));
                checks.ShowDialog();
                // The new check id is set only in memory. It reaches storage with the next save,
                // which in edit mode updates this same instance.
                SelectedPolicy.CheckId = checks.checkId;
                LoadCheckInstallments();
            }
            else
                MessageBox.Show("Polisa nie jest zapisana. Zapisz polise i spróbuj ponownie.");
        }

        private void btPolicySave_Click(object sender, EventArgs e)
        {
            // isNew chooses between a fresh record and the loaded one.
            SaveCustomerPolicy(isNew);
        }

        private void btPolicyDelete_Click(object sender, EventArgs e)
        {
            if (SelectedPolicy != null)
            {

                if(MessageBox.Show(Properties.Resources.PolicyDeleteConfirmation,
                                    "",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Hand)== DialogResult.Yes)
                {
                    // The record is taken from SelectedPolicy, not looked up by the number in the
                    // text box, which the user may have edited.
                    DrivingInsurance drivInsurance = SelectedPolicy;
                    drivInsurance.Delete();
                    customerData.Message("Polisa została usunięta");
                    Close();
                }                   
            }
        }

        private void btExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The current company is remembered so it can be selected again after the list is rebound.
        /// When nothing was chosen, the rebound list keeps its default.
        /// </summary>
        private void btCompany_Click(object sender, EventArgs e)
        {
            object chosen = cbCompany.SelectedValue;
            InsuranceCompanyForm f = new InsuranceCompanyForm();
            f.ShowDialog();

            LoadInsuranceCompanies();
            if (chosen != null)
                cbCompany.SelectedValue = chosen;
        }



        /// <summary>
        /// Edits the models of the selected brand, then reloads that brand's model list.
        /// </summary>
        private void btCarModel_Click(object sender, EventArgs e)
        {
            // Passes the brand's id so the dictionary edits only that brand's models. With no
            // brand selected, the button does nothing.
            if (cbCarName.SelectedIndex > -1)
            {
                DrivingDictionary dictionary = new DrivingDictionary(DrivingDictionary.DicType.CarModel, ((CarName)cbCarName.SelectedItem).Id);
                dictionary.ShowDialog();
                LoadCarModels(((CarName)cbCarName.SelectedItem).Id);
            }
        }

        /// <summary>
        /// At index -1, for example after ClearWholePolicy, the model list is left as it was bound.
        /// </summary>
        private void cbCarName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCarName.SelectedIndex > -1)
            {
                LoadCarModels(((CarName)cbCarName.SelectedItem).Id);
            }
        }

        

        private void btRaport_Click(object sender, EventArgs e)
        {
            // Builds a one-line payment document for this policy from the current, unsaved form
            // values and previews it through PrintForm.
            AppModules.Customer.Policies.ReportGenerator report = new ReportGenerator();
            if (customer != null)
            {
                double koszt = 0;
                double wysokosc = 0;

                double.TryParse(tbProvision.Text, out koszt);
                double.TryParse(tbPaymentHeight.Text, out wysokosc);

                // The provision is treated as a percent of the payment. A provision of 10 and a
                // payment of 1500 give 0.10 × 1500 = 150, which is used as both the total and the
                // amount to pay.
                double total = (koszt / 100) * wysokosc;
                
                report.ParseCustomer(customer);
                // Payment is due a week after today.
                report.PayDate = DateTime.Today.AddDays(7);
                report.PayTotal = (decimal)total;
                report.ToPay = (decimal)total;
                report.CheckNumber = tbPolicyNumber.Text;
                report.CreateDate = DateTime.Today;
                report.SellDate = DateTime.Today;

                // Falls back to the literal "przelew" when no pay type is chosen.
                if (cbPayType.SelectedIndex > -1)
                    report.PayType = ((PayType)cbPayType.SelectedItem).Name;
                else
                    report.PayType = "przelew";


                string name = string.Format("Ubezpieczenie komunikacyjne pojazdu o nr rejestracyjnym {0}", tbRegistrationNumber.Text);

                report.Policies.Add(new ReportPolicy(name, tbPolicyNumber.Text, wysokosc, koszt, (decimal)total));

                Random random = new Random();
                // Any failure while creating the folder, writing the XML or showing the preview
                // ends in the error box.
                try
                {
                    
                    if (!System.IO.Directory.Exists(Application.StartupPath + "\\Report\\"))
                    {
                        System.IO.Directory.CreateDirectory(Application.StartupPath + "\\Report\\");
                    }

                    // The XML gets a random name from 0 to 99998 in a Report folder under the
                    // startup path. A file with that name is deleted first, so an earlier report
                    // can be replaced.
                    string xmlFile = Application.StartupPath + "\\Report\\" + random.Next(99999).ToString() + ".xml";

                    if (System.IO.File.Exists(xmlFile))
                        System.IO.File.Delete(xmlFile);

                    report.GenerateXML(xmlFile);

                    PrintForm f = new PrintForm(xmlFile);
                    f.ShowDialog();
                }
                catch
                {
                    MessageBox.Show("Raport nie może zostać wygenerowany", "Błąd podczas generowania raportu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else MessageBox.Show("Nie ma wybranego klienta");
        }

        /// <summary>
        /// The button is hidden in the designer; when shown, it makes the number box editable
        /// again.
        /// </summary>
        private void btEditPolicyNumber_Click(object sender, EventArgs e)
        {
            tbPolicyNumber.Enabled = true;
        }

        /// <summary>
        /// Enter locks the number box again.
        /// </summary>
        private void tbPolicyNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                tbPolicyNumber.Enabled = false;
            }
        }

        /// <summary>
        /// The designer seeds every picker with 1 January 1900. Year 1900 is treated as "no date"
        /// and replaced with today, so a date already loaded from the policy is kept.
        /// </summary>
        private void DpCarFirstRegistrationDate_Load(object sender, EventArgs e)
        {
            if (DpCarFirstRegistrationDate.Value.Year == 1900)
                DpCarFirstRegistrationDate.Value = DateTime.Today;
        }

        private void dpStartDate_Load(object sender, EventArgs e)
        {
            if (dpStartDate.Value.Year == 1900)
                dpStartDate.Value = DateTime.Today;
        }

        private void dpEndDate_Load(object sender, EventArgs e)
        {
            if (dpEndDate.Value.Year == 1900)
                dpEndDate.Value = DateTime.Today;
        }

        private void DpDrivingLicenceDate_Load(object sender, EventArgs e)
        {
            if (DpDrivingLicenceDate.Value.Year == 1900)
                DpDrivingLicenceDate.Value = DateTime.Today;
        }

        /// <summary>
        /// Uses Now rather than Today, so this picker also carries the current time of day.
        /// </summary>
        private void DpCarTechnicalExaminationDate_Load(object sender, EventArgs e)
        {
            if (DpCarTechnicalExaminationDate.Value.Year == 1900)
                DpCarTechnicalExaminationDate.Value = DateTime.Now;
        }

        /// <summary>
        /// Clears the list and adds the dialog's defAdres, so the first row that SaveCustomerPolicy
        /// reads is the address just chosen.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            NewAddress f = new NewAddress(lvRegAddress);
            f.ShowDialog();

            lvRegAddress.Items.Clear();
            lvRegAddress.Items.Add(f.defAdres);
        }

        /// <summary>
        /// Same flow for the vehicle owner's address list.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            NewAddress f = new NewAddress(lvOwnAddress);
            f.ShowDialog();
            lvOwnAddress.Items.Clear();
            lvOwnAddress.Items.Add(f.defAdres);
        }

        private void tbVINNumber_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Forces capitals. A lowercase key is inserted in upper case at the caret, and the
        /// original keystroke is marked handled. With "AB" and the caret at 2, typing 'c' gives
        /// "ABC" with the caret at 3; any selected text stays in place.
        /// </summary>
        private void tbVINNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLower(e.KeyChar.ToString(),0))
            {
                int selStart = tbVINNumber.SelectionStart;

                string text = tbVINNumber.Text.Insert(selStart, char.ToUpper(e.KeyChar).ToString());
                
                tbVINNumber.Text = text;

                tbVINNumber.SelectionStart = selStart + 1;
                e.Handled = true;
             
            }
            else
                base.OnKeyPress(e);
        }

        /// <summary>
        /// Same capitalising rule for the registration number: typing 'k' after "WA" gives "WAK".
        /// </summary>
        private void tbRegistrationNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsLower(e.KeyChar.ToString(), 0))
            {
                int selStart = tbRegistrationNumber.SelectionStart;

                string text = tbRegistrationNumber.Text.Insert(selStart, char.ToUpper(e.KeyChar).ToString());

                tbRegistrationNumber.Text = text;

                tbRegistrationNumber.SelectionStart = selStart + 1;
                e.Handled = true;

            }
            else
                base.OnKeyPress(e);
        }        
    }
}
