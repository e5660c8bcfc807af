/*
 * Takes the customers to move, shows their count and every category from Data.Categories.FindAll
 * in a drop-down list; the change button writes the chosen category's Id into each customer, calls
 * Update on it, then closes the window.
 */
using System;
using System.Collections.Generic;

namespace WeldeLio.AppModules.CustomerList
{
    /// <summary>
    /// 'Zmiana kategorii' of the customer list: moves the ticked customers to the chosen category.
    /// </summary>
    public partial class CustomerListCategoryChange : Possible.UI.Forms.Form
    {
        private List<Data.Customer> customers;

        public CustomerListCategoryChange(List<Data.Customer> customers)
        {
            InitializeComponent();
            this.customers = customers;
            lbInfo.Text = string.Format("Zaznaczonych klientów: {0}. Wybierz nową kategorię:", customers.Count);
            cbCategories.DataSource = Data.Categories.FindAll();
            cbCategories.DisplayMember = "Name";
            // With no customers the change button stays off, so an empty list never reaches the
            // loop.
            btChange.Enabled = customers.Count > 0;
        }

        private void btChange_Click(object sender, EventArgs e)
        {
            Data.Categories category = (Data.Categories)cbCategories.SelectedItem;
            // With no category chosen, nothing is written, yet the window still closes.
            if (category != null)
            {
                foreach (Data.Customer customer in customers)
                {
                    customer.CategoryId = category.Id;
                    // A throw from Update ends the loop and leaves the later customers unchanged.
                    customer.Update();
                }
            }
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
