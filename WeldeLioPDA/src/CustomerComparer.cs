/*
 * Orders customers by their ListValue text, which puts last name first and then first name.
 */
using System;
using System.Collections.Generic;

namespace WeldeLioPDA
{
    public class CustomerComparer : IComparer<Customer>
    {
        int IComparer<Customer>
            .Compare(Customer x, Customer y)
        {
            return x.ListValue.CompareTo(y.ListValue);
        }
    }
}
