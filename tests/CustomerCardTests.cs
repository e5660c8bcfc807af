// The customer card (CustomerData) as the main window opens it (WeldeLioMain.LoadCustomerWindow), on a copy of
// the built database: fields are filled, the buttons pressed (PerformClick on the shown card), and the dialogs
// and message boxes it opens are answered from inside their modal loop.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WeldeLio.Data;
using Xunit;

using static WeldeLio.Tests.TestUtil;
namespace WeldeLio.Tests
{
    /// <summary>
    /// Runs in the "Data" collection, whose definition disables parallel runs, so these tests share
    /// the one database copy that DataTestDb.Open makes and never drive forms at the same time as
    /// DataTests.
    /// </summary>
    [Collection("Data")]
    public class CustomerCardTests : IDisposable
    {
        /// <summary>
        /// The main window whose LoadCustomerWindow opens every card; created in the constructor
        /// and disposed last in Dispose.
        /// </summary>
        readonly WeldeLioMain main;
        /// <summary>
        /// Forms still to be handled, in the order they must open: each entry pairs a form type
        /// name with the action to run on it. The Tick handler only compares against the head, so a
        /// form that opens out of order is never matched and ends up closed as stray; tests that
        /// expect every queued form to appear finish with Assert.Empty(expected).
        /// </summary>
        readonly Queue<KeyValuePair<string, Action<Form>>> expected = new Queue<KeyValuePair<string, Action<Form>>>();
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread from the message loop, so it keeps
        /// firing while a modal dialog or message box runs its own loop; that is how the test
        /// answers dialogs that block the code under test.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Forms already acted on; a form stays in Application.OpenForms over several ticks, and
        /// this set keeps each one from being answered, closed or matched twice.
        /// </summary>
        readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// When a tick first noticed each still unanswered modal form, read by Stuck.
        /// </summary>
        readonly Dictionary<Form, DateTime> opened = new Dictionary<Form, DateTime>();
        /// <summary>
        /// One line per modal form that nothing answered; Dispose fails the test when any is
        /// listed.
        /// </summary>
        readonly List<string> stray = new List<string>();
        // Once its background check ends, the main window asks whether to register the program and, past 50
        // customers in an unregistered database, sends to registration and activation: those windows are closed.
        const string Unregistered = "Używasz niezarejestrowanej wersji programu!";
        /// <summary>
        /// Matched as a prefix of the message box text read by Said, so the box is closed whatever
        /// follows this sentence.
        /// </summary>
        const string OverLimit = "Została przekroczona maksymalna liczba klientów";

        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own main window, queue
        /// and timer, while the database copy is shared and keeps the rows earlier tests left.
        /// </summary>
        public CustomerCardTests()
        {
            // The database must be open before WeldeLioMain is built, since the window reads it
            // through the data classes.
            DataTestDb.Open();
            // Typed numbers are parsed with this culture's decimal comma: in
            // CreditIsSavedAndDeletedThroughCreditForm "350000,55" becomes 350000.55.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            WeldeLio.Data.Settings.ReminderRunOnStartup = false; // the reminder is tested in CalendarTests
            main = new WeldeLioMain();
            // Each tick checks every open form against rules in priority order: the registration
            // prompt gets No, the over-limit box and the registration and activation windows are
            // closed, a modal form left unanswered for over 10 seconds is closed and recorded, and
            // only then is a visible form of the head entry's type handed its action.
            timer.Tick += (s, e) =>
            {
                // A copy is walked because closing a form removes it from Application.OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Text == Unregistered && seen.Add(f))
                        f.DialogResult = DialogResult.No;
                    else if ((Said(f).StartsWith(OverLimit) || f.GetType().Name == "RegistrationForm" || f.GetType().Name == "ActivationForm") && seen.Add(f))
                        f.Close();
                    else if (f.Modal && !seen.Contains(f) && Stuck(f))
                    {
                        // Nothing answers it: closed, so that the test fails instead of hanging.
                        stray.Add(f.GetType().Name + " " + Said(f));
                        // Marked as seen so that a form whose closing takes more than one tick is
                        // recorded in stray only once.
                        seen.Add(f);
                        f.Close();
                    }
                    else if (expected.Count > 0 && f.Visible && f.GetType().Name == expected.Peek().Key && seen.Add(f))
                    {
                        // Posted, so that a dialog the action opens gets answered by later ticks.
                        Action<Form> act = expected.Dequeue().Value;
                        // The action gets the matched form as its argument.
                        Form target = f;
                        f.BeginInvoke((Action)(() => act(target)));
                        // Ends the tick after one match, so at most one queued entry is taken per
                        // tick and the next entry waits for a later tick and its own form.
                        break;
                    }
            };
            // Started before the licence check is awaited, so the prompts the main window raises
            // at the end of that check are already being answered.
            timer.Start();
            AwaitLicenceCheck(main);
        }

