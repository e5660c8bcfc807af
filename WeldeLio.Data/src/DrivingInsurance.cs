using System;
using Castle.ActiveRecord;
using NHibernate.Expression;

namespace WeldeLio.Data
{
    /// <summary>
    /// Driving insurance - OC
    /// </summary>
    [ActiveRecord("DrivingInsurance")]
    public class DrivingInsurance : ActiveRecordBase
    {
        /// <summary>
        /// Driver insurance ID
        /// </summary>
        int _driverInsuranceId = -1;

        /// <summary>
        /// Policy type
        /// </summary>
        int _policyType;

        /// <summary>
        /// Car type (taken from a list)
        /// </summary>
        int _carType;

        /// <summary>
        /// Each car model has different ID from data table, use -1 if model is unknown
        /// </summary>
        int _carModelId = -1;

        /// <summary>
        /// Name of the car (to use when model is unknown)
        /// </summary>
        int _carName;

        /// <summary>
        /// Car made date
        /// </summary>
        int _madeDate;

        /// <summary>
        /// Car Vin number (optional)
        /// </summary>
        string _vinNumber;

        /// <summary>
        /// Insurance type (taken from a list)
        /// </summary>
        int _insuranceType;

        /// <summary>
        /// Value of a vehicle
        /// </summary>
        double _carValue;

        /// <summary>
        /// Vehicle registration number # REJ
        /// </summary>
        string _registrationNumber;

        /// <summary>
        /// Additional stuff (taken from list)
        /// </summary>
        string _additionalStuff;

        /// <summary>
        /// Additional glasses insurance (percent)
        /// </summary>
        int _glassesInsurance;

        /// <summary>
        /// Insurance base value (base 100)
        /// </summary>
        double _baseValue;

        /// <summary>
        /// Insurance base value for young driver
        /// </summary>
        int _youngApprove;

        /// <summary>
        /// How many keys does customer have
        /// </summary>
        int _keysCount;

        /// <summary>
        /// Payment value
        /// </summary>
        int _payment;

        /// <summary>
        /// How many times user pays
        /// </summary>
        int _payCount;

        /// <summary>
        /// Ends the policy
        /// </summary>
        DateTime _policyEndDate;

        /// <summary>
        /// Starts the policy
        /// </summary>
        DateTime? _policyStartDate;

        /// <summary>
        /// Engine info (capacity and power)
        /// </summary>
        string _engine;

        /// <summary>
        /// Discounts taken from list (array)
        /// </summary>
        string _discounts;

        /// <summary>
        /// Customer ID (foreign key)
        /// </summary>
        int _customerId;

        /// <summary>
        /// Policy number
        /// </summary>
        string _policyNumber;

        /// <summary>
        /// Policy active
        /// </summary>
        int _checkId;

        /// <summary>
        /// Insurance Company ID (foreign key)
        /// </summary>
        int _insuranceCompanyId;

        /// <summary>
        /// Additional policy description
        /// </summary>
        string _description;

        /// <summary>
        /// Car model custom number
        /// </summary>
        string _number;

        /// <summary>
        /// Provizja (percent)
        /// </summary>
        double _provision;

        /// <summary>
        /// Wysokość wpłaty (percent)
        /// </summary>
        double _paymentHeight;

        /// <summary>
        /// Prawo jazdy numer
        /// </summary>
        string _drivingLicenceNumber;

        /// <summary>
        /// Prawo jazdy data
        /// </summary>
        DateTime? _drivingLicenceDate;

        /// <summary>
        /// Rejestracja pojazdu
        /// </summary>
        DateTime? _carFirstRegistrationDate;

        /// <summary>
        /// Przegląd pojazdu
        /// </summary>
        DateTime? _carTechnicalExaminationDate;

        /// <summary>
        /// Nr poprzedniej polisy OC
        /// </summary>
        string _carOcSeries;

        /// <summary>
        /// Nr świadectwa assistance
        /// </summary>
        string _carAssistanceSeries;

