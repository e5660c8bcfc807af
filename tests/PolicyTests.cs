// Tests of the policy windows of the customer card (NewInsurancePolicy, NewDrivingPolicy, NewFortune) and the
// dialogs they open, on a copy of the built database: fields are filled, the handlers the buttons are wired to
// are called, the windows the handlers open are driven by Dialogs, the database is read back.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using WeldeLio.AppModules;
using WeldeLio.AppModules.Customer.Policies;
using WeldeLio.Data;
using Xunit;
using PolicyTypeForm = WeldeLio.AppModules.Customer.Policies.PolicyType;
using PolicyStatusForm = WeldeLio.AppModules.Customer.Policies.PolicyStatus;
using PolicyFundsForm = WeldeLio.AppModules.Customer.Policies.PolicyFunds;
using ChecksForm = WeldeLio.AppModules.Checks;

using static WeldeLio.Tests.TestUtil;
namespace WeldeLio.Tests
{
    /// <summary>
    /// Each test drives the real policy windows on the shared test database, which DataTestDb.Open
    /// opens in the constructor; the "Data" collection keeps these tests from running in parallel
    /// with other tests on that database. A test shows a window with Shown, fills controls found by
    /// field name through Get, and calls its private click handlers by name with Click. A handler
    /// that opens a modal window blocks the test thread, so Dialogs.Run uses a timer on the same
    /// thread to find each new window and hand it to a scripted step. The test then reads the saved
    /// rows back through the data classes.
    /// </summary>
    [Collection("Data")]
    public class PolicyTests
    {
        /// <summary>Drives the modal windows an action opens on this thread: each new window goes to the next unused
        /// step that matches it; message boxes are answered and their texts kept.</summary>
        class Dialogs
        {
            /// <summary>
            /// Match decides which window a step takes, Act drives that window, and Done keeps a
            /// step from taking a second window.
            /// </summary>
            class Step { public Func<Form, bool> Match; public Action<Form> Act; public bool Done; }
            readonly List<Step> steps = new List<Step>();
            /// <summary>
            /// Message box texts in the order the boxes opened, so a test can assert exactly what
            /// the user was told.
            /// </summary>
            public readonly List<string> Messages = new List<string>();

            /// <summary>
            /// Matches on the exact runtime type, so a subclass of T does not match; steps of
            /// different types may be listed in any order.
            /// </summary>
            public Dialogs On<T>(Action<T> act) where T : Form
            {
                steps.Add(new Step { Match = f => f.GetType() == typeof(T), Act = f => act((T)f) });
                return this;
            }

            /// <summary>
            /// Each call adds one step, so each message box the action raises needs its own Answer.
            /// </summary>
            public Dialogs Answer(DialogResult answer)
            {
                steps.Add(new Step
                {
                    Match = f => f.GetType().Name == "MessageBoxForm",
                    Act = f =>
                    {
                        // The shown text is read from the message box form's private field
                        // msgbox_text by reflection.
                        Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        // Setting DialogResult on a modally shown form closes it and makes
                        // ShowDialog return that value to the code under test.
                        f.DialogResult = answer;
                    }
                });
                return this;
            }