        /// <summary>
        /// Returns true once the form has been seen by the ticks for more than 10 seconds: first
        /// called at 12:00:00 it records that time and returns false, and a tick at 12:00:10.05
        /// returns true.
        /// </summary>
        bool Stuck(Form f)
        {
            if (!opened.ContainsKey(f))
                opened[f] = DateTime.Now;
            return DateTime.Now - opened[f] > TimeSpan.FromSeconds(10);
        }

        /// <summary>
        /// The timer is stopped first so that no tick acts on forms being disposed; open cards and
        /// the main window are disposed before the stray check, so a failed assertion leaves no
        /// windows behind for the next test.
        /// </summary>
        public void Dispose()
        {
            timer.Stop();
            // Copied with ToList, as disposing a card removes it from Application.OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f is CustomerData).ToList())
                f.Dispose();
            main.Dispose();
            Assert.Empty(stray);
        }

        /// <summary>The text of a Mono message box (empty for other forms).</summary>
        static string Said(Form f)
        {
            // Looked up by name on the form's runtime type; for a form without this private field
            // GetField gives null and the text is empty, so the string checks in the Tick handler
            // work on every form.
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return text == null ? "" : (string)text.GetValue(f);
        }

        /// <summary>The next form named type opening is handled by act (a message box is "MessageBoxForm").</summary>
        void When(string type, Action<Form> act)
        {
            // Queued at the tail: calls must follow the order in which the code under test opens
            // its forms, and an action may queue further entries for the dialogs it opens itself.
            expected.Enqueue(new KeyValuePair<string, Action<Form>>(type, act));
        }

        /// <summary>
        /// Setting DialogResult on the message box form ends its modal loop, and MessageBox.Show
        /// returns r to the code that opened it.
        /// </summary>
        void Answer(DialogResult r)
        {
            When("MessageBoxForm", f => f.DialogResult = r);
        }

        /// <summary>
        /// Takes control name and text pairs followed by one button name: Fill("tbStreet", "Długa
        /// 5", "tbCity", "Gdańsk", "btAddressSave") has five items, the loop sets the texts at i =
        /// 0 and 2, stops at i = 4 and then presses item 4. The count must be odd, or the last text
        /// is read as a button name.
        /// </summary>
        static Action<Form> Fill(params object[] nameText)
        {
            return f =>
            {
                for (int i = 0; i < nameText.Length - 1; i += 2)
                    Get<Control>(f, (string)nameText[i]).Text = (string)nameText[i + 1];
                Press(f, (string)nameText[nameText.Length - 1]);
            };
        }

        /// <summary>Shows the tab the button sits on and clicks it.</summary>
        static void Press(Control owner, string button)
        {
            Button b = Get<Button>(owner, button);
            // Walks up from the button and selects each TabPage it sits in within its parent
            // TabControl, inner pages first, so a button on a nested tab is shown too.
            for (Control p = b.Parent; p != null; p = p.Parent)
                if (p is TabPage)
                    ((TabControl)p.Parent).SelectedTab = (TabPage)p;
            // Lets the tab change be handled before the click, so the button is on a shown page
            // when it is clicked.
            Application.DoEvents();
            b.PerformClick();
        }

        CustomerData Open(int id)
        {
            // An id of -1 opens an empty card for a new customer, titled "Dodaj Klienta" as the
            // first test checks; any other id opens that customer's card.
            main.LoadCustomerWindow(id);
            // Processes pending messages so the card is shown and loaded before the test reads it.
            Application.DoEvents();
            // The most recently opened card, since a test may leave earlier cards open.
            return Application.OpenForms.OfType<CustomerData>().Last();
        }