        /// <summary>
        /// Imię i Nazwisko użytkownika pojazdu
        /// </summary>
        string _regOwnerName;

        /// <summary>
        /// PESEL/REGON
        /// </summary>
        string _regOwnerPeselOrRegon;

        /// <summary>
        /// Adres właściciela
        /// </summary>
        string _regOwnerAddress;

        /// <summary>
        /// Posiadacz pojazdu - Imię i nazwisko
        /// </summary>
        string _vehOwnerName;

        /// <summary>
        /// PESEL/REGON
        /// </summary>
        string _vehOwnerPeselOrRegon;

        /// <summary>
        /// Adres posiadacza pojazdu
        /// </summary>
        string _vehOwnerAddress;

        #region Properties

        /// <summary>
        /// Driver Insurance ID
        /// </summary>
        [PrimaryKey(PrimaryKeyType.Identity, "DriverInsuranceId")]
        public int Id
        {
            // The field starts at -1, so an instance that has not been saved or loaded reports -1;
            // PolicyExists compares against this value.
            get { return _driverInsuranceId; }
            set { _driverInsuranceId = value; }
        }

        /// <summary>
        /// Customer ID
        /// </summary>
        [Property("CustomerId")]
        public int CustomerId
        {
            // Stored as a plain integer column with no mapped relation, so nothing here checks
            // that the customer exists.
            get { return _customerId; }
            set { _customerId = value; }
        }

        /// <summary>
        /// Policy number
        /// </summary>
        [Property("PolicyNumber")]
        public string PolicyNumber
        {
            // PolicyExists, FindByPolicyNumber and ContractList all match on this exact value, so
            // changing it on a saved record detaches any ContractList rows that refer to the old
            // number.
            get { return _policyNumber; }
            set { _policyNumber = value; }
        }

        /// <summary>
        /// Policy type
        /// </summary>
        [Property("PolicyType")]
        public int PolicyType
        {
            // Plain integer code; its meaning is kept outside this class.
            get { return _policyType; }
            set { _policyType = value; }
        }

        /// <summary>
        /// Car type
        /// </summary>
        [Property("CarType")]
        public int CarType
        {
            get { return _carType; }
            set { _carType = value; }
        }

        /// <summary>
        /// Car name
        /// </summary>
        [Property("CarName")]
        public int CarName
        {
            // Despite the name this is an integer column, so a free-text car name cannot be stored
            // here.
            get { return _carName; }
            set { _carName = value; }
        }

        /// <summary>
        /// Manual provizja
        /// </summary>
        [Property("Provision")]
        public double Provision
        {
            // Kept as a percentage in a double, per the field comment.
            get { return _provision; }
            set { _provision = value; }
        }

        /// <summary>
        /// Wysokosc wplaty
        /// </summary>
        [Property("PaymentHeight")]
        public double PaymentHeight
        {
            // Kept as a percentage in a double, per the field comment.
            get { return _paymentHeight; }
            set { _paymentHeight = value ; }
        }

        /// <summary>
        /// Car made date
        /// </summary>
        [Property("MadeDate")]
        public int MadeDate
        {
            // An integer, not a DateTime, so date range queries cannot be run against it.
            get { return _madeDate; }
            set { _madeDate = value; }
        }

        /// <summary>
        /// Check id
        /// </summary>
        [Property("CheckId")]
        public int CheckId
        {
            // Compared with -1 nowhere here; FindByCheckId returns only the first row that carries
            // a given value.
            get { return _checkId; }
            set { _checkId = value; }
        }

        /// <summary>
        /// Vin number
        /// </summary>
        [Property("VinNumber")]
        public string VinNumber
        {
            get { return _vinNumber; }
            set { _vinNumber = value; }
        }

        /// <summary>
        /// Insurance type
        /// </summary>
        [Property("InsuranceType")]
        public int InsuranceType
        {
            // Integer code picked from a list held elsewhere.
            get { return _insuranceType; }
            set { _insuranceType = value; }
        }

