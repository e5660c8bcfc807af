using System;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;
using NHibernate.Expression;

namespace WeldeLio.Data
{
    /// <summary>
    /// Policy type. Its name is stored in the column Type, which is required and at most 50
    /// characters.
    /// </summary>
    [ActiveRecord("PolicyType")]
    public class PolicyType : ActiveRecordBase
    {
        private int _id;
        private string _type;

        [PrimaryKey(PrimaryKeyType.Identity, "Id")]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [Property("Type", NotNull = true, Length = 50)]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Removes every row and skips the in-use check that Delete performs.
        /// </summary>
        public static void DeleteAll()
        {
            ActiveRecordBase.DeleteAll(typeof(PolicyType));
        }

        /// <summary>
        /// Gives all existing PolicyTypes
        /// </summary>
        /// <returns>ALL PolicyTypes</returns>
        public static PolicyType[] FindAll()
        {
            return (PolicyType[])ActiveRecordBase.FindAll(typeof(PolicyType));
        }

        /// <summary>
        /// Finds an PolicyTypes by its id
        /// </summary>
        /// <returns>PolicyTypes instance or null if not found</returns>
        public static PolicyType Find(int id)
        {
            try
            {
                // An unknown id throws inside FindByPrimaryKey; the catch returns null for that
                // and for any other error.
                return (PolicyType)ActiveRecordBase.FindByPrimaryKey(typeof(PolicyType), id);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Finds an PolicyType by its name
        /// </summary>
        /// <returns>PolicyType instance or null if not found</returns>
        public static PolicyType FindByType(string type)
        {
            // Returns the first row whose Type equals the argument, or null when none does.
            return (PolicyType)FindFirst(typeof(PolicyType),
                                        Expression.Eq("Type", type));
        }

        /// <summary>
        /// Deletes only when no PolicyYears row has PayTypeId equal to this Id. Otherwise it shows
        /// the in-use message and leaves the row in place.
        /// </summary>
        public override void Delete()
        {
            //sprawdzenie czy jakis rekord PolicyYears nie korzysta z tego typu
            object s = Data.ExecuteScalarSQL("SELECT * FROM PolicyYears WHERE PayTypeId = " + Id + " LIMIT 1");
            if (s != null)
                Data.DeleteMessage();
            else
                base.Delete();
        }
    }

}