            /// <summary>
            /// Runs action, which may block in ShowDialog, and completes every step while it
            /// blocks; fails if a window had no step or a step had no window.
            /// </summary>
            public Dialogs Run(Action action)
            {
                // Windows already open before the action, such as the policy form itself, are
                // marked as seen so no step takes them.
                HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
                string unexpected = null;
                // A Windows Forms timer ticks on this thread only while a message loop runs, which
                // is the modal loop of the dialog the action opened.
                using (Timer t = new Timer { Interval = 100 })
                {
                    t.Tick += (s, e) =>
                    {
                        // Only visible windows of this thread that are new since the last tick;
                        // the array copy lets steps open or close forms during the loop.
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired && f.Visible && !seen.Contains(f)).ToArray())
                        {
                            seen.Add(f);
                            // The first unfinished matching step wins, so two steps for the same
                            // type, as with the two FundEdit steps, are used in the order they
                            // were added.
                            Step step = steps.FirstOrDefault(x => !x.Done && x.Match(f));
                            // An unscripted window is closed so the action can return; its type
                            // and title are kept for the assertion after the run.
                            if (step == null) { unexpected = f.GetType().Name + " " + f.Text; f.Close(); continue; }
                            step.Done = true;
                            // BeginInvoke runs the step after this tick returns, from the new
                            // window's own message loop; a step that opens another modal window
                            // then nests another loop in which the timer keeps ticking.
                            f.BeginInvoke(new Action(() => step.Act(f)));
                        }
                    };
                    t.Start();
                    // Returns only when every modal window the action opened has closed.
                    action();
                }
                // Checked after the timer is disposed, so windows opened after the action returned
                // are not looked at.
                Assert.Null(unexpected);
                Assert.True(steps.All(x => x.Done), "a window did not open");
                return this;
            }
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so the database is opened before every test.
        /// </summary>
        public PolicyTests() { DataTestDb.Open(); }

        static void Set(object o, string field, string text) { Get<Control>(o, field).Text = text; }
        /// <summary>
        /// Only methods declared on the form's own type are found; the handler gets a null sender
        /// and EventArgs.Empty.
        /// </summary>
        static void Click(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(o, new object[] { null, EventArgs.Empty });
        }
        /// <summary>
        /// PerformClick does nothing for a button that cannot be selected, which is one reason the
        /// forms are shown first.
        /// </summary>
        static void Press(object o, string button) { Get<Button>(o, button).PerformClick(); }
        /// <summary>
        /// Selects by displayed text through GetItemText; the loop has no bound, so a missing entry
        /// ends in an out-of-range exception on Items and fails the test.
        /// </summary>
        static void Pick(object o, string list, string text)
        {
            ListControl l = Get<ListControl>(o, list);
            for (int i = 0; ; i++)
            {
                object item = l is ComboBox ? ((ComboBox)l).Items[i] : ((ListBox)l).Items[i];
                if (l.GetItemText(item) == text) { if (l is ComboBox) ((ComboBox)l).SelectedIndex = i; else ((ListBox)l).SelectedIndex = i; return; }
            }
        }
        /// <summary>
        /// Show creates the handles, runs Load and makes the controls visible before the test
        /// touches them.
        /// </summary>
        static T Shown<T>(T f) where T : Form { f.Show(); return f; }

        static Customer SavedCustomer(string last)
        {
            Customer c = new Customer();
            // Text fields the tests do not check are set to empty strings; Create stores the row,
            // and later code reads the customer's Id.
            c.FirstName = "Jan"; c.LastName = last; c.Pesel = ""; c.Occupation = ""; c.CategoryId = 1;
            c.Create();
            return c;
        }

        /// <summary>The customer card as the main window opens it (LoadCustomerWindow: UserId, then new CustomerData(main)).
        /// The card reads only UserId of the main window, so the main window itself is not built.</summary>
        static CustomerData Card(Customer c)
        {
            // GetUninitializedObject builds the main window without running its constructor, so
            // only UserId is set; -1 stands for a customer not yet saved.
            WeldeLioMain main = (WeldeLioMain)FormatterServices.GetUninitializedObject(typeof(WeldeLioMain));
            main.UserId = c == null ? -1 : c.Id;
            return new CustomerData(main);
        }

        /// <summary>A dictionary entry added in the ContractDictionary window opened by a Contract-like dialog, then chosen.</summary>
        static Dialogs Chosen<T>(Dialogs d, string name) where T : Contract
        {
            // The first step's Press on btEditDictionary blocks in the nested dictionary window,
            // which the second step fills and closes; only then does the first step pick the new
            // entry and save.
            return d.On<T>(c => { Press(c, "btEditDictionary"); Pick(c, "cbContractName", name); Press(c, "btSave"); })
                .On<WeldeLio.ContractDictionary>(c => { Press(c, "btNew"); Set(c, "tbContractName", name); Press(c, "btSave"); c.Close(); });
        }

