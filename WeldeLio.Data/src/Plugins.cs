/*
 * Maps a plugin table row keyed by a GUID string that the caller assigns, with name, status,
 * version text and a unique filename. It offers lookups and can write its public properties as
 * XML-like elements.
 */
using System;
using System.Reflection;
using Castle.ActiveRecord;

namespace WeldeLio.Data
{
	/// <summary>
	/// Plugins description
	/// </summary>
	[ActiveRecord("Plugins")]
	public class Plugins : ActiveRecordBase
	{
		private string _pluginguid; private string _name; private int _status;
		private string _version; private string _filename; private Version _vversion;

		[PrimaryKey(PrimaryKeyType.Assigned, "PluginGuid")]
		public string PluginGuid
		{
			get { return _pluginguid; }
			set { _pluginguid = value; }
		}

		[Property("PluginName", NotNull = true)]
		public string PluginName
		{
			get { return _name; }
			set { _name = value; }
		}

		[Property("PluginStatus", NotNull = true)]
		public int PluginStatus
		{
			get { return _status; }
			set { _status = value; }
		}

		[Property("PluginVersion", NotNull = true)]
		public string PluginVersion
		{
			get { return _version; }
			set { _version = value; }
		}

		[Property("Filename", NotNull = false, Unique = true)]
		public string Filename
		{
			get { return _filename; }
			set { _filename = value; }
		}

		/// <summary>
		/// Parses PluginVersion on first read and caches it. Later changes to PluginVersion do not
		/// update the cached value.
		/// </summary>
		public Version Version
		{
			get
			{
				if (_vversion == null)
				{
					_vversion = new Version(_version);
					return _vversion;
				} else
				{
					return _vversion;
				}
			}
		}

		#region Static methods and functions

		/// <summary>
		/// Usuwa wszystkie wtyczki z bazy danych
		/// </summary>
		public static void DeleteAll()
		{
			DeleteAll(typeof (Plugins));
		}

		/// <summary>
		/// Zwraca tablice obiektow
		/// </summary>
		public static Plugins[] FindAll()
		{
			return (Plugins[]) FindAll(typeof (Plugins));
		}

		/// <summary>
		/// Any exception, such as a missing key, yields null.
		/// </summary>
		public static Plugins Find(string guid)
		{
			try
			{
				return (Plugins) FindByPrimaryKey(typeof (Plugins), guid);
			} catch
			{
				return null;
			}
		}

		public static Plugins[] FindByFilename(string filename)
		{
			return (Plugins[]) FindAllByProperty(typeof (Plugins), "Filename", filename);
		}


		#endregion

		public string GetXml()
		{
			return GetXml(0);
		}

		/// <summary>
		/// Zwraca w postaci xml
		/// </summary>
		public string GetXml(int tabsNumber)
		{
			string result = "";
			string tabs = "";
			for (int i = 0; i < tabsNumber; i++)
			{
				tabs += "\t";
			}			
			// Public properties are read by reflection, so Version is included and parsed here.
			PropertyInfo[] pinfo = this.GetType().GetProperties();	// pobranie wszystkich propercji obiektu
			object info;
			foreach (PropertyInfo p in pinfo)
			{
				info = p.GetValue(this, null);
				// Skips null values and values whose text begins with "WeldeLio.Data.", e.g.
				// related records that print their type name. Each remaining property becomes a
				// lowercase-named element on its own tabbed line.
				if (info!=null && !info.ToString().StartsWith("WeldeLio.Data."))
					result += tabs + "<" + p.Name.ToLower() + ">" + info + "</" + p.Name.ToLower() + ">\r\n";
			}

			return result;
		}
	}
}
