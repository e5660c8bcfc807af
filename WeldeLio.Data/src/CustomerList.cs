/*
 * Maps one customer row of the CustomerList table through Castle ActiveRecord and adds lookups, a
 * text search and XML export. The static finders query the table through ActiveRecordBase. FindAll
 * keeps its result in the shared static cache, and FindByCustomerId and the search reuse that
 * cached array. GetSearchCustomerList merges three groups of customers: those matched directly,
 * those owning a matching policy and those owning a matching telephone. The XML methods walk the
 * public properties by reflection, so the computed properties that query Telephone and Policy run
 * during export.
 */
using System;
using System.Data;
using System.Reflection;
using System.Text;
using Castle.ActiveRecord;
using NHibernate.Expression;
using log4net;
using Nullables;
using System.Collections.Generic;

namespace WeldeLio.Data
{
    [ActiveRecord("CustomerList")]
    public class CustomerList : ActiveRecordBase, IComparable
    {
        #region DatabaseProperties
        /// <summary>
        /// Holds -1 until a key is set or loaded.
        /// </summary>
        private int _customerid = -1;
        private string _firstname;
        private string _lastname;
        private NullableDateTime _birthdate;
        private int _addressid;
        private string _customerdescription;
        private string _email;
        private int _categoryid;
        private string _occupation;
        private string _categoryname;
        private string _pesel;
        private int _telephoneid;
        private string _telephonenumber;
        private string _telephonetype;
        private bool _male;
        private string _nip;
        private string _street;
        private string _zipcode;
        private string _city;
		private NullableDateTime _lastmeeting;
        private NullableInt32 _age;
        private string _companyname;
        private bool _iscompany;
        #endregion

        public bool ReloadDepenciesOnChange = false;

        #region Sorting
        public enum SortMethod { Id, FirstMame, Age, ListValue}
        /// <summary>
        /// Static, so the chosen order is shared by every instance and every sort, and CompareTo
        /// reads it on each comparison.
        /// </summary>
        private static SortMethod _sortOrder = SortMethod.Id;
        #endregion

        #region Properties
        /// <summary>
        /// Native lets the database choose its key generator, so ActiveRecord fills in Id when a
        /// new row is saved.
        /// </summary>
        [PrimaryKey(PrimaryKeyType.Native, "CustomerId")]
        public int Id
        {
            get { return _customerid; }
            set { _customerid = value; }
        }

        [Property("FirstName", NotNull = true, Length=50)]
        public string FirstName
        {
            get { return _firstname; }
            set { _firstname = value; }
        }

        [Property("LastName", NotNull = true, Length=75)]
        public string LastName
        {
            get { return _lastname; }
            set { _lastname = value; }
        }

        [Property("BirthDate", NotNull = true)]
        public NullableDateTime BirthDate
        {
            get { return _birthdate; }
            set { _birthdate = value; }
        }

        [Property("Age", NotNull = false)]
        public NullableInt32 Age
        {
            get { return _age; }
            set { _age = value; }
        }

        [Property("CustomerDescription")]
        public string CustomerDescription
        {
            get { return _customerdescription; }
            set { _customerdescription = value; }
        }

        [Property("Email", Unique = true, Length = 80)]
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        [Property("CategoryId", NotNull = true)]
        public int CategoryId
        {
            get { return _categoryid; }
            set { _categoryid = value; }
        }

        [Property("CategoryName")]
        public string CategoryName
        {
            get { return _categoryname; }
            set { _categoryname = value; }
        }

        [Property("Pesel", NotNull = true, Unique = true, Length =11)]
        public string Pesel
        {
            get { return _pesel; }
            set { _pesel = value; }
        }

        [Property("TelephoneId", NotNull = true)]
        public int TelephoneId
        {
            get { return _telephoneid; }
            set { _telephoneid = value; }
        }

        [Property("TelephoneNumber", NotNull = true)]
        public string TelephoneNumber
        {
            get { return _telephonenumber; }
            set { _telephonenumber = value; }
        }

        [Property("Male", NotNull = true)]
        public bool Male
        {
            get { return _male; }
            set { _male = value; }
        }

        [Property("Nip", NotNull = true, Length = 20)]
        public string Nip
        {
            get { return _nip; }
            set { _nip = value; }
        }

        [Property("Street")]
        public string Street
        {
            get { return _street; }
            set { _street = value; }
        }

        [Property("ZipCode")]
        public string ZipCode
        {
            get { return _zipcode; }
            set { _zipcode = value; }
        }

        [Property("City")]
        public string City
        {
            get { return _city; }
            set { _city = value; }
        }
		        
        [Property("Occupation")]
        public string Occupation
        {
            get { return _occupation; }
            set { _occupation = value; }
        }