        [Fact]
        public void LifePolicyIsSavedWithItsContractsBeneficiariesFundsAndYearAndDeleted()
        {
            Customer c = SavedCustomer("Życiowy");
            CustomerData card = Card(c);
            NewInsurancePolicy f = Shown(new NewInsurancePolicy(card, Customer.Find(c.Id)));
            Set(f, "tbPolicyNumber", "L/2024/1");
            // The insurer list is closed after saving, so the handler can return and refill the
            // combo box that Pick reads next.
            new Dialogs().On<CustomerPolicyInsuranceCompList>(d => { Set(d, "tbName", "Życie SA"); Press(d, "btSave"); d.Close(); })
                .Run(() => Click(f, "btInsuranceComp_Click"));
            Pick(f, "cbInsuranceComp", "Życie SA");
            Chosen<PolicyTypeForm>(new Dialogs(), "Na życie").Run(() => Click(f, "btTypeEdit_Click"));
            Chosen<PolicyStatusForm>(new Dialogs(), "W toku").Run(() => Click(f, "btStatusEdit_Click"));
            Chosen<Contract>(new Dialogs(), "Umowa główna").Run(() => Click(f, "btPolicyContractMain_Click"));
            // The new add-on contract is saved first, then its row is ticked in the list before
            // btOk.
            new Dialogs().On<ContractAdditionalEdit>(d =>
            {
                Set(d, "tbName", "NNW"); Press(d, "btSave");
                Get<CheckedListBox>(d, "clbContracts").SetItemChecked(0, true); Press(d, "btOk");
            }).Run(() => Click(f, "btPolicyContractSubEdit_Click"));
            Get<CheckBox>(f, "chkPolicyCompany").Checked = true;
            new Dialogs().On<Company>(d => { Set(d, "tbName", "Firma ABC"); Set(d, "tbNip", "5260250274"); Press(d, "btSave"); })
                .Run(() => Click(f, "btPolicyCompanyAdd_Click"));
            Pick(f, "cbPolicyCompany", "Firma ABC");
            Click(f, "btPolicySave_Click");
            // A successful save disposes the window, so it is shown again below from the stored
            // Policy.
            Assert.True(f.IsDisposed);

            Policy p = Policy.Find("L/2024/1");
            // Beneficiaries, funds and years are edited on the policy opened from the database,
            // not on the unsaved form.
            f = Shown(new NewInsurancePolicy(p, card, Customer.Find(c.Id)));
            // bNewPerson opens NewCustomer and btAddUposazony opens UposazeniPercent, both nested
            // inside PolicyUposazeni, so their steps run while the outer step waits.
            new Dialogs().On<PolicyUposazeni>(d => { Press(d, "bNewPerson"); Press(d, "btAddUposazony"); d.Close(); })
                .On<NewCustomer>(d => { Set(d, "tbFirstName", "Anna"); Set(d, "tbLastName", "Uposażona"); Press(d, "btSave"); })
                .On<UposazeniPercent>(d => { Set(d, "tbPercent", "50"); Press(d, "btAdd"); })
                .Run(() => Click(f, "btPolicyUposazeni_Click"));
            // btAdd opens the first FundEdit, which creates the fund by name; btAddFund opens the
            // second, which sets its 60 percent share.
            new Dialogs().On<PolicyFundsForm>(d => { Press(d, "btAdd"); Pick(d, "lbFunds", "Fundusz akcji"); Press(d, "btAddFund"); d.Close(); })
                .On<FundEdit>(d => { Set(d, "tbName", "Fundusz akcji"); Press(d, "btSave"); })
                .On<FundEdit>(d => { Set(d, "tbPercent", "60"); Press(d, "btSave"); })
                .Run(() => Click(f, "btEditFunds_Click"));
            new Dialogs().On<InsurancePolicyYearEdit>(d => { Set(d, "tbCollection", "1200"); Set(d, "tbInsuranceHeight", "50000"); Press(d, "btSave"); })
                .Run(() => Click(f, "bAddYear_Click"));

            Assert.Equal("Życie SA", InsuranceComp.Find(p.InsuranceCompId).InsuranceCompName);
            Assert.Equal("Na życie", WeldeLio.Data.PolicyType.Find(p.Type).Type);
            Assert.Equal("W toku", WeldeLio.Data.PolicyStatus.Find(p.Status).Status);
            Assert.Equal("Umowa główna", WeldeLio.Data.ContractDictionary.Find(p.MainContractId).Name);
            Assert.Equal("5260250274", WeldeLio.Data.Company.Find(p.CompanyId).NIP);
            Assert.Equal("NNW", ContractList.FindByPolicyAndContractType("L/2024/1", "D").Single().ContractName);
            Uposazeni u = Uposazeni.FindByPolicyNumber("L/2024/1").Single();
            Assert.Equal(50f, u.Percent);
            Assert.Equal("Uposażona", Customer.Find(u.CustomerId).LastName);
            // ListValue joins the fund name with its share, here 60 shown as "60,00%".
            Assert.Equal("Fundusz akcji (60,00%)", WeldeLio.Data.PolicyFunds.FindByPolicyNumber("L/2024/1").Single().ListValue);
            Assert.Equal(1200f, PolicyYears.FindByPolicyNumber("L/2024/1", DateTime.Now.Year).Collection);
            Assert.Equal(DateTime.Now.Year.ToString(), Get<ListView>(f, "lvYears").Items[0].Text);

            // The delete confirmation is answered Yes, so the row is removed.
            new Dialogs().Answer(DialogResult.Yes).Run(() => Click(f, "btPolicyDelete_Click"));
            Assert.Null(Policy.Find("L/2024/1"));
        }