        /// <summary>
        /// Creates the customer straight through the data layer, in category 1 and with an empty
        /// occupation, so a card can be opened on an existing record without going through the
        /// form.
        /// </summary>
        static Customer Person(string first, string last, string pesel)
        {
            Customer c = new Customer();
            c.FirstName = first; c.LastName = last; c.Pesel = pesel; c.Occupation = ""; c.CategoryId = 1;
            c.Create();
            return c;
        }

        /// <summary>
        /// The PESEL 75021512345 starts with 75, 02 and 15, read as year, month and day, which
        /// gives the birth date 1975-02-15 the test expects after the save.
        /// </summary>
        [Fact]
        public void NewPersonIsSavedWithBirthDateFromPeselAndReopened()
        {
            CustomerData card = Open(-1);
            Assert.Equal("Dodaj Klienta", card.Text);
            // The tabs stay disabled until the new customer is saved and are enabled afterwards,
            // as checked after the save.
            Assert.False(Get<TabControl>(card, "tabClients").Enabled);
            Control person = Get<Control>(card, "cdp");
            Get<Control>(person, "tbForename").Text = "Jan";
            Get<Control>(person, "tbLastname").Text = "Kartowy";
            Get<Control>(person, "tbPesel").Text = "75021512345";
            Press(card, "btTopSave");

            Customer c = Customer.FindByPesel("75021512345");
            Assert.Equal("Kartowy", c.LastName);
            Assert.Equal(new DateTime(1975, 2, 15), c.BirthDate.Value);
            Assert.True(Get<TabControl>(card, "tabClients").Enabled);

            // Disposed and reopened by id so that the values shown come back from the database,
            // with the title now the last name followed by the first name.
            card.Dispose();
            card = Open(c.Id);
            Assert.Equal("Kartowy Jan", card.Text);
            Assert.Equal("Jan", Get<Control>(Get<Control>(card, "cdp"), "tbForename").Text);
        }

        [Fact]
        public void CardOfACustomerWithoutCategoryCloses()
        {
            CustomerData card = Open(-1);
            Control person = Get<Control>(card, "cdp");
            Get<Control>(person, "tbForename").Text = "Bez";
            Get<Control>(person, "tbLastname").Text = "Kategorii";
            Get<Control>(person, "tbPesel").Text = "81111112345";
            Press(card, "btTopSave");
            card.Dispose();
            Customer c = Customer.FindByPesel("81111112345");
            c.CategoryId = -1;   // as Import stores the customers it reads
            c.Update();

            card = Open(c.Id);
            // Queued before Close because the card shows a message box while closing; answered No,
            // the card still ends disposed, and the empty queue proves the box appeared.
            Answer(DialogResult.No);
            card.Close();
            Assert.True(card.IsDisposed);
            Assert.Empty(expected);
            // Removes the customer so later tests do not see it.
            c.Delete();
        }

        [Fact]
        public void SameNameOrPeselIsWarnedAndCanBeCancelled()
        {
            Person("Ewa", "Podwojna", "60010154321");
            Open(-1);
            // Two message boxes are expected from the check below, answered OK and then Cancel in
            // that order; with these answers it returns false.
            Answer(DialogResult.OK);
            Answer(DialogResult.Cancel);
            Assert.False(AppModules.Customer.CustomerDataPerson.CheckExistingUsers("Ewa", "Podwojna", "60010154321"));
            Assert.Empty(expected);
            // A different last name and PESEL raise no box and the check returns true; no answer
            // is queued, so a box here would be closed as stray after 10 seconds.
            Assert.True(AppModules.Customer.CustomerDataPerson.CheckExistingUsers("Ewa", "Inna", "60010100000"));
        }

        [Fact]
        public void PhoneOfNewCustomerAsksToSaveFirstThenOpensPhoneList()
        {
            CustomerData card = Open(-1);
            Control person = Get<Control>(card, "cdp");
            Get<Control>(person, "tbForename").Text = "Piotr";
            Get<Control>(person, "tbLastname").Text = "Telefoniczny";
            // No to the prompt to save the customer first: nothing is stored, which the next
            // assertion checks, and no phone list opens.
            Answer(DialogResult.No);
            Press(card, "btTelephone");
            Assert.Empty(Customer.FindAllByNameSurname("Telefoniczny", "Piotr"));

            // Yes saves the customer and opens the phone list; its action fills and saves one
            // number and closes the list.
            Answer(DialogResult.Yes);
            When("CustomerTelephoneList", f => { Fill("cbType", "Komórkowy", "tbNumber", "600700800", "btSave")(f); f.Close(); });
            Press(card, "btTelephone");
            Customer c = Customer.FindAllByNameSurname("Telefoniczny", "Piotr").Single();
            Assert.Equal("600700800", Telephone.FindByCustomer(c.Id).Single().Number);
            // The customer's main phone is stored as the type and the number joined by a space.
            Assert.Equal("Komórkowy 600700800", c.TelephoneMainValue);
            Assert.Single(Get<ListView>(card, "lvTelephone").Items.Cast<ListViewItem>());
        }