        public string TelephoneMainValue
        {
            get
            {
                // Looks up the telephone row by _telephoneid on every read, and any exception from
                // that lookup yields an empty string.
                try { return Telephone.Find(_telephoneid).ListValue; }
                catch { return ""; }
            }
        }

        public string ListValueWithPhoneAndEmail
        {
            get
            {
                // TelephoneMainValue is read twice below, so the telephone lookup runs twice per
                // call.
                string phone = "";
                if (TelephoneMainValue != null)
                {
                    phone = TelephoneMainValue.Trim();
                    if (phone.Length > 0)
                        phone = "(" + phone + ")";
                }
                string email = "";
                if (Email != null)
                {
                    email = Email.Trim();
                    if (email.Length > 0)
                        email = "(" + email + ")";
                }
                // Each non-empty part is trimmed and wrapped in parentheses. For LastName "L",
                // FirstName "F", phone "123" and email "a@b" the person branch gives "L F  (123)
                // (a@b)", and with both parts empty it gives "L F" followed by three spaces.
                if (IsCompany)
                    return string.Format("{0} ", CompanyName) + " " + phone + " " + email; 
                return string.Format("{0} {1} ", LastName, FirstName) + " " + phone + " " + email; 
            }
        }

        public Policy[] Policies
        {
            // Runs the policy query on every read and does not store the result.
            get { return Policy.FindByCustomer(Id); }
        }

        [Property("LastMeeting", NotNull = true)]
        public NullableDateTime LastMeeting
        {
            get { return _lastmeeting; }
            set { _lastmeeting = value; }
        }

        #region Company

        [Property("CompanyName")]
        public string CompanyName
        {
            get { return _companyname; }
            set { _companyname = value; }
        }

        [Property("IsCompany")]
        public bool IsCompany
        {
            get { return _iscompany; }
            set { _iscompany = value; }
        }

        public string IsCompanyLang
        {
            get
            {
                if (IsCompany)
                    return "tak";
                else
                    return "nie";
            }
        }
        #endregion
        #endregion

        #region Public methods

        /// <summary>
        /// Zwraca kilka wybranych pól do zastosowania na przykład w kombosach
        /// </summary>
        public string ListValue
        {
            get
            {
                // Companies are listed by CompanyName alone and people by first name then last
                // name, for example "F L".
                if (IsCompany)
                    return string.Format("{0}", CompanyName);
                return string.Format("{0} {1}", FirstName, LastName);
            }
        }
        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // obj must be a CustomerList, because the cast throws for any other type.
            CustomerList customer = (CustomerList)obj;
            switch (_sortOrder)
            {
                case SortMethod.Id:
                    return Id.CompareTo(customer.Id);
                case SortMethod.FirstMame:
                    return FirstName.CompareTo(customer.FirstName);
                case SortMethod.Age:
                    return BirthDate.CompareTo(customer.BirthDate);
                // The ListValue choice orders by last name only, not by the full ListValue text.
                case SortMethod.ListValue:
                    return LastName.CompareTo(customer.LastName);
            }
            // Reached only for values outside the four enum cases, and such items compare as
            // equal.
            return 0;
        }

        #endregion

        #region Static methods
        /// <summary>
        /// Shared by all callers and keyed by query name. Setting the "CustomerList_FindAll" entry
        /// back to null makes the next FindAll reload from the database.
        /// </summary>
        public static Dictionary<string, CustomerList[]> cache = new Dictionary<string, CustomerList[]>();

        public static CustomerList[] FindAll()
        {
            // The key is first added with a null value, so the null check below covers both a
            // missing entry and one reset to null.
            if (!cache.ContainsKey("CustomerList_FindAll"))
                cache.Add("CustomerList_FindAll", null);
            if (cache["CustomerList_FindAll"] == null)
                cache["CustomerList_FindAll"] = (CustomerList[])ActiveRecordBase.FindAll(typeof(CustomerList));
            // Every caller gets the same array instance, so rows saved or deleted after the first
            // load do not show here until the entry is reset.
            return cache["CustomerList_FindAll"];
        }

        public static CustomerList[] FindAllSorted(string orderparam, ICriterion cr)
        {
            // Sorts ascending by the named property. A null criterion becomes an empty array,
            // which returns every row.
            Order[] orders = { new Order(orderparam, true) };
            ICriterion[] criterions = cr != null ? new ICriterion[] { cr } : new ICriterion[] { };
            return (CustomerList[])ActiveRecordBase.FindAll(typeof(CustomerList), orders, criterions);
        }

