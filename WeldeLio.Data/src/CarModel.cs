/*
 * Maps rows of the CarModels table to objects holding a model name and the id of the car name it
 * belongs to. Static helpers delete every row or load rows all at once, by that car name id, or by
 * primary key. Both ListView and ToString return the model name, so any list showing these objects
 * displays Name.
 */
using System;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;
using NHibernate.Expression;

namespace WeldeLio.Data
{
    [ActiveRecord("CarModels")]
    public class CarModel : ActiveRecordBase, IPolicyDictionary
    {
        /// <summary>
        /// Backing field for Id, filled by the database on insert because the key is an identity
        /// column.
        /// </summary>
        private int _carModelid;
        private string _name;
        private int _carNameId;

        [PrimaryKey(PrimaryKeyType.Identity, "Id")]
        public int Id
        {
            get { return _carModelid; }
            set { _carModelid = value; }
        }

        [Property("Name", NotNull = true)]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [Property("CarNameId")]
        public int CarNameId
        {
            get { return _carNameId; }
            set { _carNameId = value; }
        }

        #region IPolicyDictionary Members

        public string ListView
        {
            get { return Name; }
        }

        #endregion

        public static void DeleteAll()
        {
            ActiveRecordBase.DeleteAll(typeof(CarModel));
        }

        /// <summary>
        /// Gives all existing CarModelS
        /// </summary>
        /// <returns>ALL CarModelS</returns>
        public static CarModel[] FindAll()
        {
            return (CarModel[])ActiveRecordBase.FindAll(typeof(CarModel));
        }

        /// <summary>
        /// Gives all CarModelS of the given car name
        /// </summary>
        /// <returns>CarModelS of the car name</returns>
        public static CarModel[] FindByCar(int id)
        {
            // Filters on the CarNameId property, so for id 3 it returns every model whose
            // CarNameId is 3, or an empty array when none match.
            return (CarModel[])ActiveRecordBase.FindAll(typeof(CarModel),
                Expression.Eq("CarNameId", id));
        }

        /// <summary>
        /// Finds an CarModelS by its id
        /// </summary>
        /// <returns>CarModelS instance or null if not found</returns>
        public static CarModel Find(int id)
        {
            // Without a flag, FindByPrimaryKey throws when no row has the id; the catch turns
            // that, and any other failure, into null.
            try
            {
                return (CarModel)ActiveRecordBase.FindByPrimaryKey(typeof(CarModel), id);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public override string ToString()
        {
            return _name;
        }
    }

}