        /// <summary>
        /// Car value
        /// </summary>
        [Property("CarValue")]
        public double CarValue
        {
            get { return _carValue; }
            set { _carValue = value; }
        }

        /// <summary>
        /// Rejestracja
        /// </summary>
        [Property("RegistrationNumber")]
        public string RegistrationNumber
        {
            get { return _registrationNumber; }
            set { _registrationNumber = value; }
        }

        /// <summary>
        /// Additional stuff
        /// </summary>
        [Property("AdditionalStuff")]
        public string AdditionalStuff
        {
            // Kept as one string; any list structure inside it is not parsed here.
            get { return _additionalStuff; }
            set { _additionalStuff = value; }
        }

        /// <summary>
        /// Glasses insurance
        /// </summary>
        [Property("GlassesInsurance")]
        public int GlassesInsurance
        {
            // Integer percentage; a value of 0 is the default for a new instance.
            get { return _glassesInsurance; }
            set { _glassesInsurance = value; }
        }

        /// <summary>
        /// Insurance calculation result
        /// </summary>
        [Property("BaseValue")]
        public double BaseValue
        {
            // Double on a base of 100, so 100 means the unmodified base value.
            get { return _baseValue; }
            set { _baseValue = value; }
        }

        /// <summary>
        /// Insurance base value for young user
        /// </summary>
        [Property("YoungApprove")]
        public int YoungApprove
        {
            get { return _youngApprove; }
            set { _youngApprove = value; }
        }

        /// <summary>
        /// How many keys does customer have
        /// </summary>
        [Property("KeysCount")]
        public int KeysCount
        {
            get { return _keysCount; }
            set { _keysCount = value; }
        }

        /// <summary>
        /// Payment value
        /// </summary>
        [Property("Payment")]
        public int Payment
        {
            get { return _payment; }
            set { _payment = value; }
        }

        /// <summary>
        /// How many times user pays
        /// </summary>
        [Property("PayCount")]
        public int PayCount
        {
            get { return _payCount; }
            set { _payCount = value; }
        }

        /// <summary>
        /// End of policy
        /// </summary>
        [Property("PolicyEndDate")]
        public DateTime PolicyEndDate
        {
            // Not nullable, so a new instance defaults to DateTime.MinValue unless set before
            // saving.
            get { return _policyEndDate; }
            set { _policyEndDate = value; }
        }

        /// <summary>
        /// Start of policy
        /// </summary>
        [Property("PolicyStartDate")]
        public DateTime? PolicyStartDate
        {
            // Nullable, unlike PolicyEndDate; rows where this is null never fall inside
            // FindBetween or FindAllByStartDate.
            get { return _policyStartDate; }
            set { _policyStartDate = value; }
        }

        /// <summary>
        /// Engine detail
        /// </summary>
        [Property("Engine")]
        public string Engine
        {
            get { return _engine; }
            set { _engine = value; }
        }

        /// <summary>
        /// Discounts
        /// </summary>
        [Property("Discounts")]
        public string Discounts
        {
            // Several discounts share this one string column.
            get { return _discounts; }
            set { _discounts = value; }
        }

        /// <summary>
        /// Insurance company
        /// </summary>
        [Property("InsuranceCompanyId")]
        public int InsuranceCompanyId
        {
            get { return _insuranceCompanyId; }
            set { _insuranceCompanyId = value; }
        }

        /// <summary>
        /// Policy description
        /// </summary>
        [Property("Description")]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Model ID
        /// </summary>
        [Property("CarModelId")]
        public int CarModelId
        {
            // The field starts at -1, meaning an unknown model, so 0 is not the marker for
            // unknown.
            get { return _carModelId; }
            set { _carModelId = value; }
        }

        /// <summary>
        /// Car model number
        /// </summary>
        [Property("Number")]
        public  string Number
        {
            get { return _number; }
            set { _number = value; }
        }