        [Fact]
        public void MotorPolicyIsSavedWithInsurerPaymentAndInstalmentsAndDeleted()
        {
            Customer c = SavedCustomer("Kierowca");
            CustomerData card = Card(c);
            NewDrivingPolicy f = Shown(new NewDrivingPolicy(card, c));
            Set(f, "tbPolicyNumber", "K/2024/1");
            Set(f, "tbPaymentHeight", "1000");
            Set(f, "tbProvision", "10");
            new Dialogs().On<InsuranceCompanyForm>(d => { Set(d, "tbName", "Warta"); Press(d, "btSave"); d.Close(); })
                .Run(() => Click(f, "btCompany_Click"));
            new Dialogs().On<CustomerPolicyPayTypeList>(d => { Set(d, "tbName", "raty"); Press(d, "btSave"); d.Close(); })
                .Run(() => Click(f, "btPayment_Click"));
            Pick(f, "cbCompany", "Warta");
            Pick(f, "cbPayType", "raty");
            // A driving policy is stored under its number, so it is found again by that number
            // below.
            Click(f, "btPolicySave_Click");

            DrivingInsurance saved = DrivingInsurance.FindByPolicyNumber("K/2024/1");
            Assert.Equal("Warta", InsuranceCompany.Find(saved.InsuranceCompanyId).InsuranceCompanyName);
            Assert.Equal("raty", PayType.Find(saved.Payment).Name);
            f = Shown(new NewDrivingPolicy(saved, card, c));
            // Choosing quarterly splits the payment of 1000 into 1000 / 4 = 250 per instalment.
            new Dialogs().On<ChecksForm>(d => { Pick(d, "cbCount", "Kwartalna"); Press(d, "btSave"); })
                .Run(() => Click(f, "btChecks_Click"));
            Click(f, "btPolicySave_Click");
            saved = DrivingInsurance.FindByPolicyNumber("K/2024/1");
            // The second save stores the instalments under the check id, so they are read back
            // through CheckId.
            Assert.Equal(new[] { 250.0, 250.0, 250.0, 250.0 }, CheckInstallments.FindByCheck(saved.CheckId).Select(i => i.Height));

            f = Shown(new NewDrivingPolicy(saved, card, c));
            new Dialogs().Answer(DialogResult.Yes).Run(() => Click(f, "btPolicyDelete_Click"));
            Assert.Null(DrivingInsurance.FindByPolicyNumber("K/2024/1"));
        }