        [Fact]
        public void AddressIsAddedThroughAddressForm()
        {
            Customer c = Person("Adam", "Adresowy", "70030312345");
            CustomerData card = Open(c.Id);
            // ADDv2 opens the address form, filled and saved by this action; the new address also
            // becomes the customer's main address.
            When("NewAddress", Fill("tbStreet", "Długa 5", "tbCity", "Gdańsk", "btAddressSave"));
            Press(card, "ADDv2");
            Address a = Address.FindByCustomer(c.Id).Single();
            Assert.Equal("Gdańsk", a.City);
            Assert.Equal(a.Id, Customer.Find(c.Id).MainAddressId);
            Assert.Equal("Długa 5", Get<ListView>(card, "lvAddress").Items[0].Text);
        }

        [Fact]
        public void AddressAndPolicyFormsGivenNoCustomerSaveTheNewCustomerFirst()
        {
            CustomerData card = Open(-1);
            Get<Control>(Get<Control>(card, "cdp"), "tbLastname").Text = "Bezkartowy";
            // Built on a card for a customer not yet saved and shown without a modal loop, so the
            // test keeps running and fills it itself.
            NewAddress address = new NewAddress(card, null);
            address.Show();
            Get<Control>(address, "tbStreet").Text = "Krótka 1";
            // Yes to the save-first prompt the address save raises; the saved customer's id is
            // then read from card.UserId.
            Answer(DialogResult.Yes);
            Press(address, "btAddressSave");
            Assert.Equal("Krótka 1", Address.FindByCustomer(card.UserId).Single().Street);

            NewFortune property = new NewFortune(card, null);
            NewDrivingPolicy motor = new NewDrivingPolicy(card, null);
            foreach (Form policy in new Form[] { property, motor })
            {
                policy.Show();
                Get<Control>(policy, "tbPolicyNumber").Text = "NOWY/" + policy.Name;
                Answer(DialogResult.Yes);
                // Call invokes the form's save handler by name; each save raises the same prompt,
                // answered Yes, and the assertions below find both policies on the customer the
                // address save created.
                Call(policy, "btPolicySave_Click");
            }
            Assert.Equal(card.UserId, FortuneInsurance.FindByNumber("NOWY/" + property.Name).CustomerId);
            Assert.Equal(card.UserId, DrivingInsurance.FindByPolicyNumber("NOWY/" + motor.Name).CustomerId);
        }

        [Fact]
        public void PostCodeFillsTheCityOnlyWhenEveryDigitIsTypedAndKnown()
        {
            Customer c = Person("Paweł", "Pocztowy", "71040412345");
            CustomerData card = Open(c.Id);
            string afterUnknown = null;
            When("NewAddress", f =>
            {
                MaskedTextBox code = Get<MaskedTextBox>(f, "tbPostalCode");
                Get<Control>(f, "tbCity").Text = "Zakopane";
                // Each partial code is typed in turn; none of them, nor the complete but unlisted
                // 99-999, changes the city, so "Zakopane" is still there afterwards.
                foreach (string typed in new[] { "9", "99", "99-9", "99-99", "99-999" })
                    code.Text = typed;
                afterUnknown = Get<Control>(f, "tbCity").Text;
                // A complete code the form knows replaces the typed city: the saved address has
                // "Warszawa".
                code.Text = "00-950";
                Fill("tbStreet", "Prosta 2", "btAddressSave")(f);
            });
            Press(card, "ADDv2");
            Assert.Equal("Zakopane", afterUnknown);
            Assert.Equal("Warszawa", Address.FindByCustomer(c.Id).Single().City);
        }

