/*
 * Maps a set of lookup and small record tables to Castle ActiveRecord entities: pay types,
 * occupations, insurance companies, companies, OFE entries, mail recipients, policy fund splits,
 * insurance types, contract dictionary entries and key/value settings. Each class binds its fields
 * to columns through attributes and wraps ActiveRecordBase calls in static finders; most Find(int)
 * methods swallow any exception and return null. Several Delete overrides first look for rows that
 * still reference the record and, if any exist, call Data.DeleteMessage and return without
 * deleting. Settings keep a process-wide cache in front of the table, Occupation empties its
 * static cache after every write, and a few classes render their values as XML element fragments.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;
using NHibernate.Expression;

namespace WeldeLio
{
    namespace Data
    {
        /// <summary>
        /// Entity for the PayType table, with a natively generated integer key and a required name
        /// of up to 50 characters.
        /// </summary>
        [ActiveRecord("PayType")]
        public class PayType : ActiveRecordBase
        {
            private int _paytypeid;
            private string _paytypename;
            [PrimaryKey(PrimaryKeyType.Native, "PayTypeId")]
            public int Id
            {
                get { return _paytypeid; }
                set { _paytypeid = value; }
            }
            [Property("PayTypeName", NotNull = true, Length = 50)]
            public string Name
            {
                get { return _paytypename; }
                set { _paytypename = value; }
            }
            #region Static Methods
            /// <summary>
            /// Deletes every PayType row through ActiveRecord, with no check for rows that still
            /// refer to them.
            /// </summary>
            public static void DeleteAll()
            {
                ActiveRecordBase.DeleteAll(typeof(PayType));
            }
            public static PayType[] FindAll()
            {
                return (PayType[])ActiveRecordBase.FindAll(typeof(PayType));
            }
            /// <summary>
            /// Any exception raised by the primary-key lookup is swallowed and turned into null, so
            /// callers test for null instead of catching.
            /// </summary>
            public static PayType Find(int id)
            {
                try
                {
                    return (PayType)ActiveRecordBase.FindByPrimaryKey(typeof(PayType), id);
                }
                catch (Exception)
                {
                }
                return null;
            }
            #endregion
            /// <summary>
            /// Gives the bare name, so any code that shows the object as text shows the name; it is
            /// null when no name has been set.
            /// </summary>
            public override string ToString()
            {
                return _paytypename;
            }
            /// <summary>
            /// Reads the record's Id (the state handed to the hook holds the mapped properties)
            /// before continuing with the base handling.
            /// </summary>
            protected override void BeforeDelete(System.Collections.IDictionary adapter)
            {
                int id = Id;
                base.BeforeDelete(adapter);
            }
        }

        /// <summary>
        /// Entity for the Occupation table; the name is optional (no NotNull) and limited to 100
        /// characters.
        /// </summary>
        [ActiveRecord("Occupation")]
        public class Occupation : ActiveRecordBase
        {
            /// <summary>
            /// Shared static cache keyed by string. Within this class it is only ever cleared,
            /// after each Create, Save, Update and Delete, so no array stored in it outlives a
            /// change made through these overrides.
            /// </summary>
            public static Dictionary<string, Occupation[]> cache = new Dictionary<string, Occupation[]>();
            private int _occupationid;
            private string _occupationname;
            [PrimaryKey(PrimaryKeyType.Native, "OccupationId")]
            public int Id
            {
                get { return _occupationid; }
                set { _occupationid = value; }
            }
            [Property("OccupationName", Length = 100)]
            public string Name
            {
                get { return _occupationname; }
                set { _occupationname = value; }
            }
            #region Static Methods
            public static void DeleteAll()
            {
                ActiveRecordBase.DeleteAll(typeof(Occupation));
            }
            public static Occupation[] FindAll()
            {
                Occupation[] result = (Occupation[])ActiveRecordBase.FindAll(typeof(Occupation));
                return result;
            }
            public static Occupation Find(int id)
            {
                try
                {
                    return (Occupation)ActiveRecordBase.FindByPrimaryKey(typeof(Occupation), id);
                }
                catch (Exception)
                {
                }

                return null;
            }
            #endregion
            /// <summary>
            /// The base delete runs first and the cache is cleared only after it returns, so a
            /// failing delete leaves the cache as it was.
            /// </summary>
            public override void Delete()
            {
                base.Delete();
                ClearCache();
            }
            /// <summary>
            /// Same order as Delete: persist first, then clear the cache.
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
            /// Clears every key in the shared cache, not just the entries that hold this record.
            /// </summary>
            private void ClearCache()
            {
                cache.Clear();
            }
        }
        /// <summary>
        /// Entity for the InsuranceCompany table; the name is required, unique and at most 200
        /// characters, and the description is required and unique with no length given.
        /// </summary>
        [ActiveRecord("InsuranceCompany")]
        public class InsuranceCompany : ActiveRecordBase
        {
            private int _insurancecompanyid;
            private string _insurancecompanyname;
            private string _insurancecompanydesc;
            [PrimaryKey(PrimaryKeyType.Native, "InsuranceCompanyId")]
            public int Id
            {
                get { return _insurancecompanyid; }
                set { _insurancecompanyid = value; }
            }
            [Property("InsuranceCompanyName", NotNull = true, Unique=true, Length = 200)]
            public string InsuranceCompanyName
            {
                get { return _insurancecompanyname; }
                set { _insurancecompanyname = value; }
            }
            [Property("InsuranceCompanyDesc", NotNull = true, Unique = true)]
            public string InsuranceCompanyDesc
            {
                get { return _insurancecompanydesc; }
                set { _insurancecompanydesc = value; }
            }
            /// <summary>
            /// Unmapped read-only property (no Property attribute), so it is never written to the
            /// database; it returns the company name for display.
            /// </summary>
            public string ListView
            {
                get { return InsuranceCompanyName; }
            }
            #region Static Methods
            public static void DeleteAll()
            {
                ActiveRecordBase.DeleteAll(typeof(InsuranceCompany));
            }
            public static InsuranceCompany[] FindAll()
            {
                return (InsuranceCompany[])ActiveRecordBase.FindAll(typeof(InsuranceCompany));
            }
            public static InsuranceCompany Find(int id)
            {
                try
                {
                    return (InsuranceCompany)ActiveRecordBase.FindByPrimaryKey(typeof(InsuranceCompany), id);
                }
                catch (Exception)
                {
                }

                return null;
            }
            #endregion
            /// <summary>
            /// Refuses to delete a company still used by driving insurance: it counts the
            /// DrivingInsurance rows for this Id, and if there are any (for example 2) it calls
            /// Data.DeleteMessage and returns, leaving the row in place. No exception is thrown, so
            /// the caller cannot tell from the call alone whether the row was removed.
            /// </summary>
            public override void Delete()
            {
                int count = 0;
                count += DrivingInsurance.FindByInsuranceCompanyId(Id).Length;
                if (count > 0)
                {
                    Data.DeleteMessage();
                    return;
                }
                base.Delete();
            }
        }
        /// <summary>
        /// Entity for the Company table; the name, NIP and Regon are each required and unique.
        /// </summary>
        [ActiveRecord("Company")]
        public class Company : ActiveRecordBase
        {
            private int _companyid;
            private string _companyname;
            private string _nip;
            private string _regon;
            [PrimaryKey(PrimaryKeyType.Native, "CompanyId")]
            public int Id
            {
                get { return _companyid; }
                set { _companyid = value; }
            }
            [Property("CompanyName", NotNull = true,  Unique = true, Length = 100)]
            public string Name
            {
                get { return _companyname; }
                set { _companyname = value; }
            }
            [Property("NIP", NotNull = true, Unique = true)]
            public string NIP
            {
                get { return _nip; }
                set { _nip = value; }
            }
            [Property("Regon", NotNull = true, Unique = true)]
            public string Regon
            {
                get { return _regon; }
                set { _regon = value; }
            }
            public string ListView
            {
                get { return Name; }
            }
            #region Static Methods
            public static void DeleteAll()
            {
                ActiveRecordBase.DeleteAll(typeof(Company));
            }
            public static Company[] FindAll()
            {
                return (Company[])ActiveRecordBase.FindAll(typeof(Company));
            }
            public static Company Find(int id)
            {
                try
                {
                    return (Company)ActiveRecordBase.FindByPrimaryKey(typeof(Company), id);
                }
                catch (Exception)
                {
                }

                return null;
            }
            #endregion
            /// <summary>
            /// Builds XML child elements for the four fields, with no enclosing element: it starts
            /// with a newline, indents each line with three tabs and ends each line with CRLF. The
            /// text fields pass through SecurityElement.Escape, so a name "A&amp;B" is written as
            /// &lt;companyname&gt;A&amp;amp;B&lt;/companyname&gt;; a null field yields an empty
            /// element because Escape returns null and concatenation treats null as empty.
            /// </summary>
            public override string ToString()
            {
                return "\n\t\t\t<companyid>" + _companyid + "</companyid>\r\n" +
                    "\t\t\t<companyname>" + System.Security.SecurityElement.Escape(_companyname) + "</companyname>\r\n" +
                    "\t\t\t<nip>" + System.Security.SecurityElement.Escape(_nip) + "</nip>\r\n" +
                    "\t\t\t<regon>" + System.Security.SecurityElement.Escape(_regon) + "</regon>\r\n";
            }
        }
        /// <summary>
        /// Entity for the OfeCompany table: one entry per customer with a unique name of up to 70
        /// characters, a start date, the customer id, a declaration number, an optional
        /// description, a New flag, an optional RewritenFrom of up to 70 characters and the
        /// RFirstName, RLastName and RIdent fields.
        /// </summary>
        [ActiveRecord("OfeCompany")]
        public class OfeCompany : ActiveRecordBase
        {
            private int _ofeid;
            private string _ofename;
            private DateTime _startdate;
            private int _customerid;
            private string _declaration_number;
            private string _description;
            private bool _new;
            private string _rewritenfrom;
            private string _RFirstName;
            private string _RLastName;
            private string _RIdent;
            [PrimaryKey(PrimaryKeyType.Native, "OfeId")]
            public int Id
            {
                get { return _ofeid; }
                set { _ofeid = value; }
            }
            [Property("OfeName", NotNull = true, Unique = true, Length = 70)]
            public string Name
            {
                get { return _ofename; }
                set { _ofename = value; }
            }
            [Property("StartDate", NotNull = true)]
            public DateTime StartDate
            {
                get { return _startdate; }
                set { _startdate = value; }
            }
            [Property("CustomerId", NotNull = true)]
            public int CustomerId
            {
                get { return _customerid; }
                set { _customerid = value; }
            }
            [Property("DeclarationNumber", NotNull = true, Length = 30)]
            public string DeclarationNumber
            {
                get { return _declaration_number; }
                set { _declaration_number = value; }
            }
            [Property("Description")]
            public string Description
            {
                get { return _description; }
                set { _description = value; }
            }
            [Property("New", NotNull = true)]
            public bool New
            {
                get { return _new; }
                set { _new = value; }
            }
            [Property("RewritenFrom", Length = 70)]
            public string RewritenFrom
            {
                get { return _rewritenfrom; }
                set { _rewritenfrom = value; }
            }
            [Property("RLastName")]
            public string RLastName
            {
                get { return _RLastName; }
                set { _RLastName = value; }
            }
            [Property("RFirstName")]
            public string RFirstName
            {
                get { return _RFirstName; }
                set { _RFirstName = value; }
            }
            [Property("RIdent")]
            public string RIdent
            {
                get { return _RIdent; }
                set { _RIdent = value; }
            }
            /// <summary>
            /// Unmapped navigation property. Each get runs Customer.Find with the stored id, with
            /// nothing cached between calls; set keeps only value.Id, so assigning null throws a
            /// NullReferenceException.
            /// </summary>
            public Customer Customer
            {
                get { return Customer.Find(_customerid); }
                set { _customerid = value.Id; }
             }
            /// <summary>
            /// Display text "Name: date", where the date is StartDate formatted as a short date in
            /// the current culture.
            /// </summary>
            public string ListValue
            {
                get { return String.Format("{0}: {1}", Name, StartDate.ToShortDateString()); }
            }
            #region Static Methods
            /// <summary>
            /// The unqualified DeleteAll(typeof(...)) call binds to the inherited ActiveRecordBase
            /// overload, not to this method, because the argument lists differ; the static finders
            /// below resolve the same way.
            /// </summary>
            public static void DeleteAll()
            {
                DeleteAll(typeof(OfeCompany));
            }
            public static OfeCompany[] FindAll()
            {
                return (OfeCompany[])FindAll(typeof(OfeCompany));
            }
            public static OfeCompany Find(int id)
            {
                try
                {
                    return (OfeCompany)FindByPrimaryKey(typeof(OfeCompany), id);
                }
                catch (Exception)
                {
                }

                return null;
            }
            /// <summary>
            /// Returns the first row whose CustomerId matches, or null when nothing matches or the
            /// query throws. No order is given, so if several rows share the customer, which one
            /// counts as first is not fixed.
            /// </summary>
            public static OfeCompany FindByCustomer(int customerid)
            {
                try
                {
                    return (OfeCompany)FindFirst(typeof(OfeCompany), Expression.Eq("CustomerId", customerid));
                }
                catch (Exception)
                {
                }
                return null;
            }
            /// <summary>
            /// Matches the Name column exactly against the argument. It returns an empty array when
            /// nothing matches and null when the query throws.
            /// </summary>
            public static OfeCompany[] FindByOfeNameId(string ofeNameId)
            {
                try
                {
                    return (OfeCompany[])FindAll(typeof(OfeCompany), Expression.Eq("Name", ofeNameId));
                }
                catch (Exception)
                {
                    return null;
                }
            }
            /// <summary>
            /// Reads customer.Id before delegating, so a null customer throws here, outside the try
            /// block of the int overload.
            /// </summary>
            public static OfeCompany FindByCustomer(Customer customer)
            {
                return FindByCustomer(customer.Id);
            }
            /// <summary>
            /// Returns the rows whose StartDate falls between start and end, sorted by StartDate
            /// ascending (the true argument to Order). SQL BETWEEN includes both ends. Unlike the
            /// finders above, exceptions reach the caller.
            /// </summary>
            public static OfeCompany[] FindBetween(DateTime start, DateTime end)
            {
                return (OfeCompany[])FindAll(typeof(OfeCompany), new Order[] { new Order("StartDate", true) }, Expression.Between("StartDate", start, end));
            }
            /// <summary>
            /// Deletes only the first matching row found by FindByCustomer and does nothing when
            /// there is none.
            /// </summary>
            public static void DeleteByCustomer(int customerid)
            {
                OfeCompany ofe = FindByCustomer(customerid);
                if (ofe != null)
                    ofe.Delete();
            }
            
            public string GetXml()
            {
                return GetXml(0);
            }

            /// <summary>
            /// Concatenates tabsNumber tab characters; zero or a negative count gives an empty
            /// string.
            /// </summary>
            private static string GetTabs(int tabsNumber)
            {
                string tabs = "";
                for (int i = 0; i < tabsNumber; i++)
                {
                    tabs += "\t";
                }
                return tabs;
            }

            /// <summary>
            /// Writes one line per public property found by reflection: the indent, then an element
            /// named after the lowercased property (StartDate becomes &lt;startdate&gt;), the
            /// escaped value and CRLF. Reflection includes unmapped properties such as Customer and
            /// ListValue, so reading Customer runs a database lookup. GetProperties does not
            /// promise any particular order, so the element order is not fixed.
            /// </summary>
            public string GetXml(int tabsNumber)
            {
                string str = "";
                string tabs = GetTabs(tabsNumber);

                foreach (System.Reflection.PropertyInfo prop in this.GetType().GetProperties())
                {  
                    object po_value = prop.GetValue(this, null);
                    // Skips null values and any value whose text starts with "WeldeLio.Data.",
                    // which is what the default ToString returns for an object of a type in this
                    // namespace.
                    if (po_value != null && !(po_value.ToString().StartsWith("WeldeLio.Data.")))
                    {
                        try
                        {
                            // An exception while building the element drops that property alone
                            // and the loop goes on.
                            str += tabs + "<" + prop.Name.ToLower() + ">" + System.Security.SecurityElement.Escape(po_value.ToString()) + "</" + prop.Name.ToLower() + ">\r\n";
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                return str;
            }
            #endregion
        }
        /// <summary>
        /// Entity for the MailRecipient table: one row per recipient of a mail, holding the mail
        /// id, the target id, an optional address and a sent flag.
        /// </summary>
        [ActiveRecord("MailRecipient")]
        public class MailRecipient : ActiveRecordBase
        {
            private int _mailrecipient;
            private int _mailid;
            private int _toid;
            private string _address;
            private bool _status;

            [PrimaryKey(PrimaryKeyType.Native, "MailRecipientId")]
            public int Id
            {
                get { return _mailrecipient; }
                set { _mailrecipient = value; }
            }
            [Property("MailId", NotNull = true)]
            public int MailId
            {
                get { return _mailid; }
                set { _mailid = value; }
            }
            [Property("ToId", NotNull = true)]
            public int ToId
            {
                get { return _toid; }
                set { _toid = value; }
            }
            [Property("Address")]
            public string Address
            {
                get { return _address; }
                set { _address = value; }
            }
            /// <summary>
            /// true: sent
            /// false: not sent
            /// </summary>
            [Property("Status", NotNull = true, Length = 1)]
            public bool Status
            {
                get { return _status; }
                set { _status = value; }
            }

            #region Static Methods
            /// <summary>
            /// Deletes every row whose MailId equals the argument, using an HQL where clause built
            /// from the integer, so 12 gives "MailId=12".
            /// </summary>
            public static void DeleteByMail(int MailId)
            {
                ActiveRecordBase.DeleteAll(typeof(MailRecipient), "MailId=" + MailId.ToString());
            }
            /// <summary>
            /// Uses the FindAllByProperty overload that takes an order column first: it returns
            /// rows whose Address equals the argument, ordered by MailId.
            /// </summary>
            public static MailRecipient[] FindByCustomer(string mail)
            {
                return (MailRecipient[])ActiveRecordBase.FindAllByProperty(typeof(MailRecipient), "MailId", "Address", mail);
            }
            public static MailRecipient[] FindByMail(int mailid)
            {
                return (MailRecipient[])ActiveRecordBase.FindAllByProperty(typeof(MailRecipient), "MailId", mailid);
            }
            /// <summary>
            /// Returns every recipient whose Status is false, that is, not yet sent.
            /// </summary>
            public static MailRecipient[] FindNotSent()
            {
                return (MailRecipient[])ActiveRecordBase.FindAllByProperty(typeof(MailRecipient), "Status", false);
            }
            /// <summary>
            /// Returns an array, but since Id is the primary key it holds at most one row.
            /// </summary>
            public static MailRecipient[] FindById(int id)
            {
                return (MailRecipient[])ActiveRecordBase.FindAllByProperty(typeof(MailRecipient), "Id", id);
            }
            #endregion

            /// <summary>
            /// Sets the four fields in memory only; Id is left unchanged and nothing is written
            /// until Save or Create is called.
            /// </summary>
            public void SetMailRecipient(int mailid, int toid, string address, bool status)
            {
                this._mailid = mailid;
                this._toid = toid;
                this._address = address;
                this._status = status;
            }
        }
        /// <summary>
        /// Entity for the PolicyFunds table, linking a policy number to a fund with a percentage
        /// share.
        /// </summary>
        [ActiveRecord("PolicyFunds")]
        public class PolicyFunds : ActiveRecordBase
        {
            private string _policynumber;
            private int _fundid;
            private Funds _fund;
            private int _id;
            private float _percent;
            [PrimaryKey(PrimaryKeyType.Native, "Id")]
            public int Id
            {
                get { return _id; }
                set { _id = value; }
            }
            [Property("PolicyNumber", NotNull = true)]
            public string PolicyNumber
            {
                get { return _policynumber; }
                set { _policynumber = value; }
            }
            /// <summary>
            /// The FundId column is mapped twice: here as a writable int and below as the Fund
            /// association with Insert and Update turned off. Only this property sets the stored
            /// fund, so assigning Fund alone does not change which fund is saved.
            /// </summary>
            [Property("FundId", NotNull = true)]
            public int FundId
            {
                get { return _fundid; }
                set { _fundid = value; }
            }
            /// <summary>
            /// Loaded from the same FundId column, read only, so the database writes the column
            /// once.
            /// </summary>
            [BelongsTo("FundId", Update = false, Insert = false)]
            public Funds Fund
            {
                get { return _fund; }
                set { _fund = value; }
            }
            [Property("Percent")]
            public float Percent
            {
                get { return _percent; }
                set { _percent = value; }
            }
            /// <summary>
            /// Display text such as "Alpha (12.50%)" for fund Alpha and 12.5 percent; the decimal
            /// separator follows the current culture, and a null Fund throws.
            /// </summary>
            public string ListValue
            {
                get { return String.Format("{0} ({1:F2}%)", Fund.Name, Percent); }
            }
            #region Static Methods
            /// <summary>
            /// The string key is parsed to the int Id. Any failure gives null.
            /// </summary>
            public static PolicyFunds Find(string id)
            {
                try
                {
                    return (PolicyFunds)ActiveRecordBase.FindByPrimaryKey(typeof(PolicyFunds), int.Parse(id));
                }
                catch (Exception)
                {
                }
                return null;
            }
            public static PolicyFunds[] FindByFundId(int id)
            {
                return (PolicyFunds[])ActiveRecordBase.FindAll(typeof(PolicyFunds), Expression.Eq("FundId", id));
            }
            public static PolicyFunds[] FindByPolicyNumber(string policynumber)
            {
                // Case-insensitive LIKE with the argument used as the pattern, so % or _ inside it
                // act as wildcards; without them it matches the whole policy number ignoring case.
                return (PolicyFunds[])ActiveRecordBase.FindAll(typeof(PolicyFunds), Expression.InsensitiveLike("PolicyNumber", policynumber));
            }
            /// <summary>
            /// Finds rows by an exact PolicyNumber match, unlike the case-insensitive finder above,
            /// and deletes them one at a time, so a failure partway leaves the earlier rows
            /// deleted.
            /// </summary>
            public static void DeleteByPolicy(string policynumber)
            {
                PolicyFunds[] pfs = (PolicyFunds[])ActiveRecordBase.FindAllByProperty(typeof(PolicyFunds), "PolicyNumber", policynumber);
                foreach (PolicyFunds pf in pfs) pf.Delete();
            }
            #endregion
       }
        /// <summary>
        /// Entity for the InsuranceType table, with a required name of up to 120 characters.
        /// </summary>
        [ActiveRecord("InsuranceType")]
        public class InsuranceType : ActiveRecordBase, IPolicyDictionary
        {
            private int _insurancetypeid;
            private string _insurancetypename;
            [PrimaryKey(PrimaryKeyType.Native, "InsuranceTypeId")]
            public int Id
            {
                get { return _insurancetypeid; }
                set { _insurancetypeid = value; }
            }
            [Property("InsuranceTypeName", NotNull = true, Length = 120)]
            public string Name
            {
                get { return _insurancetypename; }
                set { _insurancetypename = value; }
            }
            public string ListView
            {
                get { return Name; }
            }
            #region Static Methods
            public static void DeleteAll()
            {
                ActiveRecordBase.DeleteAll(typeof(InsuranceType));
            }
            public static InsuranceType[] FindAll()
            {
                return (InsuranceType[])ActiveRecordBase.FindAll(typeof(InsuranceType));
            }
            /// <summary>
            /// Returns the first type whose Name matches exactly, or null when there is none; query
            /// exceptions are not caught.
            /// </summary>
            public static InsuranceType FindByType(string type)
            {
                return (InsuranceType)ActiveRecordBase.FindFirst(typeof(InsuranceType), Expression.Eq("Name", type));
            }
            public static InsuranceType Find(int id)
            {
                try
                {
                    return (InsuranceType)ActiveRecordBase.FindByPrimaryKey(typeof(InsuranceType), id);
                }
                catch (Exception)
                {
                }

                return null;
            }
            #endregion
            public override string ToString()
            {
                return _insurancetypename;
            }
            /// <summary>
            /// Runs a raw SQL query for one DrivingInsurance row with this InsuranceType and treats
            /// any non-null result as a reference; in that case it calls Data.DeleteMessage and
            /// returns without deleting.
            /// </summary>
            public override void Delete()
            {
                object o = Data.ExecuteScalarSQL("SELECT * FROM DrivingInsurance WHERE InsuranceType = " + Id + " LIMIT 1");
                if (o != null)
                {
                    Data.DeleteMessage();
                    return;
                }
                base.Delete();
            }
        }
        /// <summary>
        /// Entity for the ContractDictionary table: a unique required name of up to 100 characters,
        /// an optional one-character type and an optional integer second type stored in the
        /// ContactSecondType column.
        /// </summary>
        [ActiveRecord("ContractDictionary")]
        public class ContractDictionary : ActiveRecordBase
        {
            private int _contractid;
            private string _contractname;
            private Char _contracttype;
            private int _contractsecondtype;
            [PrimaryKey(PrimaryKeyType.Native, "ContractId")]
            public int Id
            {
                get { return _contractid; }
                set { _contractid = value; }
            }
            [Property("ContractName", NotNull = true, Unique=true, Length = 100)]
            public string Name
            {
                get { return _contractname; }
                set { _contractname = value; }
            }
            [Property("ContractType", NotNull = false, Length = 1)]
            public char Type
            {
                get { return _contracttype; }
                set { _contracttype = value; }
            }
            [Property("ContactSecondType", NotNull = false)]
            public int SecondType
            {
                get { return _contractsecondtype; }
                set { _contractsecondtype = value; }
            }
            public string ListView
            {
                get { return Name; }
            }
            #region Static Methods
            public static void DeleteAll()
            {
                ActiveRecordBase.DeleteAll(typeof(ContractDictionary));
            }
            public static ContractDictionary[] FindAll()
            {
                return (ContractDictionary[])ActiveRecordBase.FindAll(typeof(ContractDictionary));
            }
            /// <summary>
            /// Loads every row with a non-null name, sorted by name in the database, then keeps
            /// only the rows whose Type equals the argument; the filter is applied in memory and
            /// keeps the name order. For 'A', rows typed 'A' and 'B' come back as only the 'A'
            /// rows.
            /// </summary>
            public static ContractDictionary[] FindAllByType(char type)
            {
                ContractDictionary[] temp = (ContractDictionary[])ActiveRecordBase.FindAll(typeof(ContractDictionary),
                    new Order[] {
                        Order.Asc("Name")
                    },
                    Expression.IsNotNull("Name")
                    );
                List<ContractDictionary> list = new List<ContractDictionary>();
                foreach (ContractDictionary cd in temp)
                {
                    if (cd.Type == type)
                        list.Add(cd);
                }
                return list.ToArray();
            }
            public static ContractDictionary Find(int id)
            {
                try
                {
                    return (ContractDictionary)ActiveRecordBase.FindByPrimaryKey(typeof(ContractDictionary), id);
                }
                catch (Exception)
                {
                }

                return null;
            }
            /// <summary>
            /// The string overload filters in the database instead, through AllEq on the Type
            /// property with the string value, and also sorts by name.
            /// </summary>
            public static ContractDictionary[] FindAllByType(string type)
            {
                System.Collections.IDictionary models = new System.Collections.Hashtable();
                models.Add("Type", type);
                return (ContractDictionary[])ActiveRecordBase.FindAll(typeof(ContractDictionary),
                    new Order[] {
                        Order.Asc("Name")
                    },
                    Expression.AllEq(models)
                    );
            }
            /// <summary>
            /// Exact name lookup. Name is unique, so at most one row matches; it returns null when
            /// none matches or the query throws.
            /// </summary>
            public static ContractDictionary FindByName(string name)
            {
                try
                {
                    return (ContractDictionary)ContractDictionary.FindFirst(
                        typeof(ContractDictionary),
                        Expression.Eq("Name", name)
                        );
                }
                catch
                {
                    return null;
                }
            }
            #endregion

            public string GetXml()
            {
                return GetXml(0);
            }

            /// <summary>
            /// Unlike the OfeCompany version, every public property is written, including ListView,
            /// which repeats Name. Convert.ToString turns null into an empty string, so null values
            /// give empty elements, and exceptions are not caught.
            /// </summary>
            public string GetXml(int tabsNumber)
            {
                string str = "";
                string tab = "";
                for (int i = 0; i < tabsNumber; i++)
                {
                    tab += "\t";
                }
                foreach (System.Reflection.PropertyInfo prop in GetType().GetProperties())
                {
                    str += tab + "<" + prop.Name.ToLower() + ">" + System.Security.SecurityElement.Escape(Convert.ToString(prop.GetValue(this, null))) + "</" + prop.Name.ToLower() + ">\r\n";
                }

                return str;
            }

            /// <summary>
            /// Same guard as InsuranceType.Delete, but against the Contract table's
            /// ContractDictionaryId column: any referencing row stops the delete after
            /// Data.DeleteMessage.
            /// </summary>
            public override void Delete()
            {
                object o = Data.ExecuteScalarSQL("SELECT * FROM Contract WHERE ContractDictionaryId = " + Id + " LIMIT 1");
                if (o != null)
                {
                    Data.DeleteMessage();
                    return;
                }

                base.Delete();
            }
        }
        /// <summary>
        /// Entity for the Settings table: a unique key of up to 50 characters and a value of up to
        /// 255, read and written mainly through the static Get and Set below.
        /// </summary>
        [ActiveRecord("Settings")]
        public class Settings : ActiveRecordBase
        {
            #region ConstantsSettings
            /// <summary>
            /// Key name for use with Get and Set.
            /// </summary>
            public const string CustomerDataCheckedTabs = "CustomerDataCheckedTabs";
            #endregion

            private int _settingid;
            private string _settingkey;
            private string _settingvalue;

            [PrimaryKey(PrimaryKeyType.Native, "SettingId")]
            public int Id
            {
                get { return _settingid; }
                set { _settingid = value; }
            }
            [Property("SettingKey", Length = 50, Unique = true)]
            public string Key
            {
                get { return _settingkey; }
                set { _settingkey = value; }
            }
            [Property("SettingValue", Length = 255)]
            public string Value
            {
                get { return _settingvalue; }
                set { _settingvalue = value; }
            }
            #region Static Methods
            public static void DeleteAll()
            {
                ActiveRecordBase.DeleteAll(typeof(Settings));
            }
            public static Settings[] FindAll()
            {
                return (Settings[])ActiveRecordBase.FindAll(typeof(Settings));
            }
            /// <summary>
            /// Unlike the other Find methods in this file, exceptions from the lookup reach the
            /// caller.
            /// </summary>
            public static Settings Find(int id)
            {
                return (Settings)ActiveRecordBase.FindByPrimaryKey(typeof(Settings), id);
            }
            /// <summary>
            /// Returns the first row whose Key matches exactly, or null when none exists.
            /// </summary>
            public static Settings FindByKey(string key)
            {
                return (Settings)ActiveRecordBase.FindFirst(typeof(Settings), Expression.Eq("Key", key));
            }
            #endregion
            #region ManagementSettings
            /// <summary>
            /// Process-wide map from key to value. Get fills it on the first read of a key and Set
            /// overwrites the entry; it is never cleared, so once a key is cached, changes to its
            /// row made outside Set are not seen.
            /// </summary>
            private static IDictionary<string, string> CachedSettings = new Dictionary<string, string>();
            /// <summary>
            /// A missing row becomes an empty string; a row whose Value column is null still gives
            /// null.
            /// </summary>
            private static string IfNotNull(Settings sett)
            {
                if (sett != null)
                    return sett.Value;
                return "";
            }
            /// <summary>
            /// The first call for a key queries the database and caches the result, including the
            /// empty string for a missing key. After Get("X") finds no row, later calls return ""
            /// without querying until Set("X", ...) stores a value.
            /// </summary>
            public static string Get(string key)
            {
                if (Settings.CachedSettings.ContainsKey(key))
                {
                    return Settings.CachedSettings[key];
                }
                else
                {
                    string str = Settings.IfNotNull(Settings.FindByKey(key));
                    Settings.CachedSettings.Add(key, str);
                    return str;
                }
            }

            /// <summary>
            /// Upserts the value: it reuses the row found by key or creates a new one, and Save
            /// inserts or updates as needed. The cache is written only after Save returns, so a
            /// failed save leaves the cached value as it was.
            /// </summary>
            public static void Set(string key, string value)
            {
                Settings sett = null;
                sett = Settings.FindByKey(key);
                if (sett == null)
                    sett = new Settings();
                sett.Key = key;
                sett.Value = value;
                sett.Save();

                if (CachedSettings.ContainsKey(key))
                    CachedSettings[key] = value;
                else
                    CachedSettings.Add(key, value);
            }
            #endregion
            /// <summary>
            /// Stored as bool.ToString(), i.e. "True" or "False". The getter parses with
            /// bool.Parse, which ignores case and surrounding whitespace; an empty or unparsable
            /// value gives false.
            /// </summary>
            public static bool PhoneDoubleClickRunSkype
            {
                get
                {
                    string settingValue = Get("PhoneDoubleClickRunSkype");

                    // A value that is empty or only whitespace counts as unset and is never
                    // parsed.
                    if (settingValue.Trim().Length > 0)
                    {
                        try
                        {
                            return bool.Parse(settingValue);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    return false;
                }
                set
                {
                    Set("PhoneDoubleClickRunSkype", value.ToString());
                }
            }

            /// <summary>
            /// Same scheme as PhoneDoubleClickRunSkype, but an empty or unparsable value gives
            /// true.
            /// </summary>
            public static bool MinimizeDialogShow
            {
                get
                {
                    string settingValue = Get("MinimizeDialogShow");

                    if (settingValue.Trim().Length > 0)
                    {
                        try
                        {
                            return bool.Parse(settingValue);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    return true;
                }
                set
                {
                    Set("MinimizeDialogShow", value.ToString());
                }
            }

            /// <summary>
            /// Same scheme again; the default for an empty or unparsable value is true.
            /// </summary>
            public static bool ReminderRunOnStartup
            {
                get
                {
                    string settingValue = Get("ReminderRunOnStartup");

                    if (settingValue.Trim().Length > 0)
                    {
                        try
                        {
                            return bool.Parse(settingValue);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    return true;
                }
                set
                {
                    Set("ReminderRunOnStartup", value.ToString());
                }
            }
        }
    }
}
