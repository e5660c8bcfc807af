/*
 * Persists one record per installed product through Castle ActiveRecord, holding its version,
 * licence key and install and activation dates, with lookups by id or product name.
 */
using System;

namespace WeldeLio.Data
{
	using Castle.ActiveRecord;
	using NHibernate.Expression;

	#region Updates
	[ActiveRecord("Updates")]
	public class Updates : ActiveRecordBase
	{
		private int _updateid;
		private string _productname;
		private string _version;
		private string _licencekey;
		private DateTime _installdate;
		private DateTime _activationdate;

		/// <summary>
		/// klucz glowny
		/// </summary>
		[PrimaryKey(PrimaryKeyType.Identity, "UpdateId")]
		public int
			Id
		{
			get
			{ return _updateid; }
			set
			{ _updateid = value; }

		}

		/// <summary>
		/// Unique on ProductName, so FindByName can match at most one row.
		/// </summary>
		[Property("ProductName", Length = 100, Unique = true)]
		public string Name
		{
			get {  return _productname; }
			set {  _productname = value; }
		}

		[Property("Version", Length = 15, NotNull = true)]
		public string Version
		{
			get { return _version; }
			set { _version = value; }
		}

		[Property("LicenceKey", Length = 20, NotNull = true)]
		public string Key
		{
			get { return _licencekey; }
			set { _licencekey = value; }
		}

		[Property("InstallDate", NotNull = true)]
		public DateTime InstallDate
		{
			get { return _installdate; }
			set { _installdate = value; }
		}

		[Property("ActivationDate", NotNull = true)]
		public DateTime ActivationDate
		{
			get { return _activationdate; }
			set { _activationdate = value; }
		}

		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll(typeof(Updates));
		}

		public static Updates[] FindAll()
		{
			return (Updates[])ActiveRecordBase.FindAll(typeof(Updates));
		}

		public static Updates Find(int id)
		{
			try
			{
				// Any exception from the lookup is turned into null.
				return (Updates)ActiveRecordBase.FindByPrimaryKey(typeof(Updates), id);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public static Updates FindByName(string name)
		{
			// FindOne returns null when nothing matches and throws when more than one row does,
			// which the unique column rules out.
			return (Updates)ActiveRecordBase.FindOne(typeof(Updates), Expression.Eq("Name", name));
		}

		public static Updates IfNotNull(Updates sett)
		{
			// Both branches return the argument as given, so the result always equals sett.
			if (sett != null) return sett;
			else return null;
		}

		public static Updates Get(string name)
		{
			// Gives the same result as FindByName.
			return Updates.FindByName(name);
		}
	}
	#endregion
}
