using System;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;
using NHibernate.Expression;

namespace WeldeLio.Data
{
    /// <summary>
    /// Links a customer to a policy by policy number. Each row is one customer named on that
    /// policy, with a Percent share.
    /// </summary>
    [ActiveRecord("Uposazeni")]
    public class Uposazeni : ActiveRecordBase
    {
        private string _policynumber;
        private int _customerid;
        private int _id;
        private float _percent;


        [Property("CustomerId", NotNull = true)]
        public int CustomerId
        {
            get { return _customerid; }
            set { _customerid = value; }
        }

        [PrimaryKey(PrimaryKeyType.Identity, "Id")]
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
        /// Stored as a float. Nothing here limits its range or checks that the shares on one policy
        /// add up to any total.
        /// </summary>
        [Property("Percent")]
        public float Percent
        {
            get { return _percent; }
            set { _percent = value; }
        }

        /// <summary>
        /// Finds an Uposazeni by its id
        /// </summary>
        /// <returns>Uposazeni instance or null if not found</returns>
        public static Uposazeni Find(string id)
        {
            try
            {
                // The id arrives as a string, but the key is an int. Any failure in the lookup
                // returns null.
                return (Uposazeni)ActiveRecordBase.FindByPrimaryKey(typeof(Uposazeni), int.Parse(id));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Finds Uposazeni by more criterions that should be statisfied (using AND or OR)
        /// </summary>
        /// <returns>An array with found instance or empty array if not found</returns>
        public static Uposazeni[] FindAllByCriterions(ICriterion[] criterions)
        {
            return (Uposazeni[])ActiveRecordBase.FindAll(typeof(Uposazeni), criterions);
        }
        /// <summary>
        /// Finds all customers for policy by policynumber
        /// </summary>
        /// <returns>Uposazeni instances or null on error</returns>
        public static Uposazeni[] FindByPolicyNumber(string policynumber)
        {
            try
            {
                ICriterion[] c = new ICriterion[1];
                // InsensitiveLike ignores case, so "ab12" matches "AB12". A % or _ inside the
                // number acts as a wildcard.
                c[0] = Expression.InsensitiveLike("PolicyNumber", policynumber);
                
                Uposazeni[] result = (Uposazeni[]) ActiveRecordBase.FindAll(typeof(Uposazeni), c);
                return result;
            }
            catch
            { return null; }
        }

        /// <summary>
        /// Gives all Uposazeni of a customer
        /// </summary>
        /// <returns>Uposazeni of the customer</returns>
        public static Uposazeni[] FindByCustomer(int customerid)
        {
            // Exact match on CustomerId; returns an empty array when the customer has none.
            return (Uposazeni[])ActiveRecordBase.FindAllByProperty(typeof(Uposazeni), "CustomerId", customerid);
        }
        /// <summary>
        /// Finds an Uposazeni by its customerid and policynumber
        /// </summary>
        /// <returns>Uposazeni instance or null if not found</returns>
        public static Uposazeni FindByCustomerAndPolicyNumber(int customerid, string policyNumber)
        {
            // Compares PolicyNumber exactly, unlike FindByPolicyNumber, which ignores case.
            // Returns null when no row matches both values.
            return (Uposazeni)FindFirst(typeof(Uposazeni),
                    Expression.And(Expression.Eq("CustomerId", customerid), Expression.Eq("PolicyNumber", policyNumber))
                    );
        }

        public static void DeleteByPolicy(string policynumber)
        {
            // Each row is deleted separately, so Delete runs once per row. Matching is exact,
            // unlike FindByPolicyNumber.
            foreach (Uposazeni uposazeni in (Uposazeni[])ActiveRecordBase.FindAllByProperty(typeof(Uposazeni), "PolicyNumber", policynumber))
            {
                uposazeni.Delete();
            }
        }
        public static void DeleteByCustomer(int customerId)
        {
            foreach (Uposazeni uposazeni in FindByCustomer(customerId))
            {
                uposazeni.Delete();
            }
        }
        public static void DeleteByPolicyAndCustomer(string policynumber, int customerid)
        {
            foreach (Uposazeni uposazeni in (Uposazeni[])ActiveRecordBase.FindAllByProperty(typeof(Uposazeni), "PolicyNumber", policynumber))
            {
                 // The lookup is by policy number alone, so rows are narrowed to one customer in
                 // memory.
                 if (uposazeni.CustomerId == customerid)
                {
                     uposazeni.Delete();
                }
            }
        }
    }
}