        [Fact]
        public void CancelledInstalmentCountChangeKeepsTheStoredInstalments()
        {
            Customer c = SavedCustomer("Ratalny");
            ChecksForm k = Shown(new ChecksForm(c, "K/RATY", 10, -1, WeldeLio.Data.Checks.CheckInsuranceTypeNames.DrivingInsurance, 1000m, DateTime.Today));
            Pick(k, "cbCount", "Kwartalna");
            Press(k, "btSave");
            // The form is reopened with the check id that the first save assigned, so it works on
            // the stored instalments.
            k = Shown(new ChecksForm(c, "K/RATY", 10, k.checkId, WeldeLio.Data.Checks.CheckInsuranceTypeNames.DrivingInsurance, 1000m, DateTime.Today));
            // Changing to yearly and saving raises a message box; answering Cancel must leave the
            // four stored quarterly instalments unchanged.
            new Dialogs().Answer(DialogResult.Cancel).Run(() => { Pick(k, "cbCount", "Roczna"); Press(k, "btSave"); });
            Assert.Equal(new[] { 250.0, 250.0, 250.0, 250.0 }, CheckInstallments.FindByCheck(k.checkId).Select(i => i.Height));
        }

        [Fact]
        public void PropertyPolicyIsSavedWithCurrencyAndInsurerAndDeleted()
        {
            Customer c = SavedCustomer("Majątkowy");
            CustomerData card = Card(c);
            NewFortune f = Shown(new NewFortune(card, c));
            Set(f, "tbPolicyNumber", "M/2024/1");
            Set(f, "tbHeight", "300000");
            // In this form the handler btInsuranceType_Click opens the currency list.
            new Dialogs().On<Currencies>(d => { Set(d, "tbName", "EUR"); Press(d, "btSave"); d.Close(); })
                .Run(() => Click(f, "btInsuranceType_Click"));
            new Dialogs().On<InsuranceCompanyForm>(d => { Set(d, "tbName", "Allianz"); Press(d, "btSave"); d.Close(); })
                .Run(() => Click(f, "btInsuranceCompanies_Click"));
            Pick(f, "cbCurrency", "EUR");
            Pick(f, "cbInsuranceCompany", "Allianz");
            Click(f, "btPolicySave_Click");

            FortuneInsurance saved = FortuneInsurance.FindByNumber("M/2024/1");
            Assert.Equal("EUR", WeldeLio.Data.Currencies.Find(saved.CurrencyId).Name);
            // InsuranceCompanyId is nullable here, so Value is read.
            Assert.Equal("Allianz", InsuranceCompany.Find(saved.InsuranceCompanyId.Value).InsuranceCompanyName);
            f = Shown(new NewFortune(saved, card, c));
            new Dialogs().Answer(DialogResult.Yes).Run(() => Click(f, "btPolicyDelete_Click"));
            Assert.Null(FortuneInsurance.FindByNumber("M/2024/1"));
        }

        static string Printed(PrintForm p)
        {
            // The report text is read from the first child control of the viewer field rptViewer.
            return Get<Control>(p, "rptViewer").Controls[0].Text;
        }

