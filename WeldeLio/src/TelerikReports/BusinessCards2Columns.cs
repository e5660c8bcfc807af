using System.Collections.Generic;
using System.Data;
using Telerik.Reporting;

namespace WeldeLio.TelerikReports
{
    /// <summary>
    /// Address labels in two columns ('Wydruk etykiet pocztowych'): one label per customer with
    /// the name and the main address, or the address of the chosen type. A customer without such
    /// an address gets no label.
    /// </summary>
    public class BusinessCards2Columns : Report
    {
        private List<Data.Customer> customers;
        private bool mainAddress;
        private int addressType;

        public BusinessCards2Columns(List<Data.Customer> customers, bool mainAddress, int addressType)
        {
            this.customers = customers;
            this.mainAddress = mainAddress;
            this.addressType = addressType;
        }

        /// <summary>
        /// Reads the labels (Nazwa, Ulica, Miasto) into the report's data.
        /// </summary>
        public void Refresh()
        {
            DataTable labels = new DataTable("Etykiety");
            labels.Columns.Add("Nazwa");
            labels.Columns.Add("Ulica");
            labels.Columns.Add("Miasto");
            foreach (Data.Customer customer in customers)
            {
                Data.Address address = null;
                if (mainAddress)
                {
                    address = Data.Address.Find(customer.MainAddressId);
                }
                else
                {
                    Data.Address[] addresses = Data.Address.FindByCustomerAndType(addressType, customer.Id);
                    if (addresses.Length > 0)
                        address = addresses[0];
                }
                if (address == null)
                    continue;
                string name = customer.IsCompany ? customer.CompanyName : customer.FirstName + " " + customer.LastName;
                labels.Rows.Add(name, address.Street, (address.ZipCode + " " + address.City).Trim());
            }
            DataSource = labels;
        }
    }
}
