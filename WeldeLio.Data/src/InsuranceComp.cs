/*
 * Maps two lookup tables: insurance companies, each with a name marked unique and up to 200
 * characters plus a free description, and driving policy types, each with a name of up to 50
 * characters. Each class offers static helpers to delete all rows, load them all, or load one by
 * primary key, returning null instead of throwing when that lookup fails. DrivingPolicyType can
 * also be looked up by its name.
 */
using System;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;
using NHibernate.Expression;

namespace WeldeLio.Data
{
    [ActiveRecord("InsuranceComp")]
    public class InsuranceComp : ActiveRecordBase
    {
        private int _InsuranceCompId;
        private string _InsuranceCompName;
        private string _InsuranceCompDesc;

        [PrimaryKey(PrimaryKeyType.Identity, "InsuranceCompId")]
        public int Id
        {
            get { return _InsuranceCompId; }
            set { _InsuranceCompId = value; }
        }

        [Property("InsuranceCompName", NotNull = true, Unique = true, Length = 200)]
        public string InsuranceCompName
        {
            get { return _InsuranceCompName; }
            set { _InsuranceCompName = value; }
        }

        [Property("InsuranceCompDesc")]
        public string InsuranceCompDesc
        {
            get { return _InsuranceCompDesc; }
            set { _InsuranceCompDesc = value; }
        }

        /// <summary>
        /// Display text for lists: the company name.
        /// </summary>
        public string ListView
        {
            get { return InsuranceCompName; }
        }
        

        public static void DeleteAll()
        {
            // Removes every row of the table in one call, with no reference check.
            ActiveRecordBase.DeleteAll(typeof(InsuranceComp));
        }

        /// <summary>
        /// Gives all existing InsuranceCompanies
        /// </summary>
        /// <returns>ALL InsuranceCompanies</returns>
        public static InsuranceComp[] FindAll()
        {
            return (InsuranceComp[])ActiveRecordBase.FindAll(typeof(InsuranceComp));
        }

        /// <summary>
        /// Finds an InsuranceComp by its id
        /// </summary>
        /// <returns>InsuranceComp instance or null if not found</returns>
        public static InsuranceComp Find(int id)
        {
            try
            {
                // Without a flag, FindByPrimaryKey throws for an unknown id; the catch returns
                // null for that and for any other failure.
                return (InsuranceComp)ActiveRecordBase.FindByPrimaryKey(typeof(InsuranceComp), id);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    [ActiveRecord("DrivingPolicyType")]
    public class DrivingPolicyType : ActiveRecordBase
    {
        private int _id;
        private string _name;

        [PrimaryKey(PrimaryKeyType.Identity, "Id")]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The column is Name but the property is Type; queries built with Expression must use the
        /// property name Type, as FindByName does.
        /// </summary>
        [Property("Name", NotNull = true, Length = 50)]
        public string Type
        {
            get { return _name; }
            set { _name = value; }
        }

        public static void DeleteAll()
        {
            ActiveRecordBase.DeleteAll(typeof(DrivingPolicyType));
        }

        /// <summary>
        /// Gives all existing DrivingPolicyTypes
        /// </summary>
        /// <returns>ALL DrivingPolicyTypes</returns>
        public static DrivingPolicyType[] FindAll()
        {
            return (DrivingPolicyType[])ActiveRecordBase.FindAll(typeof(DrivingPolicyType));
        }

        /// <summary>
        /// Finds an DrivingPolicyTypes by its id
        /// </summary>
        /// <returns>DrivingPolicyTypes instance or null if not found</returns>
        public static DrivingPolicyType Find(int id)
        {
            try
            {
                return (DrivingPolicyType)ActiveRecordBase.FindByPrimaryKey(typeof(DrivingPolicyType), id);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Finds an DrivingPolicyTypes by its name
        /// </summary>
        /// <returns>DrivingPolicyTypes instance or null if not found</returns>
        public static DrivingPolicyType FindByName(string name)
        {
            // Criteria name the property, not the column, so "Type" here compares the Name column
            // with the given name exactly. When several rows share that name the first match is
            // returned, since the column is not unique.
            return (DrivingPolicyType)FindFirst(typeof(DrivingPolicyType),
                                        Expression.Eq("Type", name));
        }

    }

}
