/*
 * Maps one customer of the Customer table through Castle ActiveRecord, and adds static finders, a
 * shared list cache, guarded deletion together with dependent records, and XML export. Finders
 * build NHibernate criteria or HQL SimpleQuery objects and cast the results to Customer arrays.
 * The list finders read from the static cache dictionary. The Save, Update, Create and Delete
 * overrides empty that cache and the CustomerList cache, then rebuild the "FindAllAndBlank" entry
 * at once. Deletion runs CanBeDeleted, then removes the customer's directory, then removes
 * dependent rows through DeleteDepencies, then deletes the row. FindSelToXml walks each customer's
 * related records, writes them to a StreamWriter and collects referenced customer ids for a
 * closing users section.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using log4net;
using Castle.ActiveRecord;
using NHibernate.Expression;
using WeldeLio.Data;
using Castle.ActiveRecord.Queries;
using Nullables;

namespace WeldeLio.Data
{
    /// <summary>
    /// Klient
    /// </summary>
    [ActiveRecord("Customer")]
    public class Customer :
        ActiveRecordBase
    {
        /// <summary>
        /// Starts at -1 so an unsaved object has a recognisable id; the Identity primary key is
        /// assigned by the database on insert.
        /// </summary>
        private int _customerid = -1;
        private string _firstname;
        /// <summary>
        /// Identyfikator klienta
        /// </summary>
        [PrimaryKey(PrimaryKeyType.Identity, "CustomerId")]
        public int Id
        {
            get { return this._customerid; }
            set { this._customerid = value; }
        }
        /// <summary>
        /// imie
        /// </summary>
        [Property("FirstName", NotNull = true, Length = 50)]
        public String FirstName
        {
            get { return _firstname; }
            set { _firstname = value; }
        }
        private string _lastname;
        /// <summary>
        /// Nazwisko
        /// </summary>
        [Property("LastName", NotNull = true, Length = 75)]
        public string LastName
        {
            get { return _lastname; }
            set { _lastname = value; }
        }


        private string _surname;
        /// <summary>
        /// Drugie imie
        /// </summary>
        [Property("Surname", NotNull = false, Length = 50)]
        public string Surname
        {
            get { return _surname; }
            set { _surname = value; }
        }

        private string _other; 
        /// <summary>
        /// Inne informacje
        /// </summary>
        [Property("Other", NotNull = false, Length = 500)]
        public string Other
        {
            get { return _other; }
            set { _other = value; }
        }

        
        private string _companyName;
        /// <summary>
        /// nazwa firmy
        /// </summary>
        [Property("CompanyName", NotNull = false, Length  =100 )]
        public string CompanyName
        {
            get
            {
                // A null read from the database is replaced by "" on first access and kept in the
                // field, so a later save writes an empty string instead of NULL.
                if (_companyName == null)
                {
                    _companyName = "";
                }
                return _companyName;
            }
            set { _companyName = value; }
        }


        private Boolean _isCompany;
        /// <summary>
        /// czy to firma
        /// </summary>
        [Property("IsCompany")]
        public bool IsCompany
        {
            get { return _isCompany; }
            set { _isCompany = value; }
        }

    
        /// <summary>
        /// NullableDateTime lets the column stay NULL when no birth date is known; FindAllEvents
        /// and FindAllBirthDaysAndNamesDays test these columns for NULL.
        /// </summary>
        private NullableDateTime _birthdate = null;
        /// <summary>
        /// Data urodzenia
        /// </summary>
        [Property("BirthDate", NotNull = false)]
        public NullableDateTime BirthDate
        {
            get { return _birthdate; }
            set { _birthdate = value; }
        }
        private int _addressid;
        /// <summary>
        /// Id adresu z tabeli adresow
        /// </summary>
        [Property("AddressId", NotNull = true)]
        public int AddressId
        {
            get { return _addressid; }
            set { _addressid = value; }
        }

        /// <summary>
        /// Not mapped to a column; each read queries the Telephone row named by TelephoneId and
        /// returns its ListValue.
        /// </summary>
        public string TelephoneMainValue
        {
            get
            {
                Telephone tel;
                try
                {
                    // Any exception from the lookup or from reading ListValue, such as a
                    // TelephoneId that matches no row, is swallowed and yields "", so the list
                    // strings below never fail because of a missing phone.
                    tel = Telephone.Find(_telephoneid);
                    return tel.ListValue;
                }
                catch
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Runs a new query on every read, keyed by Id, so an unsaved customer (Id -1) gets
        /// whatever Telephone.FindByCustomer returns for -1.
        /// </summary>
        public Telephone[] Telephones
        {
            get
            {
                return Telephone.FindByCustomer(Id);
            }
        }
        private int _mainaddressid;
        /// <summary>
        /// Id glównej pozycji z list adresu
        /// </summary>
        [Property("MainAddressId", NotNull = true)]
        public int MainAddressId
        {
            get { return _mainaddressid; }
            set { _mainaddressid = value; }
        }

        private NullableDateTime _namesday = null;
        /// <summary>
        /// Dzień imienin
        /// </summary>
        [Property("NamesDay", NotNull = false)]
        public NullableDateTime NamesDay
        {
            get { return _namesday; }
            set { _namesday = value; }
        }
         private string _occupation;
        /// <summary>
        /// Zawodu
        /// </summary>
        [Property("Occupation", NotNull = true, Length = 100)]
        public string Occupation
        {
            get { return _occupation; }
            set { _occupation = value; }
        }
        private string _description;
        /// <summary>
        /// opis
        /// </summary>
        [Property("Description", NotNull = false)]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        private string _email;
        /// <summary>
        /// Email
        /// </summary>
        [Property("Email", NotNull = false, Unique = true, Length = 80)]
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }
        private string _www;
        /// <summary>
        /// WWW
        /// </summary>
        [Property("WWW", NotNull = false, Unique = false, Length = 200)]
        public string WWW
        {
            get { return _www; }
            set { _www = value; }
        }

        

        /** fields **/
        private string _category;
        private int _categoryid;
        /// <summary>
        /// Id kategorii z listy
        /// </summary>
        [Property("CategoryId", NotNull = true)]
        public int CategoryId
        {
            get { return _categoryid; }
            set { _categoryid = value; }
        }
        private string _pesel;
        /// <summary>
        /// Pesel
        /// </summary>
        [Property("Pesel", NotNull = true, Unique = true, Length = 11)]
        public string Pesel
        {
            get { return _pesel; }
            set { _pesel = value; }
        }
        /// <summary>
        /// Id of the main phone row; TelephoneMainValue and ListValueWithPhoneAndEmail depend on
        /// it.
        /// </summary>
        private int _telephoneid;
        /// <summary>
        /// Nr telefonu glównego
        /// </summary>
        [Property("TelephoneId", NotNull = true)]
        public int TelephoneId
        {
            get { return _telephoneid; }
            set { _telephoneid = value; }
        }
        private Boolean _male;
        /// <summary>
        /// Płeć
        /// </summary>
        [Property("Male", NotNull = true)]
        public bool Male
        {
            get { return _male; }
            set { _male = value; }
        }
        private string _nip;
        /// <summary>
        /// NIP
        /// </summary>
        [Property("Nip", NotNull = false, Length = 20)]
        public string Nip
        {
            get { return _nip; }
            set { _nip = value; }
        }

        private int _addresstypeid;
        private string _passport;
        /// <summary>
        /// Nr paszportu
        /// </summary>
        [Property("Passport", NotNull = false, Length = 30)]
        public string Passport
        {
            get { return _passport; }
            set { _passport = value; }
        }
        private IList<Policy> _policies;
        /// <summary>
        /// Each read runs Policy.FindByCustomer again; it does not read _policies, which only
        /// ReloadDepencies assigns.
        /// </summary>
        public Policy[] Policies
        {
            get {
                Policy[] policies;
                
                policies = Policy.FindByCustomer(Id);
                
                return policies; 
            }
        }
        public Address[] Addresses
        {
            get
            {
                return Address.FindByCustomer(Id);
            }
        }
        private string _note;
        /// <summary>
        /// Uwagi
        /// </summary>
        [Property("Note", NotNull = false, Length  =2000 )]
        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }

        /// <summary>
        /// Holds a category name only while this object lives; GetXml overwrites it from CategoryId
        /// on each call.
        /// </summary>
        public string Category
        {
            get { return _category; }
            set { _category = value; }
        }

        /// <summary>
        /// Display text for lists: the company name for companies, otherwise "LastName FirstName",
        /// e.g. LastName "A" and FirstName "B" give "A B".
        /// </summary>
        public String ListValue {
            get
            {   
                if (this.IsCompany == true)
                {
                    return String.Format("{0}",CompanyName);
                }
                else
                {
                    return String.Format("{0} {1}",LastName,FirstName);
                }
            } 
        }
        public String ListValueWithEmail
        {
            get
            {
                if (this.IsCompany == true)
                {
                    // For a company named C with email E the result is "\"C \" (E)", with a space
                    // before the closing quote; a person gives "\"A B\" (E)".
                    return String.Format("\"{0} \" ({1})", CompanyName, Email);
                }
                else
                {
                    return String.Format("\"{0} {1}\" ({2})", LastName, FirstName, Email);
                }
            }
        }

        /// <summary>
        /// Each read goes through TelephoneMainValue and so runs one Telephone query; building this
        /// for a whole list costs one query per customer.
        /// </summary>
        public String ListValueWithPhoneAndEmail
        {
            get
            {
                if (this.IsCompany == true)
                {
                    return String.Format("{0} ({1}) ({2})", this.CompanyName, TelephoneMainValue, Email);
                }
                else
                {
                    return String.Format("{0} {1} ({2}) ({3})", this.LastName, this.FirstName, TelephoneMainValue, Email);
                }
            }
        }

        /// <summary>
        /// Checks a tax number by the weighted checksum: non-digit characters such as dashes are
        /// skipped, the first nine digits are weighted, and the tenth digit must equal sum % 11 %
        /// 10. Example: "1234567890" gives the weighted sum 6+10+21+8+15+24+35+48+63 = 230, 230 %
        /// 11 = 10, 10 % 10 = 0, which matches the last digit, so it returns true; "123-456-78-90"
        /// also passes. A null argument throws from the foreach.
        /// </summary>
        public static bool ValidateNIP(string nip)
        {
            int[] weights = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
            int j = 0, sum = 0, checksum=-1;
            foreach (char c in nip)
            {
                if (char.IsNumber(c))
                {
                    // Digits after the ninth are not weighted, but j still counts them so the
                    // total number of digits can be checked below.
                    if (j < 9)
                    {
                        sum += weights[j] * Int32.Parse(c.ToString());
                    }
                     
                    j++;
                }
                // j has just become 10, so this captures the tenth digit as the check digit; an
                // eleventh digit would push j to 11 and make the final test fail.
                if (j == 10 && char.IsNumber(c))
                {
                    checksum = Int32.Parse(c.ToString());
                }
                
            }
            
            // Requires exactly ten digits; "" or nine digits leave j below 10 and return false. A
            // sum whose remainder mod 11 is 10 needs a check digit of 0 to pass.
            if (j == 10 && checksum!=-1 && checksum == sum % 11 % 10)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Combines ListValue with uposazonyPercent, which a caller sets on the object because it
        /// is not a stored column.
        /// </summary>
        public string ListValueUposazeni
        {
            get
            {
                return String.Format("{0} ({1:D2}%)", ListValue, this.uposazonyPercent.ToString());
            }
        }

        /// <summary>
        /// Usuwa klienta oraz usuwa jego katalog z plikami wskazany przez 
        /// directory
        /// </summary>
        /// <param name="directory">katalog z plikami stworzony dla uzytkownika</param>
        public void DeleteThisCustomer(string directory)
        {
            // Unlike the Delete override, which does nothing when a deletion is blocked, this path
            // throws, so callers get an error they can report.
            if (!CanBeDeleted(Id))
                throw new Exception("Customer can't be deleted");
            
            // The directory is removed recursively before any database delete, so it is not
            // restored if a later step throws.
            if (Directory.Exists(directory))
                Directory.Delete(directory, true);
            // Dependent rows go first, because this.Delete also triggers BeforeDelete, which runs
            // DeleteDepencies again.
            DeleteDepencies();
            this.Delete();
        }
        /// <summary>
        /// Usun wszystkich klientów
        /// </summary>
        public static void DeleteAll()
        {
            // Goes through the ActiveRecordBase static helper and does not call ClearCache, so the
            // cached lists are not emptied by this call.
            ActiveRecordBase.DeleteAll(typeof (Customer));
        }


        /// <summary>
        /// Znajduje wszystkie urodziny dzisiaj
        /// </summary>
        /// <returns></returns>
        public static Customer[] FindAllTodayBirthDays(string date)
        {
            // The argument is used as a LIKE pattern exactly as given, so the caller must supply
            // the wildcards and the date text in the form the BirthDate column holds.
            SimpleQuery query =
                new SimpleQuery(typeof(Customer),
                    "FROM Customer WHERE BirthDate Like ?", date);
            return (Customer[])ExecuteQuery(query);
        }
        /// <summary>
        /// Zmienia kategorie wszystkich klientów o grupie oldCategory na grupe NewCategory
        /// </summary>
        /// <param name="oldCategory">Stara kategoria</param>
        /// <param name="newCategory">Nowa kategoria</param>
        public static void ChangeCategories(int oldCategory, int newCategory)
        {
            // Loads every customer in the old category and updates them one at a time.
            Customer[] customers =
                 (Customer[])ActiveRecordBase.FindAll(typeof(Customer),
                                            Expression.Eq("CategoryId",oldCategory));
            foreach (Customer cust in customers)
            {
                // Each Update clears the caches and reloads all customers through FindAllAndBlank,
                // so moving 50 customers causes 50 full table reads.
                cust.CategoryId = newCategory; cust.Update();
            }
        }

        /// <summary>
        /// Znajduje wszystkie imieniny dzisiaj
        /// </summary>
        /// <returns></returns>
        public static Customer[] FindAllTodayNamesDay(string date)
        {
            SimpleQuery query =
                new SimpleQuery(typeof(Customer),
                    "FROM Customer where NamesDay Like ? ", date);
            return (Customer[])ExecuteQuery(query);
        }
        /// <summary>
        /// Returns customers with at least one of BirthDate or NamesDay set; the criterion is the
        /// same as in the parameterless FindAllBirthDaysAndNamesDays.
        /// </summary>
        public static Customer[] FindAllEvents()
        {
            ICriterion crit
               = Expression.Or(
                   Expression.IsNotNull("BirthDate"),
                   Expression.IsNotNull("NamesDay"));
            return (Customer[])ActiveRecordBase.FindAll(typeof(Customer),
                                                       crit);
        }
        /// <summary>
        /// Znajduje wszystkich klientów
        /// </summary>
        /// <returns>Klienci</returns>
        public static Customer[] FindAll(bool sortedByLastName)
        {
            // The sorted and unsorted lists use the cache keys "clistsorted" and "FindAll"; each
            // is loaded once and then served from memory until ClearCache empties the dictionary.
            if (sortedByLastName)
            {
                // The key is first added with a null value, so the null check below decides
                // whether to load, both on the first call and after an entry is set back to null.
                if (!cache.ContainsKey("clistsorted"))
                {
                    cache.Add("clistsorted", null);
                }
                if (cache["clistsorted"] == null)
                {
                    // ArrayList.Sort with CustomerLastNameComparer orders by LastName using the
                    // current culture's string comparison.
                    Customer[] cust = (Customer[])ActiveRecordBase.FindAll(typeof(Customer));
                    ArrayList a = new ArrayList(cust);
                    a.Sort(new CustomerLastNameComparer());
                    cust = (Customer[])a.ToArray(typeof(Customer));
                    cache["clistsorted"] = cust;
                }
                // The cached array itself is returned, so a caller that changes elements or slots
                // changes what later callers receive.
                return cache["clistsorted"];
            }
            else
            {
                if (!cache.ContainsKey("FindAll"))
                {
                    cache.Add("FindAll", null);
                }
                if (cache["FindAll"] == null)
                {
                    cache["FindAll"] = (Customer[])ActiveRecordBase.FindAll(typeof(Customer));
                }
                return cache["FindAll"];
            }
        }

        /// <summary>
        /// Shared by all instances and threads; keys are "clistsorted", "FindAll" and
        /// "FindAllAndBlank", and ClearCache empties it after each write.
        /// </summary>
        static public Dictionary<string, Customer[]> cache = new Dictionary<string, Customer[]>();
        /// <summary>
        /// Znajduje wszystkich klientów
        /// </summary>
        /// <returns>Klienci</returns>
        public static Customer[] FindAllAndBlank()
        {
            // Gives a list with an empty choice at the front for selection controls.
            if (!cache.ContainsKey("FindAllAndBlank"))
            {
                cache.Add("FindAllAndBlank", null);
            }
            if (cache["FindAllAndBlank"] == null)
            {
                // The placeholder is never saved: its Id stays -1 and only FirstName is set, so
                // the list shows "<brak>" for a person entry.
                Customer cust_null = new Customer();
                cust_null.FirstName = "<brak>";
                Customer[] cust = (Customer[])ActiveRecordBase.FindAll(typeof(Customer));
                ArrayList a = new ArrayList(cust);
                a.Sort(new CustomerLastNameComparer());
                cust = (Customer[])a.ToArray(typeof(Customer));
                // One extra slot at index 0; with three stored customers the array has four
                // entries, the placeholder at 0 and the customers, sorted by last name, at 1 to 3.
                Customer[] allAndBlank = new Customer[cust.Length+1];
                cust.CopyTo(allAndBlank, 1);
                allAndBlank[0] = cust_null;
                cache["FindAllAndBlank"] = allAndBlank;
            }
            return cache["FindAllAndBlank"];
        }
        /// <summary>
        /// Znajduje wszystkich klientów z mailem nie bedacych pusci
        /// </summary>
        /// <returns>Klienci z mailem nie bedacych pusci</returns>
        public static Customer[] FindAllWithEmails()
        {
            // Leaves out both NULL and empty emails; an address of spaces only still matches.
            ICriterion crit
                = Expression.And(
                    Expression.IsNotNull("Email"),
                    Expression.Not(Expression.Eq("Email", "")));
            return (Customer[])ActiveRecordBase.FindAll(typeof(Customer),crit);
        }
        /// <summary>
        /// Non-generic comparer for ArrayList.Sort; it casts both arguments to Customer, so the
        /// list must contain only customers.
        /// </summary>
        class CustomerLastNameComparer : IComparer
        {
            int IComparer.Compare(object x, object y)
            {
                Customer cx = (Customer)x;
                Customer cy = (Customer)y;
                // String.CompareTo is culture-sensitive, so the order follows the current
                // culture's rules for letters.
                return cx.LastName.CompareTo(cy.LastName);
            }
        }
        /// <summary>
        /// Returns the same cached sorted array as FindAll(true).
        /// </summary>
        public static Customer[] FindAllWithLastName()
        {
            return FindAll(true);
        }
        /// <summary>
        /// Any exception thrown by the primary-key lookup is turned into null, so callers test for
        /// null rather than catch.
        /// </summary>
        public static Customer Find(int id)
        {
            try
            {
                return (Customer)ActiveRecordBase.FindByPrimaryKey(typeof(Customer), id);
            }
            catch (Exception)
            {
                return null;
            }

        }
        /// <summary>
        /// Returns the first match or null; the Email column is marked unique, so more than one
        /// match is not expected.
        /// </summary>
        public static Customer FindByEmail(string email)
        {
            Customer[] cust =
                (Customer[])ActiveRecordBase.FindAll(typeof(Customer),
                Expression.Eq("Email", email));
            if (cust.Length >= 1)
                return cust[0];
            else
                return null;
        }

        /// <summary>
        /// Returns the first customer whose Pesel equals the argument exactly.
        /// </summary>
        public static Customer FindByPesel(string pesel) {
            return (Customer)ActiveRecordBase.FindFirst(typeof(Customer), Expression.Eq("Pesel", pesel));
        }

        /// <summary>
        /// Znajduje wszystkich klientów o danym LastName i FirstName
        /// Szuka podobnych stringów
        /// </summary>
        /// <param name="lastname">Nazwisko klienta</param>
        /// <param name="firstname">Imie klienta</param>
        /// <returns>klienci</returns>
        public static Customer[] FindAllByParams(string lastname, string firstname)
        {
            // Matches when either name matches, not both; the arguments are used as
            // case-insensitive LIKE patterns, so the caller adds any "%" wildcards.
            return (Customer[])ActiveRecordBase.FindAll(typeof(Customer),
                Expression.Or(
                    Expression.InsensitiveLike("FirstName", firstname),
                    Expression.InsensitiveLike("LastName", lastname)));
        }

        /// <summary>
        /// Znajduje wszystkich klientów o danym LastName i FirstName
        /// </summary>
        /// <param name="lastname">Nazwisko klienta</param>
        /// <param name="firstname">Imie klienta</param>
        /// <returns>klienci</returns>
        public static Customer[] FindAllByNameSurname(string lastname, string firstname)
        {
            // Both names must match the LIKE patterns, so a caller wanting partial matches passes
            // patterns such as "Ab%".
            try
            {
                SimpleQuery query =
                    new SimpleQuery(typeof(Customer),
                        "FROM Customer where FirstName Like ? AND LastName Like ? ",
                        firstname, lastname);
                return (Customer[])ExecuteQuery(query);
            }
            catch(Exception)
            {
                // Any query error returns null, while a query with no matches returns an empty
                // array, so callers have to handle both.
                return null;
            }
        }

        /// <summary>
        /// Same criterion as FindAllEvents, with no date range applied.
        /// </summary>
        public static Customer[] FindAllBirthDaysAndNamesDays()
        {
            return (Customer[])ActiveRecordBase.FindAll(typeof(Customer),
                Expression.Or(
                    Expression.IsNotNull("BirthDate"),
                    Expression.IsNotNull("NamesDay")));
        }

        // Zwróci mi wszyskie urodziny i imienin wystapiajace w przedziale czasowym
        public static Customer[] FindAllBirthDaysAndNamesDays(DateTime from, DateTime to)
        {
            // The range bounds are passed as yyyy-MM-dd text and compared with strftime output as
            // text.
            string strfrom = from.ToString("yyyy-MM-dd");
            string strto = to.ToString("yyyy-MM-dd");
            // When the range crosses a year boundary, each stored day and month is placed into
            // both the start year and the end year. With from in late December of year Y and to in
            // early January of Y+1, a date stored as December 30 becomes "Y-12-30", which falls in
            // the range through the from.Year clauses, and January 2 becomes "(Y+1)-01-02", which
            // falls in it through the to.Year clauses.
            if (from.Year != to.Year)
            {
                SimpleQuery query =
                    new SimpleQuery(typeof(Customer),
                        "FROM Customer where  " +
                        "(strftime('" + from.Year + "-%m-%d', BirthDate) between ? and ? ) " +
                        "or (strftime('" + to.Year + "-%m-%d', BirthDate) between ? and ? ) " +
                        "or (strftime('" + from.Year + "-%m-%d', namesday) between ? and ? ) " +
                        "or (strftime('" + to.Year + "-%m-%d', namesday) between ? and ? )",
                        strfrom, strto, strfrom, strto, strfrom, strto, strfrom, strto);
                return (Customer[])ExecuteQuery(query);
            }
            else
            {
                // Within one year only from.Year is needed; the year of birth is dropped by
                // strftime, so the comparison uses only month and day.
                SimpleQuery query =
                    new SimpleQuery(typeof(Customer),
                        "FROM Customer where  " +
                        "(strftime('" + from.Year + "-%m-%d', BirthDate) between ? and ? ) " +
                        "or (strftime('" + from.Year + "-%m-%d', namesday) between ? and ? )",
                        strfrom, strto, strfrom, strto);
                return (Customer[])ExecuteQuery(query);
            }
        }

        /// <summary>
        /// Znajduje wszystkich klientów o danym LastName i FirstName oraz Peselam
        /// </summary>
        /// <param name="lastname">Nazwisko klienta</param>
        /// <param name="firstname">Imie klienta</param>
        /// <param name="pesel">pesel</param>
        /// <returns>klienci</returns>
        public static Customer[] FindAllByNameSurnamePesel(string lastname, string firstname, string pesel)
        {
            // Names are matched with LIKE and the Pesel with "=", so the Pesel must be given in
            // full; any query error returns null.
            try
            {
            SimpleQuery query =
                new SimpleQuery(typeof(Customer),
                    "FROM Customer where FirstName Like ? AND LastName Like ? And Pesel=?",
                    firstname, lastname,pesel);
            return (Customer[])ExecuteQuery(query);
                }
                
            catch
            {
                return null;
        }
        }
        /// <summary>
        /// Znajduje klienta o danym imieniu i nazwisku
        /// </summary>
        /// <param name="firstname">imie</param>
        /// <param name="lastname">nazwisko</param>
        public static Customer FindOneByNameSurname(string firstname, string lastname)
        {
            // AllEq requires exact equality on both names; FindFirst gives the first matching row.
            IDictionary values = new System.Collections.Hashtable();

            values.Add("FirstName", firstname);
            values.Add("LastName", lastname);
            return (Customer)ActiveRecordBase.FindFirst(typeof(Customer),
                Expression.AllEq(values));
        }
        
        
        
        /// <summary>
        /// Blocks deletion while another relationship names this customer as the second person, or
        /// while this customer is listed as a beneficiary through Uposazeni.
        /// </summary>
        private bool CanBeDeleted(int id)
        {
            // Passes the object itself here, while the Uposazeni check below uses the id
            // parameter.
            Relationship[] rels = Relationship.FindBySecondCustomer(this);
            if (rels.Length > 0)
                return false;

            Uposazeni[] uz = Uposazeni.FindByCustomer(id);
            if (uz.Length > 0)
                return false;

            return true;
        }

        /// <summary>
        /// Does nothing when CanBeDeleted is false, so a blocked delete is silent; the caches are
        /// cleared only after a successful delete.
        /// </summary>
        public override void Delete()
        {
            if (CanBeDeleted(Id))
            {
            base.Delete();
                ClearCache();
        }
        }

        /// <summary>
        /// Each persistence override runs the base operation first and then ClearCache, so cached
        /// lists are rebuilt only after the change has reached the session.
        /// </summary>
        public override void Save()
        {
            base.Save();
            ClearCache();
        }
        public override void Update()
        {
            base.Update();
            ClearCache();
        }
        public override void Create()
        {
            base.Create();
            ClearCache();
        }

        /// <summary>
        /// Empties this class's cache and CustomerList.cache, then reloads "FindAllAndBlank" at
        /// once, so every write costs one full read of the Customer table.
        /// </summary>
        private void ClearCache()
        {
            cache.Clear();
            CustomerList.cache.Clear();
            FindAllAndBlank();
        }
        /// <summary>
        /// Returns the customer with this Pesel or null.
        /// </summary>
        public static Customer CheckIfCustomerExsists(string pesel) {
            Customer cust;
            // A blank or whitespace-only Pesel returns null without querying; a null Pesel throws
            // at Trim.
            if (pesel.Trim().Length == 0) { return null; }
            cust = (Customer)ActiveRecordBase.FindFirst(typeof(Customer),
                     Expression.Eq("Pesel", pesel));
            if (cust == null) { return null; }
            return cust;
        }
        public bool ReloadDepenciesOnChange;
        public void ReloadDepencies()
        {
            // Fills the private _policies list; the Policies property runs its own query and does
            // not read it.
            this._policies = Policy.FindByCustomer(this.Id);
        }
        /// <summary>
        /// Deletes every record that refers to this customer's Id across twelve dependent types,
        /// addresses first and Uposazeni last.
        /// </summary>
        public void DeleteDepencies()
        {
            Address.DeleteByCustomer(this.Id);
            Policy.DeleteByCustomer(this.Id);
            Insurance.DeleteByCustomer(this.Id);
            InsuranceOther.DeleteByCustomer(this.Id);
            Telephone.DeleteByCustomer(this.Id);
            InvestmentFund.DeleteByCustomer(this.Id);
            Credit.DeleteByCustomer(this.Id);
            OfeCompany.DeleteByCustomer(this.Id);
            Calendar.DeleteByCustomer(this.Id);
            Files.DeleteByCustomer(this.Id);
            Relationship.DeleteByCustomer(this.Id);
            Uposazeni.DeleteByCustomer(this.Id);
        }
        /// <summary>
        /// ActiveRecord calls this hook before it removes the row, so dependent records are removed
        /// on every delete path that reaches it.
        /// </summary>
        protected override void BeforeDelete(System.Collections.IDictionary adapter)
        {
            base.BeforeDelete(adapter);
            DeleteDepencies();
        }



        /// <summary>
        /// Public field, not a mapped property: the beneficiary percentage for ListValueUposazeni,
        /// set by code that builds beneficiary lists. GetXml reads properties only, so it never
        /// exports this value.
        /// </summary>
        public float uposazonyPercent = 0.0f;

        public string GetXml()
        {
            return GetXml(0);
        }
        /// <summary>
        /// Builds one line per public property, indented by tabsNumber tabs, as &lt;lowercased
        /// name&gt;escaped value&lt;/lowercased name&gt;; e.g. with tabsNumber 2 and Note "abc" the
        /// line is "\t\t&lt;note&gt;abc&lt;/note&gt;\r\n".
        /// </summary>
        public string GetXml(int tabsNumber)

        {
        // Category is loaded first so that the Category property has a value when it is exported;
        // this also means GetXml changes the object.
        Category=Categories.Find(CategoryId).Name;
        string xml = "";
        string tabs = "";
        for(int i =0; i<tabsNumber;i++)
        tabs += "\t";
        // Reading each property runs its getter, so Telephones, Policies, Addresses and
        // TelephoneMainValue each query the database during export.
        foreach (PropertyInfo pi in this.GetType().GetProperties())
        {
            Object value = pi.GetValue(this, null);
            // Null values are left out. Values whose text starts with "WeldeLio.Data." are
            // skipped, which is the default ToString of the arrays returned by Telephones,
            // Policies and Addresses. CompanyName is never null and always yields an element.
            if (value != null && !pi.Name.Equals("ListValueWithEmail") && !value.ToString().StartsWith("WeldeLio.Data."))
                xml = xml + tabs+"<" + pi.Name.ToLower() + ">" + System.Security.SecurityElement.Escape(value.ToString()) + "</" +
                                  pi.Name.ToLower() + ">\r\n";
        }
               return xml;
    }

        /// <summary>
        /// Adds a customer id to the list once; ids of zero or less are ignored. Example: with the
        /// list {5}, adding 5 or 0 leaves it as {5}, and adding 7 makes it {5, 7}.
        /// </summary>
        private static void AddToList(ref ArrayList list, int customer)
    {
            bool check = false;
            foreach (int el in list)
            {
                if (customer == el)
                {
                    check = true;
                }
            }
            // Rejecting ids of zero or less keeps unset references and the -1 id of unsaved
            // customers out of the users section.
            if (check == false && customer>0)
        {
                list.Add(customer);
        }
    }

        /// <summary>
        /// Streams an XML export of the given customers to sw, together with their related records
        /// and copies of their attachment files. It collects the ids of every customer referenced
        /// on the way and ends with a users section describing them. Every element of usersList is
        /// cast to Customer.
        /// </summary>
        public static string FindSelToXml(ArrayList usersList,string startupPath, StreamWriter sw, string version) {
            ArrayList peselList = new ArrayList();

            // The root element and the version text are written before any customer, and the
            // version is written exactly as passed.
            sw.Write("<customerlist>\r\n");
            sw.Write("<version>\r\n"+version+"\r\n</version>\r\n");
            // Each customer is built in its own StringBuilder and written to the stream once it is
            // complete, so only one customer's XML is held in memory at a time.
            foreach (Customer cust in usersList) {
                
            StringBuilder xml = new StringBuilder("");

            xml.Append("\t<customer>\r\n");
                xml.Append(cust.GetXml(2));
                // peselList holds customer ids, not Pesel numbers; the users section at the end is
                // built from them.
                AddToList(ref peselList, cust.Id);

            Categories cat = Categories.Find(cust.CategoryId);
            if (cat != null)
                xml.Append(
                    string.Format("\t<categories>\r\n\t<category>\r\n{0}\t</category>\r\n\t</categories>\r\n",
                                  cat.GetXml(2)));
            xml.Append("\t<addresses>\r\n");
            Address[] adr = Address.FindByCustomer(cust.Id);
            foreach (Address ad in adr) {
                xml.Append(string.Format("\t<address>\r\n{0}\t</address>\r\n", ad.GetXml(2)));
            }
            xml.Append("\t</addresses>\r\n\t<telephones>\r\n");
            Telephone[] telephones = Telephone.FindByCustomer(cust.Id);
            foreach (Telephone tel in telephones) {
                xml.Append(string.Format("\t<telephone>\r\n{0}\t</telephone>\r\n", tel.GetXml(2)));
            }
            xml.Append("\t</telephones>\r\n");


            xml.Append("\t<calendar>\r\n");
            Calendar[] calendar = Calendar.FindByCustomer(cust.Id);
            foreach (Calendar ce in calendar)
            {
                xml.Append("\t<event>\r\n");
                xml.Append(ce.GetXml(2));
                xml.Append("\t</event>\r\n");
            }
            xml.Append("\t</calendar>\r\n");

            xml.Append("\t<credits>\r\n");
            Credit[] credits = Credit.FindByCustomer(cust.Id);
            foreach (Credit cr in credits)
            {
                xml.Append("\t<credit>\r\n");
                xml.Append(cr.GetXml(2));
                xml.Append("\t</credit>\r\n");
            }
            xml.Append("\t</credits>\r\n");


            xml.Append("\t<files>\r\n");
            Files[] files = Files.FindByCustomer(cust.Id);
            Directory.CreateDirectory(startupPath + @"\export");
            foreach (Files f in files)
            {
                xml.Append("\t<file>\r\n");
                xml.Append(f.GetXml(2));
                Directory.CreateDirectory(startupPath + @"\export\" + f.CustomerId);
                File.Copy(startupPath + @"\attachments\" + f.CustomerId + @"\" + f.Filename, startupPath + @"\export\" + f.CustomerId + @"\" + f.Filename,true);
                xml.Append("\t</file>\r\n");
            }
            xml.Append("\t</files>\r\n");

            xml.Append("\t<policies>\r\n");
            Policy[] policies = Policy.FindByCustomer(cust.Id);
            foreach (Policy pol in policies)
            {
                xml.Append("\t<policy>\r\n");
               
                xml.Append(pol.GetXml(2));
                    // Insured persons, beneficiaries and both sides of each relationship are added
                    // so their basic data appears in the users section even when they are not
                    // exported as customers.
                    AddToList(ref peselList, pol.InsuredId);
                Uposazeni[] uz = Uposazeni.FindByPolicyNumber(pol.PolicyNumber);



                foreach (Uposazeni u in uz)
                {
                        AddToList(ref peselList, u.CustomerId);
                       
                }

                PolicyYears[] years = PolicyYears.FindByPolicyNumber(pol.PolicyNumber);


                    Company company = Company.Find(pol.CompanyId);
                    xml.Append(company);
                Contract[] contracts = Contract.FindByPolicy(pol.PolicyNumber);
                xml.Append("\t\t<contracts>\r\n");
                foreach (Contract con in contracts)
                {
                    xml.Append("\t\t<contract>\r\n");
                    xml.Append(con.GetXml(3));
                    
                    ContractDictionary dict = ContractDictionary.Find(con.ContractDictionaryId);

                    if (dict != null)
                    {
                        xml.Append(dict.GetXml(3));
                    }
                    
                    xml.Append("\t\t</contract>\r\n");
                }
                xml.Append("\t\t</contracts>\r\n");

                xml.Append("\t\t<uposazeni>\r\n");
                    foreach (Uposazeni u in uz)
                    {
                        xml.Append("\t\t<uposazony>");
                        AddToList(ref peselList, u.CustomerId);
                        // Each beneficiary is written as plain text "customerId|percent" inside
                        // <uposazony>, not as nested elements.
                        xml.Append(u.CustomerId + "|" + u.Percent);
                        xml.Append("\t\t</uposazony>\r\n");
                    }
                xml.Append("\t\t</uposazeni>\r\n");

                xml.Append("\t\t<funds>\r\n");
                PolicyFunds[] funds = PolicyFunds.FindByPolicyNumber(pol.PolicyNumber);
                foreach (PolicyFunds fund in funds)
                {
                    // Fund names are escaped for XML; the percentage is written with its default
                    // ToString.
                    xml.Append(string.Format("\t\t<fund><fundName>{0}</fundName><fundPercent>{1}</fundPercent>\t\t</fund>\r\n",System.Security.SecurityElement.Escape(fund.Fund.Name),fund.Percent));
                }
                xml.Append("\t\t</funds>\r\n");


                xml.Append("\t\t<policyyear>\r\n");
                foreach (PolicyYears py in years)
                {

                    xml.Append("\t\t<policyyears>\r\n");
                    xml.Append(py.GetXml(3));
                    xml.Append("\t\t</policyyears>\r\n");
                }
                xml.Append("\t\t</policyyear>\r\n");
                


                

                xml.Append("\t</policy>\r\n");
            }
            xml.Append("\t</policies>\r\n");

            
            xml.Append("\t<insurancies>\r\n");
            Insurance[] inss = Insurance.FindByCustomer(cust.Id);
            foreach (Insurance ins in inss)
            {
                xml.Append("\t<insurance>\r\n");
                xml.Append(ins.GetXml(2));
                xml.Append("\t</insurance>\r\n");
            }
            xml.Append("\t</insurancies>\r\n");


            xml.Append("\t<insuranceothers>\r\n");
            InsuranceOther[] insos = InsuranceOther.FindByCustomer(cust.Id);
            foreach (InsuranceOther ins in insos)
            {
                xml.Append("\t<insuranceother>\r\n");
                xml.Append(ins.GetXml(2));
                xml.Append("\t</insuranceother>\r\n");
            }
            xml.Append("\t</insuranceothers>\r\n");

            xml.Append("\t<investmentfunds>\r\n");
            InvestmentFund[] infs = InvestmentFund.FindByCustomer(cust.Id);
            foreach (InvestmentFund inf in infs)
            {
                xml.Append("\t<investmentfund>\r\n");
                xml.Append(inf.GetXml(2));
                xml.Append("\t</investmentfund>\r\n");
            }
            xml.Append("\t</investmentfunds>\r\n");

            xml.Append("\t<relationships>\r\n");
            Relationship[] relations = Relationship.FindByCustomer(cust.Id);
            foreach (Relationship rel in relations)
            {
                xml.Append("\t<relation>\r\n");
                xml.Append(rel.GetXml(2));
                    AddToList(ref peselList, rel.FirstPerson);
                    AddToList(ref peselList, rel.SecondPerson);
                xml.Append("\t</relation>\r\n");
            }
            xml.Append("\t</relationships>\r\n");


            xml.Append("\t<ofecompanies>\r\n");
            // A customer has at most one OFE company here; the wrapper element is written even
            // when it is empty.
            OfeCompany ofe = OfeCompany.FindByCustomer(cust.Id);
            if (ofe != null)
            {
                xml.Append("\t<ofecompany>\r\n");
                xml.Append(ofe.GetXml(2));
                xml.Append("\t</ofecompany>\r\n");
            }
            xml.Append("\t</ofecompanies>\r\n");

                xml.Append("\t</customer>\r\n");
                sw.Write(xml);
            }
                // Written after all customers, once every referenced id has been collected.
                StringBuilder usersXml = new StringBuilder("\t<users>\r\n");
                foreach (int pesel in peselList) {
                    // Ids that no longer match a row make Find return null and are left out
                    // without error.
                    Customer user = Find(pesel);
                    if (user != null)
                    {
                        usersXml.Append(
                            string.Format("\t<user>\r\n\t<id>{0:D}</id>\r\n\t<firstname>{1}</firstname>\r\n\t<lastname>{2}</lastname>\r\n\t<pesel>{3}</pesel>\r\n\t</user>\r\n",
                                          user.Id, System.Security.SecurityElement.Escape(user.FirstName), System.Security.SecurityElement.Escape(user.LastName), System.Security.SecurityElement.Escape(user.Pesel)));
            }
                }
                usersXml.Append("\t</users>\r\n");
                sw.Write(usersXml);
                sw.Write("</customerlist>");
                // The XML goes only to sw; the returned string is always empty.
                return "";
        }
        
        /// <summary>
        /// Znajduje xmla wszystkich klientów
        /// </summary>
        /// <returns>Xml</returns>
        public static string FindSelectedToXml(List<Customer> selectedCustomers)
        {

            // Uses the cached list sorted by last name and builds the whole document in one
            // string, with addresses and phones written by their own GetXml at indent 4 and no
            // per-item wrapper elements.
            Customer[] customers = Customer.FindAll(true);
            string xml = "<customerlist>\r\n";
            for (int i = 0; i < customers.Length; i++)
            {
                xml += "\t<customer>\r\n";
                xml += customers[i].GetXml(2);
                xml += "\t<addresses>\r\n";
                Address[] adr = Address.FindByCustomer(customers[i].Id);
                foreach (Address ad in adr)
                {
                    xml += ad.GetXml(4);
                }
                xml += "\t</addresses>\r\n";
                xml += "\t<telephones>\r\n";
                Telephone[] telephones = Telephone.FindByCustomer(customers[i].Id);
                foreach (Telephone tel in telephones)
                {
                    xml += tel.GetXml(4);
                }

                xml += "\t</telephones>\r\n";
                xml += "\t</customer>\r\n";
            }
            xml += "</customerlist>";
            return xml;

        }

        /// <summary>
        /// Returns the Pesel, which can be null for an object that has not been filled.
        /// </summary>
        public override string ToString()
        {
            return _pesel;
        }
    }
}
