/*
 * Maps the Categories table: each category has a unique name, an RGB colour and a visibility
 * value. FindAll serves the list from a static cache filled on first use. Save, and a Create,
 * Update or Delete that succeeds, empty the cache so the next FindAll reloads from the database.
 * FindAllColors always queries afresh, and Delete refuses to remove a category that a customer row
 * still references.
 */
using System;
using System.Collections.Generic;
using Castle.ActiveRecord;
using System.Drawing;
using System.Reflection;
using System.Collections;

namespace WeldeLio.Data
{
    [ActiveRecord("Categories")]
    public class Categories : ActiveRecordBase, IPolicyDictionary
    {
        private int _categoryid;
        private string _categoryname;
        /// <summary>
        /// Colour channels; FindAllColors passes them to Color.FromArgb, which throws when any of
        /// them is outside 0–255.
        /// </summary>
        private int _colorr;
        private int _colorg;
        private int _colorb;
        private int _visible;

        [PrimaryKey(PrimaryKeyType.Identity, "CategoryId")]
        public int Id
        {
            get { return _categoryid; }
            set { _categoryid = value; }
        }

        [Property("CategoryName", NotNull = true, Unique = true, Length = 120)]
        public string Name
        {
            get { return _categoryname; }
            set { _categoryname = value; }
        }

        [Property("ColorR", NotNull = true)]
        public int ColorR
        {
            get { return _colorr; }
            set { _colorr = value; }
        }

        [Property("ColorG", NotNull = true)]
        public int ColorG
        {
            get { return _colorg; }
            set { _colorg = value; }
        }

        [Property("ColorB", NotNull = true)]
        public int ColorB
        {
            get { return _colorb; }
            set { _colorb = value; }
        }

        [Property("Visible")]
        public int Visible
        {
            get { return _visible; }
            set { _visible= value; }
        }

        public static void DeleteAll()
        {
            ActiveRecordBase.DeleteAll(typeof(Categories));
        }

        #region xml
        /// <summary>
        /// Writes one line per public property, indented with tabsNumber tabs, with the lowercased
        /// property name as the element and the escaped value as its text. With tabsNumber 1, a
        /// Name of "A&amp;B" gives "\t&lt;name&gt;A&amp;amp;B&lt;/name&gt;" plus CRLF.
        /// </summary>
        public string GetXml(int tabsNumber)
        {
            string xml = "";
            string ts = "";
            for (int i = 0; i < tabsNumber; i++)
                ts += "\t";

            PropertyInfo[] fields = this.GetType().GetProperties();
            foreach (PropertyInfo f in fields)
                xml += ts + "<" + f.Name.ToLower() + ">" +
                       System.Security.SecurityElement.Escape(Convert.ToString(f.GetValue(this, null))) + "</" +
                       f.Name.ToLower() + ">" + "\r\n";

            return xml;

        }
        #endregion

        /// <summary>
        /// Shared by all callers under the single key "Categories". The stored array is handed out
        /// as is, so every FindAll caller gets the same instance until ClearCache runs.
        /// </summary>
        public static Dictionary<string, Categories[]> cache = new Dictionary<string, Categories[]>();
        public static Categories[] FindAll()
        {
            // Adding the key first lets the indexer below read it without throwing when the cache
            // is empty.
            if (!cache.ContainsKey("Categories"))
                cache.Add("Categories", null);

            if (cache["Categories"] == null)
            {
                Categories[] name_list = (Categories[])ActiveRecordBase.FindAll(typeof(Categories));
                cache["Categories"] = name_list;
            }

            return cache["Categories"];
        }

        public static Hashtable FindAllColors()
        {
            Hashtable rvalue = new Hashtable();
            Categories[] name_list = (Categories[])ActiveRecordBase.FindAll(typeof(Categories));
            foreach (Categories cat in name_list)
            {
                // Ids are primary keys, so Hashtable.Add never sees the same key twice here.
                rvalue.Add(cat.Id, Color.FromArgb(cat.ColorR, cat.ColorG, cat.ColorB));
            }
            return rvalue;
        }

        public static Categories Find(int id)
        {
            try
            {
                // The false argument makes a missing id return null instead of throwing; the catch
                // covers other failures.
                return (Categories)ActiveRecordBase.FindByPrimaryKey(typeof(Categories), id, false);
            }
            catch (Exception)
            {
                return null;
            }
        }
        public override void Delete()
        {
            //sprawdzenie czy jakis klient nie korzysta z tej kategiorii
            object s = Data.ExecuteScalarSQL("SELECT * FROM Customer WHERE CategoryId = " + Id + " LIMIT 1");
            // ExecuteScalarSQL gives null when no row comes back, so a non-null value means some
            // customer uses this category; the user sees an error box and nothing is deleted or
            // cleared.
            if (s != null)
                Data.DeleteMessage();
            else
            {
                base.Delete();
                ClearCache();
            }
        }
        public override void Save()
        {
            // Cleared even when the save fails, so a cached row does not keep a refused value.
            try
            {
                base.Save();
            }
            finally
            {
                ClearCache();
            }
        }
        public override void Update()
        {
            base.Update();
            // Runs only after base.Update returns; if it throws, the cache keeps its old contents.
            // Create below behaves the same way.
            ClearCache();
        }
        public override void Create()
        {
            base.Create();
            ClearCache();
        }
        private void ClearCache()
        {
            cache.Clear();
        }
    }
}
