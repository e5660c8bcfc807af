/*
 * Maps policy status rows through Castle ActiveRecord, offers lookups by key and by status text,
 * and overrides Delete to keep a status that a policy still uses.
 */
using System;
using Castle.ActiveRecord;
using NHibernate.Expression;
using log4net;

namespace WeldeLio.Data
{
    [ActiveRecord("PolicyStatus")]
    public class PolicyStatus : ActiveRecordBase
    {
        #region FileSchema
        private int _id;
        private string _status;

        /// <summary>
        /// Identity key, so the database assigns Id on insert.
        /// </summary>
        [PrimaryKey(PrimaryKeyType.Identity, "Id")]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [Property("Status", NotNull=true, Length=50)]
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        #endregion

        public static void DeleteAll()
        {
            ActiveRecordBase.DeleteAll(typeof(PolicyStatus));
        }

        #region Polymorphics operation definitions

        public static PolicyStatus[] FindAll()
        {
            return (PolicyStatus[])ActiveRecordBase.FindAll(typeof(PolicyStatus));
        }

        public static PolicyStatus Find(int id)
        {
            try
            {
                // Any exception from the lookup yields null.
                return (PolicyStatus)FindByPrimaryKey(typeof(PolicyStatus), id);
            }
            catch(Exception)
            {
                return null;
            }
        }

        public static PolicyStatus FindByStatus(string status)
        {
            // Returns the first row whose Status equals the text exactly, or null when none
            // matches.
            return (PolicyStatus)FindFirst(typeof(PolicyStatus), Expression.Eq("Status", status));
        }
        #endregion

        #region Save /Delete
        public override void Delete()
        {
            // Looks for one policy whose Status column holds this Id. If one exists,
            // Data.DeleteMessage is called and the row is kept.
            object obj = Data.ExecuteScalarSQL("SELECT * FROM Policy WHERE Status = " + Id + " LIMIT 1");
            if (obj != null)
                Data.DeleteMessage();
            else
                base.Delete();
        }
        #endregion
    }
}