        [Property("DrivingLicenceNumber")]
        public string DrivingLicenceNumber
        {
            get { return _drivingLicenceNumber; }
            set { _drivingLicenceNumber = value; }
        }

        [Property("DrivingLicenceDate")]
        public DateTime? DrivingLicenceDate
        {
            get { return _drivingLicenceDate; }
            set { _drivingLicenceDate = value; }
        }

        [Property("CarFirstRegistrationDate")]
        public DateTime? CarFirstRegistrationDate
        {
            get { return _carFirstRegistrationDate; }
            set { _carFirstRegistrationDate = value; }
        }

        [Property("CarTechnicalExaminationDate")]
        public DateTime? CarTechnicalExaminationDate
        {
            get { return _carTechnicalExaminationDate; }
            set { _carTechnicalExaminationDate = value; }
        }

        [Property("CarOcSeries")]
        public string CarOcSeries
        {
            get { return _carOcSeries; }
            set { _carOcSeries = value; }
        }

        [Property("CarAssistanceSeries")]
        public string CarAssistanceSeries
        {
            get { return _carAssistanceSeries; }
            set { _carAssistanceSeries = value; }
        }

        [Property("RegOwnerName")]
        public string RegOwnerName
        {
            get { return _regOwnerName; }
            set { _regOwnerName = value; }
        }

        [Property("RegOwnerPeselOrRegon")]
        public string RegOwnerPeselOrRegon
        {
            get { return _regOwnerPeselOrRegon; }
            set { _regOwnerPeselOrRegon = value; }
        }

        [Property("RegOwnerAddress")]
        public string RegOwnerAddress
        {
            get { return _regOwnerAddress; }
            set { _regOwnerAddress = value; }
        }

        [Property("VehOwnerName")]
        public string VehOwnerName
        {
            get { return _vehOwnerName; }
            set { _vehOwnerName = value; }
        }

        [Property("VehOwnerPeselOrRegon")]
        public string VehOwnerPeselOrRegon
        {
            get { return _vehOwnerPeselOrRegon; }
            set { _vehOwnerPeselOrRegon = value; }
        }

        [Property("VehOwnerAddress")]
        public string VehOwnerAddress
        {
            get { return _vehOwnerAddress; }
            set { _vehOwnerAddress = value; }
        }
        #endregion



        #region Static methods
        /// <summary>
        /// Deletes all Driving Insurance contracts
        /// </summary>
        public static void DeleteAll()
        {
            // Removes every row in the table with no filter, including rows that ContractList or
            // CustomerPolicies still refer to by policy number.
            DrivingInsurance.DeleteAll(typeof(DrivingInsurance));
        }

        /// <summary>
        /// Finds all contracts
        /// </summary>
        /// <returns></returns>
        public static DrivingInsurance[] FindAll()
        {
            return (DrivingInsurance[])DrivingInsurance.FindAll(typeof(DrivingInsurance));
        }

