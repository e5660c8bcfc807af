// Tests of the data layer (009 WeldeLio.Data over the Castle.ActiveRecord/NHibernate/Nullables stubs) on a copy
// of the built database bin/db/weldelio.db, opened through new WeldeLio.Data.Data(path) as Program does.
using System;
using System.IO;
using WeldeLio.Data;
using Xunit;

namespace WeldeLio.Tests
{
    /// <summary>One copy of the built database per test run, opened once (ActiveRecord and Data's raw connection
    /// are process-wide). Tests that use the data layer join the "Data" collection and call Open().</summary>
    public static class DataTestDb
    {
        private static string path;

        public static string Open()
        {
            lock (typeof(DataTestDb))
            {
                if (path == null)
                {
                    string p = Path.Combine(Path.GetTempPath(), "weldelio-test-" + Guid.NewGuid().ToString("N") + ".db");
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", "weldelio.db"), p);
                    new WeldeLio.Data.Data(p);
                    path = p;
                }
                return path;
            }
        }
    }

    [CollectionDefinition("Data", DisableParallelization = true)]
    public class DataCollection { }

    [Collection("Data")]
    public class DataTests
    {
        public DataTests() { DataTestDb.Open(); }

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

            Assert.Equal(c.Id, Customer.CheckIfCustomerExsists("80010112345").Id);
            Assert.Single(Customer.FindAllByNameSurname("Kowalski", "Jan"));
            CustomerList row = CustomerList.FindByCustomerId(c.Id);
            Assert.Equal("Kraków", row.City);
            Assert.Equal("Klienci", row.CategoryName);

            c.Delete();
            Assert.Null(Customer.CheckIfCustomerExsists("80010112345"));
            Assert.Empty(Address.FindByCustomer(c.Id));
            Assert.Empty(Telephone.FindByCustomer(c.Id));
        }
    }
}