        public static CustomerList[] SlicedFindAll(int first, int count)
        {
            // IsNotNull on Id matches every stored row, so this pages over the whole table, with
            // first as the zero-based row offset and count as the page size.
            return (CustomerList[])ActiveRecordBase.SlicedFindAll(typeof(CustomerList), first, count, new ICriterion[] { NHibernate.Expression.Expression.IsNotNull("Id") });
        }        

        /// <summary>
        /// Szuka klienta po numerze ID.
        /// </summary>
        /// <param name="customerId">Numer szukanego klienta</param>
        /// <returns>Znaleziony i obiekt Customer lub wartość 'null'.</returns>
        public static CustomerList FindByCustomerId(int customerId)
        {
            // Scans the cached FindAll array instead of querying by key, so the first call loads
            // every customer and later calls reflect the cache.
            foreach (CustomerList c in FindAll())
            {
                if (c.Id == customerId)
                    return c;
            }
            return null;
        }

        public static CustomerList[] FindAllByParams(ICriterion[] criterias)
        {
            // Unlike the single-criterion overload, a null array here returns all rows instead of
            // null.
            if (criterias != null)
            {
                return (CustomerList[])ActiveRecordBase.FindAll(typeof(CustomerList), criterias);
            }
            else
                return (CustomerList[])ActiveRecordBase.FindAll(typeof(CustomerList));
        }

        public static CustomerList[] FindAllByParams(ICriterion criterias)
        {            
            // A null criterion returns null, not an empty array, so callers must check before
            // iterating.
            if (criterias != null)
            {
                return (CustomerList[])ActiveRecordBase.FindAll(typeof(CustomerList), new ICriterion[] {criterias});
            }
            else
                return null;
        }

        public static CustomerList[] SlicedFindAllByParams(ICriterion[] criterias, int first, int count)
        {
            // With null criteria the IsNotNull filter pages over every row, in the same way as
            // SlicedFindAll.
            if (criterias != null)
                return (CustomerList[])ActiveRecordBase.SlicedFindAll(typeof(CustomerList), first, count, criterias);
            else
                return (CustomerList[])ActiveRecordBase.SlicedFindAll(typeof(CustomerList), first, count, new ICriterion[] { NHibernate.Expression.Expression.IsNotNull("Id") });
        }

        public static CustomerList[] SlicedFindAllByParams(ICriterion criterias, int first, int count)
        {
            if (criterias != null)
                return (CustomerList[])ActiveRecordBase.SlicedFindAll(typeof(CustomerList), first, count, new ICriterion[] {criterias});
            else
                return null;
        }

        public static CustomerList[] FindAllByCustomersDesc(ICriterion criterias)
        {
            // Runs the single criterion without ordering, and a null criterion returns null.
            if (criterias != null)
                return (CustomerList[])ActiveRecordBase.FindAll(typeof(CustomerList), new ICriterion[] { criterias });
            else
                return null;
        }

        public static int CountAll()
        {
            int count = 0;
            // HQL over the mapped entity, where WHERE 1 = 1 filters nothing, so the query counts
            // every customer.
            Castle.ActiveRecord.Queries.ScalarQuery query = new Castle.ActiveRecord.Queries.ScalarQuery(typeof(CustomerList), @"SELECT COUNT(*) FROM CustomerList WHERE 1 = 1", null);
            count = (int)ActiveRecordBase.ExecuteQuery(query);
            return count;
        }

