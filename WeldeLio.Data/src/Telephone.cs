/*
 * Maps rows of the Telephone table to objects through Castle ActiveRecord, linking each phone to a
 * customer only by the CustomerId column. Static queries find phones by key, by customer or by one
 * NHibernate criterion, and DeleteByCustomer uses FindByCustomer to remove a customer's phones.
 * GetXml renders the object's public properties as flat, escaped XML elements by reflection.
 */
using System;
using Castle.ActiveRecord;
using NHibernate.Expression;
using log4net;
using System.Reflection;

namespace WeldeLio.Data
{
    /// <summary>
    /// A phone number belonging to one customer by CustomerId.
    /// </summary>
    [ActiveRecord("Telephone")]
    public class Telephone : ActiveRecordBase
    {
        #region FileSchema
        /// <summary>
        /// The identity key type lets the database assign this on insert, so a new unsaved instance
        /// keeps the default 0.
        /// </summary>
        private int _telephoneid;
        private string _telephonenumber;
        private string _telephonetype;

        /// <summary>
        /// Only the key is stored; the Customer property resolves it on demand.
        /// </summary>
        private int _customerid;

        [PrimaryKey(PrimaryKeyType.Identity, "TelephoneId")]
        public int Id
        {
            get { return _telephoneid; }
            set { _telephoneid = value; }
        }

        [Property("TelephoneNumber", NotNull = true, Length = 20)]
        public string Number
        {
            get { return _telephonenumber; }
            set { _telephonenumber = value; }
        }

        [Property("TelephoneType", NotNull = false, Length = 100)]
        public string Type
        {
            get { return _telephonetype; }
            set { _telephonetype = value; }
        }

        public string ListValue
        {
            // With Type "Home" and Number "555" this gives "Home 555"; a null Type formats as
            // empty, giving " 555".
            get { return String.Format("{0} {1}", _telephonetype, _telephonenumber); }
        }

        [Property("CustomerId", NotNull = true)]
        public int CustomerId
        {
            get { return _customerid; }
            set { _customerid = value; }
        }

        public Customer Customer
        {
            // Each read loads the customer from the database.
            get { return Customer.Find(_customerid); }
        }
        #endregion

        #region Static querys

        public static Telephone[] FindAll()
        {
            return (Telephone[])ActiveRecordBase.FindAll(typeof(Telephone));
        }

        public static Telephone Find(int id)
        {
            return (Telephone)FindByPrimaryKey(typeof(Telephone), id);
        }

        public static Telephone[] FindByCustomer(int customerid)
        {
            // Matches on the mapped CustomerId property; a customer with no phones yields an empty
            // array.
            return (Telephone[])ActiveRecordBase.FindAllByProperty(typeof(Telephone), "CustomerId", customerid);
        }

        /// <summary>
        /// A null criterion returns null rather than all phones.
        /// </summary>
        public static Telephone[] FindAllByParams(ICriterion criterias)
        {
            if (criterias != null)
            {
                return (Telephone[])ActiveRecordBase.FindAll(typeof(Telephone), new ICriterion[] { criterias });
            }
            else
                return null;
        }
        #endregion

        #region XML operations

        public string GetXml()
        {
            // Same output with no indentation.
            return GetXml(0);
        }

        public static void DeleteByCustomer(int customerid)
        {
            // Each phone is loaded and then deleted with its own Delete call, so one delete is
            // issued per phone found.
            foreach (Telephone telephone in Telephone.FindByCustomer(customerid))
                telephone.Delete();
        }

        /// <summary>
        /// Emits one line per element with no enclosing root element; tabsNumber 2 prefixes every
        /// line with two tab characters.
        /// </summary>
        public string GetXml(int tabsNumber)
        {
            string value = "";
            string tabs = "";
            for (int i = 0; i < tabsNumber; i++)
                tabs += "\t";
            foreach (PropertyInfo property in this.GetType().GetProperties())
            {
                // ListValue is skipped because it repeats Type and Number.
                if (property.Name.Equals("ListValue"))
                    continue;
                // Id and CustomerId are ints, so they are never null and are always written, even
                // as 0 on an unsaved record.
                object o = property.GetValue(this, null);
                // Values whose text starts with the namespace, such as the Customer object, are
                // left out so the XML stays flat; this also loads the Customer on every call.
                if (o != null && !o.ToString().StartsWith("WeldeLio.Data."))
                    value += tabs + "<" + property.Name.ToLower() + ">" + 
                        System.Security.SecurityElement.Escape(o.ToString()) + "</" + property.Name.ToLower() + ">" + Environment.NewLine;
            }
            // Returns an empty string if every property was skipped.
            return value;
        }
        #endregion
    }
}
