using System;
using System.Collections.Generic;
using Castle.ActiveRecord;
using System.Reflection;
using System.Security;

namespace WeldeLio.Data
{
    /// <summary>
    /// Maintains mapping table for many-to-many relation
    /// Customer -> Credits
    /// only Customer class hast List<Credit> property
    /// </summary>
    [ActiveRecord("CustomerBankCredits")]
    public class CustomerBankCredits : ActiveRecordBase
    {
        /// <summary>
        /// No primary key is mapped on this class, and ActiveRecord needs one to load or save a
        /// record.
        /// </summary>
        private int _customerid;
        private int _bankid;

        [Property("CustomerId")]
        public int CustomerId
        {
            get { return _customerid; }
            set { _customerid = value; }
        }

        [Property("BankId")]
        public int BankId
        {
            get { return _bankid; }
            set { _bankid = value; }
        }
    }

    /// <summary>
    /// Represents a row in the table Credit
    /// </summary>
    [ActiveRecord("Credit")]
    public class Credit : ActiveRecordBase
    {
        /// <summary>
        /// The credit ID
        /// </summary>
        int _creditid;

        /// <summary>
        /// The name of the bank providing credit
        /// </summary>
        string _bankname;

        /// <summary>
        /// The id of the corresponding customer
        /// </summary>
        int _customerid;

        /// <summary>
        /// The value of the credit
        /// </summary>
        double _creditvalue;

        /// <summary>
        /// The currency of the credit: PLN, EUR, USD etc
        /// </summary>
        string _currency;

        /// <summary>
        /// Any additional information about this credit
        /// </summary>
        string _description;

        /// <summary>
        /// Interest (in percents)
        /// </summary>
        float _interestvalue;

        #region Fields

        /// <summary>
        /// The ID of this credit (primary key)
        /// </summary>
        [PrimaryKey(PrimaryKeyType.Identity, "CreditId")]
        public int Id
        {
            get { return _creditid; }
            set { _creditid = value; }
        }

        /// <summary>
        /// The name of the bank providing this credit
        /// </summary>
        [Property("BankName", NotNull = true, Unique = true, Length = 70)]
        public string Name
        {
            // The column is unique, so two credits from the same bank name cannot both be stored,
            // even for different customers.
            get { return _bankname; }
            set { _bankname = value; }
        }

        /// <summary>
        /// The id of the corresponding customer
        /// </summary>
        [Property("CustomerId", NotNull = true)]
        public int CustomerId
        {
            get { return _customerid; }
            set { _customerid = value; }
        }

        /// <summary>
        /// The corresponding customer
        /// </summary>
        public Customer Customer
        {
            // Each read is a fresh database lookup; setting null throws on value.Id.
            get { return Customer.Find(_customerid); }
            set { _customerid = value.Id; }
        }

        /// <summary>
        /// The value of the credit
        /// </summary>
        [Property("CreditValue", NotNull = true)]
        public double CreditValue
        {
            get { return _creditvalue; }
            set { _creditvalue = value; }
        }

        /// <summary>
        /// Interest (in percents)
        /// </summary>
        [Property("InterestValue", NotNull = true)]
        public float InterestValue
        {
            get { return _interestvalue; }
            set { _interestvalue = value; }
        }

        /// <summary>
        /// The currency of the credit: PLN, EUR, USD etc
        /// </summary>
        [Property("Currency", NotNull = true)]
        public string Currency
        {
            get { return _currency; }
            set { _currency = value; }
        }

        /// <summary>
        /// Any additional information about this credit
        /// </summary>
        [Property("Description")]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        #endregion

        /// <summary>
        /// This is a string to be used in the user interface, 
        /// which has mixed AR logic into MVC
        /// </summary>
        public string ListValue
        {
            get
            {
                // CreditValue is formatted using the current culture, so the decimal separator
                // depends on the machine's settings, for example "1,5" against "1.5".
                return (Name + ":" + CreditValue + " " + Currency) ;
            }
        }

        /// <summary>
        /// Returns the string representation of the object in the XML syntax
        /// </summary>
        /// <returns>A string which represents ths object in XML syntax</returns>
        public string GetXml()
        {
            return this.GetXml(0);
        }

        /// <summary>
        /// Returns the string representation of the object in the XML syntax
        /// </summary>
        /// <param name="tabsNumber">he number of tabs to shift content one level right</param>
        /// <returns>A string which represents ths object in XML syntax</returns>
        public string GetXml(int tabsNumber)
        {
            string xml = "";
            string tabs = "";

            for (int i = 0; i < tabsNumber; i++)
            {
                tabs += "\t";
            }

            // Reflection picks up every public property, including Customer and ListValue, so each
            // call also queries for the customer. Values are escaped, and the order of
            // properties is not guaranteed.
            foreach (PropertyInfo propertyInformation in this.GetType().GetProperties())
            {
                // Tag names are property names in lower case, for example <creditvalue>; a null
                // value gives an empty element.
                xml += tabs + "<" + propertyInformation.Name.ToLower() + ">" + SecurityElement.Escape(Convert.ToString(propertyInformation.GetValue(this, null))) + "</" + propertyInformation.Name.ToLower() + ">\r\n";
            }

            return xml;
        }

        /// <summary>
        /// Finds all objects of this class in the database and returns them as an XML string
        /// </summary>
        /// <returns>A string containing all elements of the database table, represented in XML</returns>
        public static string FindAllToXml()
        {
            Credit[] kredytCollection = FindAll();
            // Each credit's fields are indented two tabs so they sit inside the one-tab <credit>
            // element.
            string xml = "<credits>\r\n";
            for (int i = 0; i < kredytCollection.Length; i++)
            {
                xml += "\t<credit>\r\n";
                xml += kredytCollection[i].GetXml(2);
                xml += "\t</credit>\r\n";
            }
            xml += "</credits>";

            return xml;
        }

        /// <summary>
        /// Deletes all credits from database
        /// </summary>
        public static void DeleteAll()
        {
            Credit.DeleteAll(typeof(Credit));
        }

        /// <summary>
        /// Finds all credits in the database
        /// </summary>
        /// <returns>A collection of all credit arrays</returns>
        public static Credit[] FindAll()
        {
            return (Credit[])Credit.FindAll(typeof(Credit));
        }

        /// <summary>
        /// Finds a single credit by its id
        /// </summary>
        /// <returns>The corresponding credit object</returns>
        public static Credit Find(int id)
        {
            // Unlike the other Find methods this does not catch errors, so a missing id throws
            // instead of returning null.
            return (Credit)Credit.FindByPrimaryKey(typeof(Credit), id);
        }

        /// <summary>
        /// Finds all credits by customer's id
        /// </summary>
        /// <param name="customerid">The id of the corresponding customer</param>
        /// <returns></returns>
        public static Credit[] FindByCustomer(int customerid)
        {
            return(Credit[]) FindAllByProperty(typeof(Credit),"CustomerId",customerid);
        }

        /// <summary>
        /// Just an overloaded form of the FindByCustomer method
        /// </summary>
        public static Credit[] FindByCustomer(Customer customer)
        {
            // A null customer throws here.
            return FindByCustomer(customer.Id);
        }

        /// <summary>
        /// Deletes all credits for the specified customer
        /// </summary>
        /// <param name="customerid">The ID of the corresponding customer</param>
        public static void DeleteByCustomer(int customerid)
        {
            Credit[] credits = FindByCustomer(customerid);
            foreach (Credit credit in credits)
            {
                // Each row is deleted in its own call, so a failure partway leaves the earlier
                // deletions in place.
                credit.Delete();
            }
        }
    }
}