        public static CustomerList[] GetSearchCustomerList(string SearchValue)
        {
            string text = SearchValue;
            List<CustomerList> list = new List<CustomerList>();           

            // Eleven mapped text properties are searched. Each one adds two substring Like terms,
            // one with the lowercased text and one with the text as typed.
            string[] properties = new string[] { "FirstName", "LastName", "CategoryName", "CustomerDescription", "Nip", "Pesel", "City", "Street", "Email", "ZipCode", "CompanyName" };
            ICriterion criterio = null;                        

            // The terms are nested with Or, so a customer matches when any property contains the
            // text in either form. For "Ab", every property gets Like '%ab%' or Like '%Ab%', which
            // is 22 terms in all.
            for (int i = 0; i < properties.Length; i++)
            {
                if (criterio != null)
                {
                    criterio = Expression.Or(Expression.Like(properties[i], text.ToLower(), MatchMode.Anywhere), criterio);
                    criterio = Expression.Or(Expression.Like(properties[i], text, MatchMode.Anywhere), criterio);
                }
                else
                {
                    criterio = Expression.Like(properties[i], text.ToLower(), MatchMode.Anywhere);
                    criterio = Expression.Or(Expression.Like(properties[i], text, MatchMode.Anywhere), criterio);                    
                }
            }
            // The loop always runs, so the criterion is not null here and this call returns an
            // array.
            CustomerList[] customers = CustomerList.FindAllByCustomersDesc(criterio);            
            // Policies match when PolicyNumber or Description contains the text as typed or
            // lowercased.
            criterio = Expression.Like("PolicyNumber", text, MatchMode.Anywhere);
            criterio = Expression.Or(Expression.Like("Description", text, MatchMode.Anywhere), criterio);
            criterio = Expression.Or(Expression.Like("PolicyNumber", text.ToLower(), MatchMode.Anywhere), criterio);
            criterio = Expression.Or(Expression.Like("Description", text.ToLower(), MatchMode.Anywhere), criterio);
                     
            Policy[] policies = Policy.FindAllByParams(criterio);
            foreach (CustomerList c in customers)
                list.Add(c);
         
            // A policy adds its customer only when the direct search did not already return that
            // customer. The lookup goes through the cached FindByCustomerId, and a customer it
            // cannot find is skipped.
            foreach (Policy p in policies)
            {
                bool exists = false;
                
                foreach(CustomerList c in customers)
                {
                    if (c.Id == p.CustomerId)
                        exists = true;
                }

                if(!exists)
                {
                    CustomerList _customer = CustomerList.FindByCustomerId(p.CustomerId);
                    if (_customer != null)
                        list.Add(_customer);
                }
            }            
            {                
                // Telephones match case-insensitively on Number or Type, and each telephone linked
                // to a customer adds that customer from the cache.
                ICriterion criterions = Expression.Or(
                    Expression.InsensitiveLike("Number", text, MatchMode.Anywhere),
                    Expression.InsensitiveLike("Type", text, MatchMode.Anywhere));

                Telephone[] telephones = Telephone.FindAllByParams(criterions);
                foreach (Telephone t in telephones)
                {
                    if (t.Customer != null)
                    {
                        CustomerList _customer = CustomerList.FindByCustomerId(t.CustomerId);
                        if (_customer != null)
                            list.Add(_customer);
                    }
                }

                // The result keeps the order of the three searches: direct matches, then policy
                // owners, then telephone owners.
                return list.ToArray();
            }
        }
        #endregion

        #region XML operations

        public string GetXml()
        {
            return GetXml(0);
        }

        /// <summary>
        /// Writes one element per public property, element name lowercased, indented by tabsNumber
        /// tabs. Values are XML escaped.
        /// </summary>
        public string GetXml(int tabsNumber)
        {
            string value = "";
            string tabs = "";
            for (int i = 0; i < tabsNumber; i++)
                tabs += "\t";
            // GetProperties returns every public property, including computed ones such as
            // TelephoneMainValue and ListValueWithPhoneAndEmail, so their lookups run during
            // export.
            foreach (PropertyInfo property in this.GetType().GetProperties())
            {
                object o = property.GetValue(this, null);
                if (o != null)
                {
                    Type propertyType = o.GetType();
                    // Plain DateTime values are written as short dates in the current culture. A
                    // Policy[] value is left out because FindSelectedToXml writes the policies
                    // separately.
                    if (propertyType == typeof(DateTime))
                        o = ((DateTime)o).ToShortDateString();
                    else if (propertyType == typeof(Policy[]))
                        continue;                    
                }

                // A null value still produces an empty element, because Escape returns null for
                // null and StringBuilder appends nothing.
                value += GetXmlRow(property.Name.ToLower(), o, tabs);
            }
            return value;
        }

        public static string FindAllToXml()
        {
            return FindSelectedToXml(FindAll());
        }

        private string GetXmlRow(string PropertyName, object PropertyValue, string tabs)
        {
            StringBuilder sb = new StringBuilder();            
            sb.Append(tabs);
            sb.Append("<");
            sb.Append(PropertyName);
            sb.Append(">");
            // SecurityElement.Escape replaces <, >, &, quote and apostrophe with entities, so a
            // value cannot break the markup.
            sb.Append(System.Security.SecurityElement.Escape(PropertyValue == null ? null : PropertyValue.ToString()));
            sb.Append("</");
            sb.Append(PropertyName);
            // Each element ends with CRLF, so every property sits on its own line.
            sb.Append(">\r\n");
            return sb.ToString();
        }

        public static string FindSelectedToXml(CustomerList[] customers)
        {
            // Builds the document by string concatenation. Each customer element holds its
            // properties at two tabs, followed by its policies at the same depth.
            string text = "<customerlist>\r\n";
            
            foreach (CustomerList customer in customers)
            {
                text += "\t<customer>\r\n";                
                text += customer.GetXml(2);
                // Reads customer.Policies, which queries the database once per customer.
                text += Policy.FindSelectedToXml(customer.Policies, 2);
                text += "\r\n\t</customer>\r\n";
            }
            text += "</customerlist>";
            return text;
        }
        #endregion

    }
}