        /// <summary>
        /// Inquires whether a given policy number exists
        /// </summary>
        /// <param name="policyNumber"></param>
        /// <returns></returns>
        public static bool PolicyExists(string policyNumber,int id)
        {
            // Only the first match is inspected, so if two rows already share this number and the
            // first is the record being edited, this returns false.
            DrivingInsurance d = (DrivingInsurance)DrivingInsurance.FindFirst(typeof(DrivingInsurance),
                Expression.Eq("PolicyNumber", policyNumber));
            // Excluding the caller's own id lets a record being edited keep its number; pass -1
            // for a new record so any match counts.
            if (d != null && d.Id != id)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Finds a driving insurance
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DrivingInsurance Find(int id)
        {
            try
            {
                // Any failure, not just a missing row, is turned into null, so callers cannot tell
                // a database error from an absent id.
                return (DrivingInsurance)DrivingInsurance.FindByPrimaryKey(typeof(DrivingInsurance), id);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Finds a driving insurance by policy number
        /// </summary>
        /// <param name="policyNumber"></param>
        /// <returns></returns>
        public static DrivingInsurance FindByPolicyNumber(string policyNumber)
        {
            // Returns null when no row matches; with duplicate numbers, only an arbitrary first
            // row is returned.
            DrivingInsurance d = (DrivingInsurance)DrivingInsurance.FindFirst(typeof(DrivingInsurance),
                Expression.Eq("PolicyNumber", policyNumber));
            return d;
        }

        /// <summary>
        /// Finds a driving insurance
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static DrivingInsurance FindByCheckId(int checkId)
        {
            // First match only; with duplicate CheckId values, the others are never returned.
            DrivingInsurance d = (DrivingInsurance)DrivingInsurance.FindFirst(typeof(DrivingInsurance),
                Expression.Eq("CheckId", checkId));
            return d;
        }

        /// <summary>
        /// Finds driving insurance between two dates starting
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static DrivingInsurance[] FindBetween(DateTime start, DateTime end)
        {
            // Between includes both bounds and sorts ascending by start date. A time part on the
            // end bound cuts off later entries on the same day.
            return (DrivingInsurance[])DrivingInsurance.FindAll(typeof(DrivingInsurance),
                new NHibernate.Expression.Order[] {
									      new NHibernate.Expression.Order("PolicyStartDate", true) },
                new NHibernate.Expression.ICriterion[] {
									      Expression.Between("PolicyStartDate", start, end)});
        }

        /// <summary>
        /// Finds driving insurance by Customer ID
        /// </summary>
        /// <param name="customerid"></param>
        /// <returns></returns>
        public static DrivingInsurance[] FindByCustomer(int customerid)
        {
            // Returns an empty array, not null, when the customer has no rows.
            return (DrivingInsurance[])DrivingInsurance.FindAllByProperty(typeof(DrivingInsurance), "CustomerId", customerid);
        }

        /// <summary>
        /// Finds driving insurance by Insurance Company ID
        /// </summary>
        /// <param name="customerid"></param>
        /// <returns></returns>
        public static DrivingInsurance[] FindByInsuranceCompanyId(int insurancecompanyid)
        {
            return (DrivingInsurance[])DrivingInsurance.FindAllByProperty(typeof(DrivingInsurance), "InsuranceCompanyId", insurancecompanyid);
        }

        /// <summary>
        /// Find driving insurance by criterions
        /// </summary>
        /// <returns></returns>
        public static DrivingInsurance[] FindAllByCriterions(ICriterion[] criterions)
        {
            // The criteria are combined with AND. An empty array returns every row.
            return (DrivingInsurance[])DrivingInsurance.FindAll(typeof(DrivingInsurance), criterions);
        }

        /// <summary>
        /// Find Driving Insurances having start date betweeen given dates
        /// </summary>
        /// <returns></returns>
        public static DrivingInsurance[] FindAllByStartDate(DateTime from, DateTime to)
        {
            // Same query as FindBetween: both bounds inclusive, ascending by start date.
            return (DrivingInsurance[])DrivingInsurance.FindAll(typeof(DrivingInsurance),
                new NHibernate.Expression.Order[] {
									      new NHibernate.Expression.Order("PolicyStartDate", true) },
                new NHibernate.Expression.ICriterion[] {
									      Expression.Between("PolicyStartDate", from,to)});
        }

        /// <summary>
        /// Find Driving Insurances having end date betweeen given dates
        /// </summary>
        /// <returns></returns>
        public static DrivingInsurance[] FindAllByEndDate(DateTime from, DateTime to)
        {
            // Inclusive on both ends and ascending by end date; since the end date is never null,
            // every row can match.
            return (DrivingInsurance[])DrivingInsurance.FindAll(typeof(DrivingInsurance),
                new NHibernate.Expression.Order[] {
									      new NHibernate.Expression.Order("PolicyEndDate", true) },
                new NHibernate.Expression.ICriterion[] {
									      Expression.Between("PolicyEndDate", from,to)});
        }

        #endregion

    }


}
