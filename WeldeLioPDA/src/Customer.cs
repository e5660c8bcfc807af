/*
 * Customer record built from a data file name; ListValue, last name then first name, is what the
 * client list shows and sorts by.
 */
using System;

namespace WeldeLioPDA
{
    class Customer
    {
        public string firstName;
        public string lastName;
        public string filename;
        public string pesel;

        public String ListValue
        {
            get
            {
                return lastName + " " + firstName;
            }
        }

        public Customer()
        {
        }
    }
}