        [Fact]
        public void CategoryRenamedToATakenNameKeepsItsStoredName()
        {
            Categories own = new Categories();
            own.Name = "Przemianowana"; own.Visible = 1;
            own.Create();
            Customer c = Person("Roman", "Kategoryjny", "72050512345");
            CustomerData card = Open(c.Id);
            When("CategoryList", f =>
            {
                ListBox names = Get<ListBox>(f, "listCategories");
                // Picks the new category by id, since its position in the list depends on the
                // other categories.
                names.SelectedIndex = names.Items.Cast<Categories>().ToList().FindIndex(x => x.Id == own.Id);
                // Queued from inside the action, after the CategoryList entry has left the queue,
                // so it answers the box that saving a name already taken raises.
                Answer(DialogResult.OK);
                Fill("tbCategory", "Klienci", "btSave")(f);
                f.Close();
            });
            Press(Get<Control>(card, "cdp"), "btCategory");
            Assert.Empty(expected);
            Assert.Equal("Przemianowana", Categories.FindAll().Single(x => x.Id == own.Id).Name);
            // After the dialog the card's category list holds exactly one "Klienci".
            Assert.Single(Get<ComboBox>(Get<Control>(card, "cdp"), "cbCategory").Items.Cast<Categories>(), x => x.Name == "Klienci");
        }

        [Fact]
        public void LifePolicySavedInItsDialogLeavesTheCardUsable()
        {
            Customer c = Person("Lucjan", "Polisowy", "66060612345");
            InsuranceComp comp = new InsuranceComp(); comp.InsuranceCompName = "TU Kartowe"; comp.Create();
            CustomerData card = Open(c.Id);
            When("NewInsurancePolicy", f =>
            {
                ComboBox insurer = Get<ComboBox>(f, "cbInsuranceComp");
                // Chooses the insurer by its exact name in the list.
                insurer.SelectedIndex = insurer.FindStringExact("TU Kartowe");
                Fill("tbPolicyNumber", "L/KARTA", "btPolicySave")(f);
            });
            Press(card, "btPolicyNew");
            // The card must be enabled again once the policy dialog has closed.
            Assert.True(card.Enabled);
            Assert.Equal("L/KARTA", Get<ListView>(card, "lvPolices").Items[0].Text);
        }

        [Fact]
        public void CompanyIsSaved()
        {
            CustomerData card = Open(-1);
            // Ticking the company box raises a message box, answered OK, and replaces the person
            // panel cdp with CustomerDataCompany, as the next assertion checks.
            Answer(DialogResult.OK);
            Get<CheckBox>(card, "cbCompany").Checked = true;
            Control company = Get<Control>(card, "cdp");
            Assert.Equal("CustomerDataCompany", company.GetType().Name);
            Get<Control>(company, "tbCompanyName").Text = "Kartowa Sp. z o.o.";
            Press(card, "btTopSave");
            Assert.Contains(Customer.FindAll(false), x => x.IsCompany && x.CompanyName == "Kartowa Sp. z o.o.");
        }

        [Fact]
        public void DeleteIsRefusedWhileCustomerIsFamilyOfAnotherAndWorksOtherwise()
        {
            Customer a = Person("Olga", "Rodzinna", "55050512345");
            Customer b = Person("Igor", "Rodzinny", "56060612345");
            CustomerData card = Open(a.Id);
            // Finds Igor by the filter, takes the first match and adds him with the relation
            // "mąż"; the relation row is stored on Olga's side.
            When("CustomerChooser", f =>
            {
                Get<Control>(f, "tbFilter").Text = "Rodzinny";
                Get<ListBox>(f, "listCustomers").SelectedIndex = 0;
                Get<Control>(f, "cbRelation").Text = "mąż";
                Press(f, "btAdd");
            });
            Press(card, "btFamilyNew");
            Assert.Equal("mąż", Relationship.FindByCustomer(a.Id).Single().RelationType);
            Assert.Equal(1, Get<DataGridView>(card, "dgvRelationshipFirst").Rows.Count);
            card.Dispose();

            // Confirm, then read the refusal.
            card = Open(b.Id);
            Answer(DialogResult.Yes);
            Answer(DialogResult.OK);
            Press(card, "btTopDel");
            // Igor stays, being the second person of Olga's relation; Olga's card, opened next,
            // may be deleted, and her relation rows go with her.
            Assert.NotNull(Customer.Find(b.Id));

            card = Open(a.Id);
            Answer(DialogResult.Yes);
            Press(card, "btTopDel");
            Assert.Null(Customer.Find(a.Id));
            // No relation row points to Igor as second person any more.
            Assert.Empty(Relationship.FindBySecondCustomer(b.Id));
            Assert.Empty(expected);
        }

