/*
 * Plain data holder with three public string fields, each null until assigned.
 */
using System;

namespace WeldeLio
{
    class Custom
    {
        public String name;
        public String surname;
        public String pesel;
    }
}
