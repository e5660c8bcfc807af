using Castle.ActiveRecord;
using NHibernate.Expression;

namespace WeldeLio.Data
{
    /// <summary>
    /// PostCity represents a row in the PostCity table
    /// </summary>
    [ActiveRecord("PostCity")]
    public class PostCity : ActiveRecordBase
    {
        /// <summary>
        /// Unique in table id
        /// </summary>
        int _id;

        /// <summary>
        /// City name
        /// </summary>
        string _CityName;

        /// <summary>
        /// Code of the city
        /// </summary>
        string _PostNumber;

        /// <summary>
        /// Voivodship that city lives in
        /// </summary>
        string _voivodship;

        #region Properties

        /// <summary>
        /// PostCity ID
        /// </summary>
        [PrimaryKey(PrimaryKeyType.Identity, "Id")]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Name of the city
        /// </summary>
        [Property("CityName", NotNull = true, Length = 50)]
        public string CityName
        {
            get { return _CityName; }
            set { _CityName = value; }
        }

        /// <summary>
        /// Post number
        /// </summary>
        [Property("PostNumber")]
        public string PostNumber
        {
            get { return _PostNumber; }
            set { _PostNumber = value; }
        }

        /// <summary>
        /// Voivodship
        /// </summary>
        [Property("voivodship")]
        public string Voivodship
        {
            get { return _voivodship; }
            set { _voivodship = value; }
        }

        #endregion


        #region Static methods

        /// <summary>
        /// Deletes all PostCity objects
        /// </summary>
        public static void DeleteAll()
        {
            PostCity.DeleteAll(typeof(PostCity));
        }

        /// <summary>
        /// Finds all PostCity objects
        /// </summary>
        /// <returns></returns>
        public static PostCity[] FindAll()
        {
            return (PostCity[])PostCity.FindAll(typeof(PostCity));
        }

        /// <summary>
        /// Finds a PostCity
        /// </summary>
        /// <returns></returns>
        public static PostCity Find(int id)
        {
            // Not wrapped in a try block; a missing id throws rather than returning null.
            return (PostCity)PostCity.FindByPrimaryKey(typeof(PostCity), id);
        }

        /// <summary>
        /// Finds all PostCity with the given post code.
        /// </summary>
        /// <returns>PostCity object array representing PostCity objects.</returns>
        public static PostCity[] FindByPostNumber(string postCode)
        {
            // Matches anywhere in the code, so "00" returns every code that contains "00"
            // anywhere, not an exact match.
            return (PostCity[])PostCity.FindAll(typeof(PostCity),
                Expression.Like("PostNumber", postCode, MatchMode.Anywhere));
        }

        /// <summary>
        /// Finds all PostCity objects with the specified name
        /// </summary>
        /// <param name="name">The city name</param>
        /// <returns>An array of city objects which names contain the sequence contained in the parameter</returns>
        public static PostCity[] FindByCityName(string name)
        {
            // Substring match; an empty name matches every row, and whether case matters depends
            // on SQLite's LIKE behaviour.
            return (PostCity[])PostCity.FindAll(typeof(PostCity),
                Expression.Like("CityName", name, MatchMode.Anywhere));
        }

        #endregion

    }
}