        [Fact]
        public void DeletedCustomerIsNotSavedAgainWhenTheCardCloses()
        {
            Customer c = Person("Zenon", "Usuwany", "57070712345");
            CustomerData card = Open(c.Id);
            // Yes to the deletion, and Yes to a save prompt should the closing card ask one.
            Answer(DialogResult.Yes);
            Answer(DialogResult.Yes);
            Press(card, "btTopDel");
            // Deleting closes and disposes the card, and the closing must not store the customer
            // again.
            Assert.True(card.IsDisposed);
            Assert.Empty(Customer.FindAllByNameSurname("Usuwany", "Zenon"));
        }

        [Fact]
        public void RecommendingCustomerIsLinked()
        {
            Customer a = Person("Marek", "Polecony", "57070712345");
            Customer b = Person("Zofia", "Polecajaca", "58080812345");
            CustomerData card = Open(a.Id);
            When("CustomerChooser", f =>
            {
                Get<Control>(f, "tbFilter").Text = "Polecajaca";
                Get<ListBox>(f, "listCustomers").SelectedIndex = 0;
                Press(f, "btAdd");
            });
            // button31 opens the chooser for the recommending customer; no relation is typed here,
            // yet the stored one is "Polecający".
            Press(card, "button31");
            Relationship r = Relationship.FindByCustomer(a.Id).Single();
            Assert.Equal(b.Id, r.SecondPerson);
            Assert.Equal("Polecający", r.RelationType);
        }