        [Fact]
        public void MotorPolicyAndInstalmentPrintShowTheReportData()
        {
            Customer c = SavedCustomer("Drukowany");
            DrivingInsurance d = new DrivingInsurance();
            d.CustomerId = c.Id; d.PolicyNumber = "K/2024/2"; d.RegistrationNumber = "KR 12345"; d.PaymentHeight = 1000; d.Provision = 10;
            // Lookup ids that are not needed are set to -1 before Create.
            d.PolicyType = d.CarType = d.CarName = d.CarModelId = d.InsuranceType = d.Payment = -1;
            d.Create();
            NewDrivingPolicy f = Shown(new NewDrivingPolicy(DrivingInsurance.FindByPolicyNumber("K/2024/2"), Card(c), c));
            string bill = null, instalment = null;
            new Dialogs().On<PrintForm>(p => { bill = Printed(p); p.Close(); }).Run(() => Click(f, "btRaport_Click"));
            Assert.Contains("Agent.rdlc", bill);
            Assert.Contains("CheckNumber: RACHUNEK NR K/2024/2", bill);
            Assert.Contains("Name: Ubezpieczenie komunikacyjne pojazdu o nr rejestracyjnym KR 12345", bill);
            Assert.Contains("Provision: 10 %", bill);

            new Dialogs().On<ChecksForm>(k =>
            {
                Pick(k, "cbCount", "Kwartalna");
                // The second row in the instalment panel is instalment 2 of 4, which the assertion
                // below checks; its Drukuj button is searched among the row's children and
                // grandchildren.
                Control item = Get<Control>(k, "panelInstal").Controls[1];
                item.Controls.Cast<Control>().SelectMany(x => x.Controls.Cast<Control>()).Concat(item.Controls.Cast<Control>())
                    .OfType<Button>().First(b => b.Text == "Drukuj").PerformClick();
                k.Close();
            }).On<PrintForm>(p => { instalment = Printed(p); p.Close(); }).Run(() => Click(f, "btChecks_Click"));
            Assert.Contains("Agent_raty.rdlc", instalment);
            Assert.Contains("Raty: Rata: 2/4", instalment);
        }

        [Fact]
        public void MotorPolicyShowsItsStoredPolicyType()
        {
            Customer c = SavedCustomer("Typowy");
            // Two types are stored, so showing AC proves the stored id is used rather than the
            // first entry in the list.
            DrivingPolicyType oc = new DrivingPolicyType(); oc.Type = "OC"; oc.Create();
            DrivingPolicyType ac = new DrivingPolicyType(); ac.Type = "AC"; ac.Create();
            DrivingInsurance d = new DrivingInsurance();
            d.CustomerId = c.Id; d.PolicyNumber = "K/TYP"; d.PolicyType = ac.Id;
            d.CarType = d.CarName = d.CarModelId = d.InsuranceType = d.Payment = -1;
            d.Create();
            NewDrivingPolicy f = Shown(new NewDrivingPolicy(DrivingInsurance.FindByPolicyNumber("K/TYP"), Card(c), c));
            Assert.Equal("AC", Get<ComboBox>(f, "cbPolicyType").Text);
        }

        [Fact]
        public void ChosenInsurerStaysChosenAfterTheInsurerListIsEdited()
        {
            Customer c = SavedCustomer("Wybrany");
            InsuranceComp first = new InsuranceComp(); first.InsuranceCompName = "Pierwsze TU"; first.Create();
            InsuranceComp chosen = new InsuranceComp(); chosen.InsuranceCompName = "Wybrane TU"; chosen.Create();
            NewInsurancePolicy f = Shown(new NewInsurancePolicy(Card(c), c));
            Pick(f, "cbInsuranceComp", "Wybrane TU");
            // The list is closed without changes; the form's refill of the combo box must keep the
            // earlier choice.
            new Dialogs().On<CustomerPolicyInsuranceCompList>(d => d.Close()).Run(() => Click(f, "btInsuranceComp_Click"));
            Assert.Equal("Wybrane TU", Get<ComboBox>(f, "cbInsuranceComp").Text);
        }

