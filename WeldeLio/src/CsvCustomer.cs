/*
 * Holds one customer record as eighteen string properties, each a plain get/set over its own
 * private field, with no parsing, trimming or validation between assignment and read.
 */
namespace WeldeLio
{
    /// <summary>
    /// Only the implicit parameterless constructor exists, so every property reads null until
    /// assigned; null or empty values are stored as given.
    /// </summary>
    public class CSVCustomer
    {
        /// <summary>
        /// Each backing field pairs with exactly one public property below, so adding a column
        /// means adding both.
        /// </summary>
        private string _firstname;
        private string _lastname;
        private string _homephone;
        private string _workphone;
        private string _cellphone;
        private string _fax;
        private string _email;
        private string _pesel;
        /// <summary>
        /// Dates stay raw text: any format is accepted, and comparing them compares strings, not
        /// dates.
        /// </summary>
        private string _birthdate;
        private string _street;
        private string _postcode;
        private string _city;
        private string _policynumber;
        private string _maincontract;
        private string _policystartdate;
        private string _payment;
        /// <summary>
        /// Amounts are strings too; callers needing arithmetic must parse them and handle failures.
        /// </summary>
        private string _paymentheight;
        private string _collectiontype;

        public string FirstName
        {
            get { return _firstname; }
            set { _firstname = value; }
        }

        public string LastName
        {
            get { return _lastname; }
            set { _lastname = value; }
        }

        public string HomePhone
        {
            get { return _homephone; }
            set { _homephone = value; }
        }

        public string WorkPhone
        {
            get { return _workphone; }
            set { _workphone = value; }
        }

        public string CellPhone
        {
            get { return _cellphone; }
            set { _cellphone = value; }
        }

        public string Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        public string Pesel
        {
            get { return _pesel; }
            set { _pesel = value; }
        }

        public string BirthDate
        {
            get { return _birthdate; }
            set { _birthdate = value; }
        }

        public string Street
        {
            get { return _street; }
            set { _street = value; }
        }

        public string PostCode
        {
            get { return _postcode; }
            set { _postcode = value; }
        }

        public string City
        {
            get { return _city; }
            set { _city = value; }
        }

        public string PolicyNumber
        {
            get { return _policynumber; }
            set { _policynumber = value; }
        }

        public string MainContract
        {
            get { return _maincontract; }
            set { _maincontract = value; }
        }

        public string PolicyStartDate
        {
            get { return _policystartdate; }
            set { _policystartdate = value; }
        }

        public string Payment
        {
            get { return _payment; }
            set { _payment = value; }
        }

        public string PaymentHeight
        {
            get { return _paymentheight; }
            set { _paymentheight = value; }
        }

        /// <summary>
        /// Like every setter here, this one overwrites silently with no change notification, so
        /// bound views aren't told of updates.
        /// </summary>
        public string CollectionType
        {
            get { return _collectiontype; }
            set { _collectiontype = value; }
        }
    }
}
