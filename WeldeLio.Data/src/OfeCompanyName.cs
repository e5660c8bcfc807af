using Castle.ActiveRecord;
using NHibernate.Expression;

namespace WeldeLio.Data
{
    /// <summary>
    /// OfeCompanyName represents one company related to Ofe.
    /// </summary>
    [ActiveRecord("OfeCompanyName")]
    public class OfeCompanyName : ActiveRecordBase
    {
        /// <summary>
        /// Unique in table id
        /// </summary>
        int _id;

        /// <summary>
        /// OfeCompany name
        /// </summary>
        string _OfeName;

        #region Properties

        /// <summary>
        /// OfeCompanyName ID
        /// </summary>
        [PrimaryKey(PrimaryKeyType.Identity, "Id")]
        public int Id
        {
            // Identity key, assigned by the database on insert.
            get { return _id; }
            set { _id = value ; }
        } 

        /// <summary>
        /// Name of the Ofe
        /// </summary>
        [Property("Name", NotNull = true, Length = 50)]
        public string OfeName
        {
            // Required and at most 50 characters under the mapping.
            get { return _OfeName; }
            set { _OfeName = value; }
        }

        #endregion


        #region Static Methods
        
        /// <summary>
        /// Deletes all OfeCompanyName objects
        /// </summary>
        public static void DeleteAll()
        {
            OfeCompanyName.DeleteAll(typeof(OfeCompanyName));
        }

        /// <summary>
        /// Finds all OfeCompanyName objects
        /// </summary>
        /// <returns></returns>
        public static OfeCompanyName[] FindAll()
        {
            return (OfeCompanyName[])OfeCompanyName.FindAll(typeof(OfeCompanyName));
        }

        /// <summary>
        /// Finds a OfeCompany
        /// </summary>
        /// <returns></returns>
        public static OfeCompanyName Find(int id)
        {
            // No try block, so a missing id throws rather than returning null.
            return (OfeCompanyName)OfeCompanyName.FindByPrimaryKey(typeof(OfeCompanyName), id);
        }

        /// <summary>
        /// Finds all OfeCompanies with the given name.
        /// </summary>
        /// <returns>OfeCompanyName object array representing OfeCompanyName objects.</returns>
        public static OfeCompanyName[] FindByOfeName(string name)
        {
            // Exact match on the property OfeName, which maps to the column "Name"; there is no
            // partial matching, unlike the PostCity lookups.
            return (OfeCompanyName[])OfeCompanyName.FindAll(typeof(OfeCompanyName),
                Expression.Eq("OfeName", name));
        }

        #endregion
    }
}
