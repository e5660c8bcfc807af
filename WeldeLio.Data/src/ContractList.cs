using System;
using System.Collections.Generic;
using Castle.ActiveRecord;

namespace WeldeLio.Data
{
    /// <summary>
    /// Contract list
    /// </summary>
    [ActiveRecord("ContractList")]
    public class ContractList : ActiveRecordBase
    {
        /// <summary>
        /// ID and primary key of table ContractList
        /// </summary>
        private int _contractid;
        /// <summary>
        /// Id of ContractDictionary
        /// </summary>
        private int _contractdictionaryid;
        /// <summary>
        /// Policy number (a foreign key)
        /// </summary>
        private string _policynumber;
        /// <summary>
        /// Name of contract from ContractDictionary
        /// </summary>
        private string _contractname;
        /// <summary>
        /// Type of contract from ContractDictionary
        /// </summary>
        private string _contracttype;
        /// <summary>
        /// Links to Policy in ContractList
        /// </summary>
        private Policy _policy;
        /// <summary>
        /// ID and primary key of table ContractList
        /// </summary>
        [PrimaryKey(PrimaryKeyType.Native, "ContractId")]
        public int Id
        {
            // Native key type leaves the generation strategy to the database dialect, unlike the
            // Identity keys used in the other tables.
            get { return _contractid; }
            set { _contractid = value; }
        }

        /// <summary>
        /// Id of ContractDictionary
        /// </summary>
        [Property("ContractDictionaryId", NotNull = true)]
        public int ContractDictionaryId
        {
            get { return _contractdictionaryid; }
            set { _contractdictionaryid = value; }
        }

        /// <summary>
        /// Policy number (a foreign key)
        /// </summary>
        [Property("PolicyNumber", NotNull = true, Length = 50)]
        public string PolicyNumber
        {
            get { return _policynumber; }
            set { _policynumber = value; }
        }

        /// <summary>
        /// Name of contract from ContractDictionary
        /// </summary>
        [Property("ContractName", NotNull = true, Length = 100)]
        public string ContractName
        {
            get { return _contractname; }
            set { _contractname = value; }
        }
                
        /// <summary>
        /// Type of contract from ContractDictionary
        /// </summary>
        [Property("ContractType",NotNull = false, Length = 1)]
        public string ContractType
        {
            // At most one character and may be null; FindByPolicyAndContractType compares it
            // exactly, case included.
            get { return _contracttype; }
            set { _contracttype = value; }
        }

        /// <summary>
        /// Returns parent policy assigned to contract
        /// </summary>
        public Policy Policy
        {
            get
            {
                // Runs a fresh database lookup on every read, so repeated access costs one query
                // each time and reflects later changes.
                return Policy.Find(PolicyNumber);
            }
            set
            {
                // Copies only the number, so a null value throws here, and the link is not saved
                // until this record is.
                PolicyNumber = value.PolicyNumber;
            }
        }

        /// <summary>
        /// Finds all data in table ContractList in data base
        /// </summary>
        /// <returns>ContractList[]</returns>
        public static ContractList[] FindAll()
        {
            return (ContractList[])FindAll(typeof(ContractList));
        }

        /// <summary>
        /// Returns ContractList by id
        /// </summary>
        /// <param name="id">The id of ContractList from data base</param>
        /// <returns>ContractList if everything is ok, null if the id doesn't exist</returns>
        public static ContractList Find(int id)
        {
            try
            {
                // Every exception becomes null, hiding database errors behind a "not found"
                // result.
                return (ContractList)FindByPrimaryKey(typeof(ContractList), id);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// finds contract list in database for given policy
        /// </summary>
        /// <param name="policyid"></param>
        /// <returns>ContractList[]  if psolicyid exist, empty table ContractList[] otherwise</returns>
        public static ContractList[] FindByPolicy(string policyid)
        {
            // Matches the string exactly; an unknown number returns an empty array.
            return (ContractList[])FindAllByProperty(typeof(ContractList), "PolicyNumber", policyid);
        }

        /// <summary>
        /// finds contract list in database for given policy and contract type
        /// </summary>
        /// <param name="policyid"></param>
        /// <param name="contracttype"></param>
        /// <returns>ContractList[]</returns>
        public static ContractList[] FindByPolicyAndContractType(string policyid, string contracttype)
        {
            // The type filter runs in memory after loading every contract for the policy, rather
            // than in SQL.
            List<ContractList> cl = new List<ContractList>();
            foreach (ContractList c in FindByPolicy(policyid))
            {
                // String equality, so passing null matches only contracts whose type is null.
                if (c.ContractType == contracttype)
                {
                    cl.Add(c);
                }
            }
            return cl.ToArray();
        }

    }

    /// <summary>
    /// No primary key is mapped on this class, and ActiveRecord needs one to load or save a record.
    /// </summary>
    [ActiveRecord("CustomerPolicies")]
    /// <summary>
    /// This class maintains a mapping table for many-to-many relation
    /// customer -> policies
    /// Only Customer has List<Policy> property
    /// </summary>
    public class CustomerPolicies : ActiveRecordBase
    {
        private int _customerid;
        private string _policynumber;

        [Property("CustomerId")]
        public int CustomerId
        {
            get { return _customerid; }
            set { _customerid = value; }
        }

        [Property("PolicyNumber")]
        public string PolicyNumber
        {
            get { return _policynumber; }
            set { _policynumber = value; }
        }
    }
}