        [Fact]
        public void PropertyPolicyIsDeletedAfterItsNumberWasRetyped()
        {
            Customer c = SavedCustomer("Przepisany");
            NewFortune f = Shown(new NewFortune(Card(c), c));
            Set(f, "tbPolicyNumber", "M/2024/9");
            Click(f, "btPolicySave_Click");
            f = Shown(new NewFortune(FortuneInsurance.FindByNumber("M/2024/9"), Card(c), c));
            // The number is retyped but not saved; the delete must still remove the row stored
            // under M/2024/9.
            Set(f, "tbPolicyNumber", "M/2024/10");
            new Dialogs().Answer(DialogResult.Yes).Run(() => Click(f, "btPolicyDelete_Click"));
            Assert.Null(FortuneInsurance.FindByNumber("M/2024/9"));
        }

        [Fact]
        public void PolicyNumberMustBeUnique()
        {
            Customer c = SavedCustomer("Podwójny");
            InsuranceComp comp = new InsuranceComp(); comp.InsuranceCompName = "Towarzystwo X"; comp.Create();
            List<string> said = null;
            for (int i = 0; i < 2; i++)
            {
                NewInsurancePolicy f = Shown(new NewInsurancePolicy(Card(c), c));
                Set(f, "tbPolicyNumber", "L/DUP");
                Pick(f, "cbInsuranceComp", "Towarzystwo X");
                // The first pass saves; the second pass saves the same number again, which must
                // only raise the message box.
                if (i == 0) Click(f, "btPolicySave_Click");
                else said = new Dialogs().Answer(DialogResult.OK).Run(() => Click(f, "btPolicySave_Click")).Messages;
            }
            // Exactly one message is shown, and only one policy exists for the customer.
            Assert.Equal(new[] { "Podany numer polisy juz istnieje" }, said);
            Assert.Single(Policy.FindByCustomer(c.Id));
        }

        [Fact]
        public void PolicyOfANewCustomerWaitsTillTheCustomerIsSaved()
        {
            // A card for an unsaved customer (UserId -1) must ask to save the customer first;
            // answering No opens no policy window.
            CustomerData card = Card(null);
            List<string> said = new Dialogs().Answer(DialogResult.No).Run(() => Click(card, "btFortuneNew_Click")).Messages;
            Assert.Equal(new[] { "Aby kontynuować, trzeba najpierw zapisać dane klienta. Czy zapisać je teraz?" }, said);
            // The card was never shown, so it is disposed here.
            card.Dispose();
        }

        [Fact]
        public void CollectionTypeListStartsOnANewEntryAndRenamesTheChosenOne()
        {
            int count = CollectionType.FindAll().Length;
            CustomerCollectionTypeList f = Shown(new CustomerCollectionTypeList());
            // The list opens on a new entry, so its text box starts empty.
            Assert.Equal("", Get<Control>(f, "tbCollection").Text);
            Set(f, "tbCollection", "Dwumiesięczna");
            Press(f, "btSave");
            Pick(f, "listCollection", "Dwumiesięczna");
            // With an entry selected, save renames it; the count check below shows that only the
            // first save added a row.
            Set(f, "tbCollection", "Co dwa miesiące");
            Press(f, "btSave");
            Assert.Equal(count + 1, CollectionType.FindAll().Length);
            Assert.Single(CollectionType.FindAll(), x => x.Name == "Co dwa miesiące");
            f.Dispose();
        }

