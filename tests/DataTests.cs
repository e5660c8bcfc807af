// Tests of the data layer (WeldeLio.Data over the Castle.ActiveRecord/NHibernate/Nullables stubs) on a copy
// of the built database bin/db/weldelio.db, opened through new WeldeLio.Data.Data(path) as Program does.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WeldeLio.Data;
using Xunit;

// Windows Forms under Mono (X11, libgdiplus) is not safe to drive from several test threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WeldeLio.Tests
{
    // the data classes, not the forms of WeldeLio.exe with the same names
    using Contract = WeldeLio.Data.Contract;
    using ContractDictionary = WeldeLio.Data.ContractDictionary;
    using CustomerList = WeldeLio.Data.CustomerList;
    using Events = WeldeLio.Data.Events;
    using Settings = WeldeLio.Data.Settings;

    /// <summary>One copy of the built database per test run, opened once (ActiveRecord and Data's raw connection
    /// are process-wide). Tests that use the data layer join the "Data" collection and call Open().</summary>
    public static class DataTestDb
    {
        /// <summary>
        /// Null until the first Open; one path serves the whole test run, as the database setup
        /// done by the first open is process-wide.
        /// </summary>
        private static string path;

        /// <summary>
        /// Returns the copy's path, making it on the first call: the built db/weldelio.db is copied
        /// to the temp folder under a name with a fresh GUID, so the built database is never
        /// written, and the copy is opened through the Data constructor.
        /// </summary>
        public static string Open()
        {
            // The lock keeps two callers from making two copies.
            lock (typeof(DataTestDb))
            {
                if (path == null)
                {
                    string p = Path.Combine(Path.GetTempPath(), "weldelio-test-" + Guid.NewGuid().ToString("N") + ".db");
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "weldelio.db"), p);
                    // Built only for what its constructor sets up; path is assigned after it, so
                    // if it throws the next Open makes a new copy.
                    new WeldeLio.Data.Data(p);
                    path = p;
                }
                return path;
            }
        }
    }

    /// <summary>
    /// The collection every data test joins; its tests are never run in parallel.
    /// </summary>
    [CollectionDefinition("Data", DisableParallelization = true)]
    public class DataCollection { }

    [Collection("Data")]
    public class DataTests
    {
        /// <summary>
        /// Every test instance calls Open; only the first call makes the copy.
        /// </summary>
        public DataTests() { DataTestDb.Open(); }

        /// <summary>
        /// Creates a customer in category 1 with an empty occupation, as the card tests' helper
        /// does.
        /// </summary>
        private static Customer NewCustomer(string first, string last, string pesel)
        {
            Customer c = new Customer();
            c.FirstName = first; c.LastName = last; c.Pesel = pesel; c.Occupation = ""; c.CategoryId = 1;
            c.Create();
            return c;
        }

        [Fact]
        public void CustomerIsSavedFoundAndDeletedWithWhatHangsOnIt()
        {
            Customer c = NewCustomer("Jan", "Kowalski", "80010112345");
            Address a = new Address();
            a.Street = "Polna 1"; a.City = "Kraków"; a.ZipCode = "30-001"; a.CustomerId = c.Id; a.AddressTypeId = 1;
            a.Create();
            Telephone t = new Telephone();
            t.Number = "123456789"; t.CustomerId = c.Id;
            t.Create();
            c.MainAddressId = a.Id; c.TelephoneId = t.Id;
            c.Save();

            // CheckIfCustomerExsists looks a customer up by PESEL and gives null when none has it,
            // as the assertion after Delete shows.
            Assert.Equal(c.Id, Customer.CheckIfCustomerExsists("80010112345").Id);
            Assert.Single(Customer.FindAllByNameSurname("Kowalski", "Jan"));
            CustomerList row = CustomerList.FindByCustomerId(c.Id);
            Assert.Equal("Kraków", row.City);
            // The built database names category 1 "Klienci".
            Assert.Equal("Klienci", row.CategoryName);

            // Deleting the customer also removes its address and telephone rows.
            c.Delete();
            Assert.Null(Customer.CheckIfCustomerExsists("80010112345"));
            Assert.Empty(Address.FindByCustomer(c.Id));
            Assert.Empty(Telephone.FindByCustomer(c.Id));
        }

        [Fact]
        public void CustomerNamedAsBeneficiaryIsNotDeleted()
        {
            Customer c = NewCustomer("Anna", "Nowak", "85020254321");
            Uposazeni u = new Uposazeni();
            u.CustomerId = c.Id; u.PolicyNumber = "B/1"; u.Percent = 100;
            u.Create();
            // This Delete leaves the customer in place while a beneficiary row points to it; once
            // that row is gone the second Delete removes it.
            c.Delete();
            Assert.NotNull(Customer.CheckIfCustomerExsists("85020254321"));
            u.Delete();
            c.Delete();
            Assert.Null(Customer.CheckIfCustomerExsists("85020254321"));
        }

        [Fact]
        public void BeneficiariesAreDeletedOnlyFromTheirOwnPolicyNumber()
        {
            Customer c = NewCustomer("Beata", "Uposazona", "86030354321");
            // WX1 would match W_1 if the underscore were read as a one-character wildcard, and w_1
            // differs from W_1 only by case; each delete must remove its exact number only.
            foreach (string number in new[] { "W_1", "WX1", "w_1" })
            {
                Uposazeni u = new Uposazeni();
                u.CustomerId = c.Id; u.PolicyNumber = number; u.Percent = 100;
                u.Create();
            }
            Uposazeni.DeleteByPolicyAndCustomer("w_1", c.Id);
            Uposazeni.DeleteByPolicy("W_1");
            Assert.Null(Uposazeni.FindByCustomerAndPolicyNumber(c.Id, "W_1"));
            Assert.Null(Uposazeni.FindByCustomerAndPolicyNumber(c.Id, "w_1"));
            Assert.NotNull(Uposazeni.FindByCustomerAndPolicyNumber(c.Id, "WX1"));
        }

        [Fact]
        public void TodayListsBirthdaysNameDaysAndComingPolicyAnniversaries()
        {
            DateTime today = DateTime.Today;
            Customer c = NewCustomer("Ewa", "Solenizantka", "70030312345");
            // The birthday falls on today 30 years back and the name day on today a year back, so
            // both are inside the window from yesterday to tomorrow.
            c.BirthDate = today.AddYears(-30); c.NamesDay = today.AddYears(-1);
            c.Save();
            Policy p = new Policy();
            p.PolicyNumber = "R/" + c.Id; p.CustomerId = c.Id; p.Description = "";
            // Started two years ago five days from today, so the policy's anniversary falls inside
            // the next ten days.
            p.StartDate = today.AddDays(5).AddYears(-2); p.RemindEnd = today.AddYears(1); p.EndDate = Nullables.NullableDateTime.Default;
            p.Create();
            Assert.Contains(c.Id, Customer.FindAllBirthDaysAndNamesDays(today.AddDays(-1), today.AddDays(1)).Select(x => x.Id));
            Assert.Contains(p.PolicyNumber, Policy.FindAll(today, today.AddDays(10)).Select(x => x.PolicyNumber));

            string html = new Events().TodayEvents();
            // The search starts at the "Urodziny" section of the HTML.
            string birthdays = html.Substring(html.IndexOf("Urodziny"));
            // Each of the three link forms must end with the customer id and a closing quote, so
            // an id of 12 can't match inside a link for 123.
            Assert.Contains("?0/" + c.Id + "\"", birthdays);
            Assert.Contains("?1/" + c.Id + "\"", birthdays);
            Assert.Contains("?2/" + c.Id + "\"", birthdays);
        }

        [Fact]
        public void CalendarFindsEventsInRangeRepeatsAndNotDone()
        {
            // A fixed day, clear of the dates other tests create.
            DateTime day = new DateTime(2030, 5, 6);
            Calendar once = NewEvent(day.AddHours(9), (int)Calendar.Repeat.None);
            Calendar weekly = NewEvent(day.AddDays(-14).AddHours(12), (int)Calendar.Repeat.EveryWeek);
            Calendar[] found = Calendar.FindBetween(day, day.AddDays(1));
            Assert.Contains(found, x => x.Id == once.Id && x.Start == day.AddHours(9));
            // The weekly series from 14 days earlier at 12:00 appears on the day at 12:00, while
            // its stored Start stays unchanged, as the next line checks.
            Assert.Contains(found, x => x.Id == weekly.Id && x.Start == day.AddHours(12));
            Assert.Equal(day.AddDays(-14).AddHours(12), Calendar.Find(weekly.Id).Start);
            // a series whose first occurrence is in the range, at its very start too, is listed once, at its own time
            Calendar daily = NewEvent(day.AddHours(15), (int)Calendar.Repeat.EveryDay);
            Calendar midnight = NewEvent(day, (int)Calendar.Repeat.EveryWeek);
            found = Calendar.FindByDay(day);
            Assert.Equal(day.AddHours(15), Assert.Single(found, x => x.Id == daily.Id).Start);
            Assert.Equal(day, Assert.Single(found, x => x.Id == midnight.Id).Start);

            Assert.Contains(Calendar.FindNotDone(day.AddDays(1)), x => x.Id == once.Id);
            // Marking the event as reported takes it out of FindNotDone.
            once.Reported = 1; once.Save();
            Assert.DoesNotContain(Calendar.FindNotDone(day.AddDays(1)), x => x.Id == once.Id);
            // From 20 days before the day, the test expects the weekly series and not the one-off
            // event.
            Assert.Contains(Calendar.FindRemainingEvents(day.AddDays(-20)), x => x.Id == weekly.Id);
            Assert.DoesNotContain(Calendar.FindRemainingEvents(day.AddDays(-20)), x => x.Id == once.Id);
        }

        private static Calendar NewEvent(DateTime start, int repeat)
        {
            Calendar e = new Calendar();
            // One hour long, event type 1, no customer (-1), RepeatAlways set to 1.
            e.Start = start; e.End = start.AddHours(1); e.Title = "Spotkanie"; e.EventTypeId = 1; e.CustomerId = -1;
            e.RepeatType = repeat; e.RepeatAlways = 1;
            e.Create();
            return e;
        }

        [Fact]
        public void EveryRegisteredClassReadsItsTable()
        {
            // Created without running the constructor, so no second database is opened just to
            // call the private prepareTypes.
            Data.Data data = (Data.Data)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Data.Data));
            Type[] types = (Type[])typeof(Data.Data).GetMethod("prepareTypes", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(data, null);
            // The private static FindAll(Type) of ActiveRecordBase, invoked once per registered
            // class.
            MethodInfo findAll = typeof(Castle.ActiveRecord.ActiveRecordBase).GetMethod("FindAll", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(Type) }, null);
            // The number of registered classes; adding or removing one changes it.
            Assert.Equal(54, types.Length);
            foreach (Type t in types) Assert.NotNull(findAll.Invoke(null, new object[] { t }));
        }

        [Fact]
        public void MailAttachmentsNumberOnAndMailIsDeletedById()
        {
            Mail m = new Mail();
            m.Sender = "agent@example.com"; m.Subject = "Oferta"; m.SentDate = DateTime.Now;
            m.Create();
            MailAttachment a = new MailAttachment();
            a.FileName = "oferta.pdf"; a.MailId = m.Id;
            a.Create();
            // The next attachment id is one past the last one created.
            Assert.Equal(a.Id + 1, MailAttachment.getNextId());
            Mail.DeleteByMail(m.Id);
            // Deleting by the mail's id removes it; FindByEmail looks it up by that id.
            Assert.Null(Mail.FindByEmail(m.Id));
        }

        [Fact]
        public void NullableInsurerIsStoredAsNullAndFoundByPlainId()
        {
            FortuneInsurance with = new FortuneInsurance(), without = new FortuneInsurance();
            // One record stores insurer id 77; the DBNull conversion gives the other no value,
            // stored as null.
            with.Number = "M/1"; with.InsuranceCompanyId = (Nullables.NullableInt32)77;
            without.Number = "M/2"; without.InsuranceCompanyId = (Nullables.NullableInt32)DBNull.Value;
            with.Create(); without.Create();
            // Only the record with insurer 77 is found by the plain int 77.
            Assert.Equal(new[] { with.Id }, FortuneInsurance.FindByInsuranceCompanyId(77).Select(x => x.Id));
            Assert.False(FortuneInsurance.FindByNumber("M/2").InsuranceCompanyId.HasValue);
        }

        [Fact]
        public void DictionaryEntryInUseIsNotDeleted()
        {
            ContractDictionary d = new ContractDictionary();
            d.Name = "Umowa dodatkowa"; d.Type = 'D';
            d.Create();
            Contract k = new Contract();
            k.ContractDictionaryId = d.Id; k.PolicyName = "K/1"; k.StartDate = DateTime.Today;
            k.Create();
            // While a contract uses the entry, Delete shows one message and keeps it; once the
            // contract is gone Delete removes it with no message.
            Assert.Equal(1, ClosingMessages(d.Delete));
            Assert.NotNull(ContractDictionary.Find(d.Id));
            k.Delete();
            Assert.Equal(0, ClosingMessages(d.Delete));
            Assert.Null(ContractDictionary.Find(d.Id));
        }

        /// <summary>Runs the action, closing the windows it opens on this thread (the "in use" message); returns how many.</summary>
        private static int ClosingMessages(Action action)
        {
            // Counts each form closed across all ticks.
            int closed = 0;
            using (Timer t = new Timer())
            {
                t.Interval = 100;
                // Only forms created on this thread are closed; the ticks run inside the message
                // box's modal loop on this thread.
                t.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToArray()) { closed++; f.Close(); } };
                t.Start();
                // Runs with the timer going; the timer is disposed once the action returns.
                action();
            }
            return closed;
        }

        [Fact]
        public void RawSqlAndMappedClassesShareTheDatabase()
        {
            // The built database has no Updates row for this product name.
            Assert.Null(Updates.Get("AgentUbezpieczeniowy"));
            // ExecuteSQL returns the number of affected rows.
            Assert.Equal(1, Data.Data.ExecuteSQL("INSERT INTO Updates (ProductName, Version, LicenceKey, InstallDate, ActivationDate) VALUES ('Test', '1.0', 'ABC', '2008-01-02 00:00:00', '2008-01-02 00:00:00')"));
            Updates u = Updates.Get("Test");
            // The LicenceKey column is read through the Key property, and the date text comes back
            // as a DateTime.
            Assert.Equal("ABC", u.Key);
            Assert.Equal(new DateTime(2008, 1, 2), u.InstallDate);
            // ExecuteScalarSQL gives null when no row matches.
            Assert.Null(Data.Data.ExecuteScalarSQL("SELECT * FROM Updates WHERE ProductName = 'Brak'"));
        }
    }
}