        [Fact]
        public void CreditIsSavedAndDeletedThroughCreditForm()
        {
            Customer c = Person("Karol", "Kredytowy", "59090912345");
            CustomerData card = Open(c.Id);
            // Values use the decimal comma of the pl-PL culture set in the constructor.
            When("NewCredit", Fill("tbBankName", "PKO", "tbCreditValue", "350000,55", "tbInterestValue", "7,5", "btSave"));
            Press(card, "btCreditNew");
            Credit cr = Credit.FindByCustomer(c.Id).Single();
            Assert.Equal(350000.55, cr.CreditValue);
            Assert.Equal(7.5f, cr.InterestValue);

            ListView list = Get<ListView>(card, "listView");
            list.Items[0].Selected = true;
            // When the credit opens again, the action queues Yes for the delete confirmation and
            // presses btDelete.
            When("NewCredit", f => { Answer(DialogResult.Yes); Press(f, "btDelete"); });
            // The list's double-click handler is invoked by reflection with the first row
            // selected, which opens the existing credit in NewCredit.
            typeof(CustomerData).GetMethod("listView_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(card, new object[] { list, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
            Assert.Empty(Credit.FindByCustomer(c.Id));
        }

        [Fact]
        public void FundOfeAndOtherInsuranceAreSaved()
        {
            Customer c = Person("Filip", "Funduszowy", "61010112345");
            OfeCompanyName ofe = new OfeCompanyName();
            ofe.OfeName = "OFE Testowe";
            ofe.Save();
            CustomerData card = Open(c.Id);

            When("NewFund", Fill("tbFundName", "Fundusz Akcji", "btFundSave"));
            Press(card, "btFundNew");
            Assert.Equal("Fundusz Akcji", InvestmentFund.FindByCustomer(c.Id).Single().Name);

            // The OFE is chosen by the id it got when saved.
            Get<ComboBox>(card, "cbOfes").SelectedValue = ofe.Id;
            Get<Control>(card, "tbOfeDeclarationNumber").Text = "D-1";
            Press(card, "btOfeSave");
            // The customer's OFE entry stores the chosen OFE's id as text in Name.
            Assert.Equal(ofe.Id.ToString(), OfeCompany.FindByCustomer(c.Id).Name);

            Get<Control>(card, "tbInsuranceOther").Text = "NNW dzieci";
            Press(card, "btInsuranceOtherSave");
            Assert.Equal("NNW dzieci", InsuranceOther.FindByCustomer(c.Id).Single().Description);
        }

        [Fact]
        public void AttachmentFileIsAdded()
        {
            Customer c = Person("Anna", "Zalacznikowa", "62020212345");
            // Both source files sit in the temp folder and are named with the customer's id.
            string src = Path.Combine(Path.GetTempPath(), "umowa-" + c.Id + ".txt"), annex = Path.Combine(Path.GetTempPath(), "aneks-" + c.Id + ".txt");
            File.WriteAllText(src, "umowa");
            File.WriteAllText(annex, "aneks");
            string folder = Path.Combine(Application.StartupPath, "attachments", c.Id.ToString());
            if (Directory.Exists(folder)) Directory.Delete(folder, true); // left by an earlier run's customer of this id
            CustomerData card = Open(c.Id);
            int shownAfterDelete = -1;
            // Runs in the attachments window and opens, in this order: two AddFile dialogs, the
            // folder name dialog, an AddFile inside that folder, a delete confirmation, a second
            // folder name dialog and a message box about the refused move; the queue below follows
            // exactly this order.
            When("Attachments", f =>
            {
                ListView files = Get<ListView>(f, "lvFiles");
                Func<string, ListViewItem> item = text => files.Items.Cast<ListViewItem>().Single(i => i.Text == text);
                // With nothing selected the file is added at the top level.
                Press(f, "btNew");
                // with a file selected, the next file chosen is added beside it
                files.Items[0].Selected = true;
                Press(f, "btNew");
                // in a folder, the folder stays shown after a file is deleted
                Call(f, "tsmiNewFolder_Click");
                // item finds the single list entry with that text; folders are listed in double
                // brackets.
                item("[[ Polisy ]]").Selected = true;
                Call(f, "lvFiles_DoubleClick");
                Press(f, "btNew");
                files.Items[0].Selected = true;
                Call(f, "tsmiDelete_Click");
                // Counted inside the folder right after deleting its only file: 0 means the folder
                // stays shown rather than the top level.
                shownAfterDelete = files.Items.Count;
                Press(f, "btUp");
                // a folder dragged onto a folder that already holds one of its name stays where it is
                Call(f, "tsmiNewFolder_Click");
                // Made on disk so that Archiwum already holds a Polisy folder when Polisy is
                // dragged onto it.
                Directory.CreateDirectory(Path.Combine(folder, "Archiwum", "Polisy"));
                Rectangle from = item("[[ Polisy ]]").Bounds, to = item("[[ Archiwum ]]").Bounds;
                // The drag is played as a mouse down over Polisy and a mouse up over Archiwum,
                // five pixels inside each item's bounds.
                Call(f, "lvFiles_MouseDown", files, new MouseEventArgs(MouseButtons.Left, 1, from.X + 5, from.Y + 5, 0));
                Call(f, "lvFiles_MouseUp", files, new MouseEventArgs(MouseButtons.Left, 1, to.X + 5, to.Y + 5, 0));
                f.Close();
            });
            // Each AddFile entry chooses a file and a title and presses OK; the entries after
            // Attachments line up with the dialogs its action opens.
            When("AddFile", Fill("tbFile", src, "tbTitle", "Umowa", "btOk"));
            When("AddFile", Fill("tbFile", annex, "tbTitle", "Aneks", "btOk"));
            When("AttachmentFolderName", Fill("tbNameFolder", "Polisy", "button1"));
            When("AddFile", Fill("tbFile", annex, "tbTitle", "Aneks do polisy", "btOk"));
            Answer(DialogResult.Yes);
            When("AttachmentFolderName", Fill("tbNameFolder", "Archiwum", "button1"));
            Answer(DialogResult.OK);
            Press(card, "btTopFiles");
            Files[] saved = Files.FindAll().Where(x => x.CustomerId == c.Id).ToArray();
            // Four records remain: the two folders with empty titles and the two top-level files,
            // as "Aneks do polisy" was deleted.
            Assert.Equal(new[] { "", "", "Aneks", "Umowa" }, saved.Select(x => x.Title).OrderBy(x => x));
            // Added files are copied into attachments/<customer id> under the startup path.
            Assert.True(File.Exists(Path.Combine(folder, Path.GetFileName(src))));
            Assert.True(File.Exists(Path.Combine(folder, Path.GetFileName(annex))));
            Assert.Equal(0, shownAfterDelete);
            // The refused move leaves Polisy at the top level, with ParentFolderId -1.
            Assert.Equal(-1, saved.Single(x => x.Filename == "Polisy").ParentFolderId);
            Assert.True(Directory.Exists(Path.Combine(folder, "Polisy")));
        }

        [Fact]
        public void EventsMailsAndSummaryOfCustomerAreShown()
        {
            Customer c = Person("Ewelina", "Zdarzeniowa", "63030312345");
            c.Email = "ewelina@example.com";
            c.Save();
            WeldeLio.Data.Calendar cal = new WeldeLio.Data.Calendar();
            // One meeting of this customer, the single event the card's list must show.
            cal.CustomerId = c.Id; cal.Title = "Spotkanie w sprawie polisy"; cal.EventTypeId = Events.EventTypeMeetingId;
            cal.Start = new DateTime(2026, 5, 4, 10, 0, 0); cal.End = cal.Start.AddHours(1);
            cal.Create();
            Mail m = new Mail();
            m.Subject = "Oferta"; m.Body = "<p>Dzień dobry</p>"; m.Sender = "agent@example.com"; m.SentDate = DateTime.Now;
            m.Create();
            MailRecipient r = new MailRecipient();
            // Links the mail to the customer as a recipient, so the card's mail panel shows one
            // entry.
            r.SetMailRecipient(m.Id, c.Id, c.Email, true);
            r.Create();

            CustomerData card = Open(c.Id);
            Assert.Equal(1, Get<AppModules.Customer.Events.CustomerEventsList>(card, "customerEventsList").EventsCount);
            Assert.Single(Get<Control>(Get<Control>(card, "custMails"), "mailPanel").Controls.Cast<Control>());
            string summary = Get<Control>(Get<Control>(card, "customerSummary1"), "tbSummary").Text;
            // The summary names the customer by last name, first name and PESEL.
            Assert.Contains("Zdarzeniowa Ewelina, PESEL: 63030312345", summary);
        }

        [Fact]
        public void NoteIsSavedAndPrintedOnOnePage()
        {
            Customer c = Person("Nina", "Notatkowa", "64040412345");
            CustomerData card = Open(c.Id);
            Get<Control>(card, "rtxNote").Text = "Zadzwonić w maju.";
            Press(card, "btTopSave");
            Assert.Equal("Zadzwonić w maju.", Customer.Find(c.Id).Note);

            // No printer here: the page handler of printDoc draws on a bitmap instead.
            using (Bitmap page = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                // An 850 by 1100 page whose margin area starts at (100, 100) and measures 650 by
                // 900; sender is null because the handler is invoked directly.
                PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                typeof(CustomerData).GetMethod("printDoc_PrintPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(card, new object[] { null, e });
                // A short note fits on one page.
                Assert.False(e.HasMorePages);
                // Reads pixels 100 to 299 on row 110, just inside the top margin. White is the
                // largest opaque ARGB value (-1 as an int), so a minimum other than white means
                // something was drawn there.
                Assert.NotEqual(Color.White.ToArgb(), Enumerable.Range(100, 200).Select(x => page.GetPixel(x, 110).ToArgb()).Min());
            }
        }

        [Fact]
        public void HiddenTabIsRememberedAndLeftOutNextTime()
        {
            Customer c = Person("Tadeusz", "Zakladkowy", "65050512345");
            CustomerData card = Open(c.Id);
            When("CustomerTabsVisibility", f =>
            {
                CheckedListBox tabs = Get<CheckedListBox>(f, "clbTabs");
                for (int i = 0; i < tabs.Items.Count; i++)
                    tabs.SetItemChecked(i, (string)tabs.Items[i] != "OFE");
                Press(f, "btSave");
            });
            Press(card, "btTopTabs");
            // The stored setting lists the kept tabs by their TabPage names.
            Assert.DoesNotContain("tabOFE", WeldeLio.Data.Settings.Get("CustomerDataCheckedTabs"));
            card.Dispose();
            card = Open(c.Id);
            // The reopened card leaves the OFE page out, giving 11 pages.
            Assert.Equal(11, Get<TabControl>(card, "tabClients").TabPages.Count);
            // Cleared so that later cards show all tabs.
            WeldeLio.Data.Settings.Set("CustomerDataCheckedTabs", "");
        }
    }
}