        [Fact]
        public void FundShareMustFitWhatTheOtherFundsLeave()
        {
            Funds fund = new Funds(); fund.Name = "Fundusz obligacji"; fund.Create();
            // With 30 passed as the last argument, the share limit in the message below is 30,00
            // %, so 40 is refused.
            FundEdit f = Shown(new FundEdit(true, fund.Id, "L/FUND", 30f));
            Set(f, "tbPercent", "40");
            List<string> said = new Dialogs().Answer(DialogResult.OK).Run(() => Press(f, "btSave")).Messages;
            // A refused share saves nothing for the policy.
            Assert.Equal(new[] { "Udział funduszu musi być większy od 0 i nie większy niż 30,00 %." }, said);
            Assert.Empty(WeldeLio.Data.PolicyFunds.FindByPolicyNumber("L/FUND"));
        }

        [Fact]
        public void NegativeShareOfBeneficiaryIsSavedAsZero()
        {
            Customer c = SavedCustomer("Ujemny");
            UposazeniPercent f = Shown(new UposazeniPercent(c.Id, "L/UPO"));
            // A negative share is stored as 0.
            Set(f, "tbPercent", "-20");
            Press(f, "btAdd");
            Assert.Equal(0f, Uposazeni.FindByPolicyNumber("L/UPO").Single().Percent);
        }

        [Fact]
        public void InsurerOfALifePolicyIsNotDeleted()
        {
            InsuranceComp comp = new InsuranceComp(); comp.InsuranceCompName = "Zajęte TU"; comp.Create();
            Policy p = new Policy();
            // A life policy row that refers to the insurer makes the insurer list refuse the
            // delete.
            p.PolicyNumber = "L/USED"; p.InsuranceCompId = comp.Id; p.CustomerId = SavedCustomer("Zajęty").Id; p.StartDate = DateTime.Today;
            p.RemindEnd = DateTime.MaxValue; p.Description = ""; p.Number = ""; p.IkeCollectionType = "";
            p.Create();
            CustomerPolicyInsuranceCompList f = Shown(new CustomerPolicyInsuranceCompList());
            Pick(f, "listCompanies", "Zajęte TU");
            // The refusal is a single message box, and the insurer row stays in the database.
            Assert.Single(new Dialogs().Answer(DialogResult.OK).Run(() => Press(f, "btDelete")).Messages);
            Assert.NotNull(InsuranceComp.Find(comp.Id));
        }

        [Fact]
        public void NewYearIsAddedBesideTheCurrentOneWithTheAmountTyped()
        {
            Customer c = SavedCustomer("Roczny");
            Policy p = new Policy();
            p.PolicyNumber = "L/YEAR"; p.CustomerId = c.Id; p.StartDate = DateTime.Today;
            p.RemindEnd = DateTime.MaxValue; p.Description = ""; p.Number = ""; p.IkeCollectionType = "";
            p.Create();
            PolicyYears current = new PolicyYears();
            // An existing year for the current year with 1200, so the new year must be added next
            // to it, not over it.
            current.PolicyNumber = "L/YEAR"; current.Year = DateTime.Now.Year; current.Collection = 1200; current.CollectionTypeId = 4; current.PayTypeId = -1;
            current.Create();
            NewInsurancePolicy f = Shown(new NewInsurancePolicy(p, Card(c), c));
            new Dialogs().On<InsurancePolicyYearEdit>(d =>
            {
                // 'Rok' one up, then "1300" typed where a click into the box leaves the caret: at its start.
                Get<NumericUpDown>(d, "nudYear").UpButton();
                TextBox t = Get<TextBox>(d, "tbCollection");
                t.Select(0, 0);
                t.SelectedText = "1300";
                Press(d, "btSave");
            }).Run(() => Click(f, "bAddYear_Click"));
            // Both years must be stored with their own amounts; the texts are sorted, which orders
            // them by year because both years have the same number of digits.
            Assert.Equal(new[] { DateTime.Now.Year + " 1200", DateTime.Now.Year + 1 + " 1300" },
                PolicyYears.FindByPolicyNumber("L/YEAR").Select(y => y.Year + " " + y.Collection).OrderBy(x => x));
        }
    }
}
