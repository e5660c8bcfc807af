/*
 * Stores customer files and folders in one table. A row flagged IsFolder can parent other rows
 * through ParentFolderId, which gives each customer a tree. Static finders query by customer and
 * by folder, and turn query errors into null. BuildDirectoryPath climbs the tree through repeated
 * Find calls, while the Delete override descends it and removes a folder's children before the
 * folder itself. GetXml writes one tag per public property by reflection, and FindAllToXml wraps
 * each record's tags in a file element.
 */
using System;
using System.Collections;
using System.Reflection;
using Castle.ActiveRecord;
using NHibernate.Expression;

namespace WeldeLio.Data
{
	/// <summary>
	/// Summary description for Files.
	/// </summary>
	[ActiveRecord("Files")]
	public class Files : ActiveRecordBase
	{
		#region Primary Keys And Properties

		/// <summary>
		/// Identifier field
		/// </summary>
		private int _fileid;

		/// <summary>
		///  FileId
		/// </summary>
		[PrimaryKey(PrimaryKeyType.Sequence, "FileId")] 
		public int Id
		{
			get { return _fileid;}
			set { _fileid = value;}
		}

		/// <summary>
		/// Filename field
		/// </summary>
		private string _filename;

		/// <summary>
		///  Filename
		/// </summary>
		[Property("Filename", Length=255, NotNull=true)] 
		public string Filename
		{
			get { return _filename;}
			set { _filename = value;}
		}

		/// <summary>
		/// Title field
		/// </summary>
		private string _title;

		/// <summary>
		///  Title
		/// </summary>
		[Property("Title", Length=100, NotNull=true)] 
		public string Title
		{
			get { return _title;}
			set { _title = value;}
		}

		/// <summary>
		/// Description field
		/// </summary>
		private string _description;

		/// <summary>
		///  Description
		/// </summary>
		[Property("Description", NotNull=true)] 
		public string Description
		{
			get { return _description;}
			set { _description = value;}
		}

		/// <summary>
		/// CustomerId field
		/// </summary>
		private int _customerid;

		/// <summary>
		///  CustomerId
		/// </summary>
		[Property("CustomerId", NotNull=true)] 
		public int CustomerId
		{
			get { return _customerid;}
			set { _customerid = value;}
		}

		private bool _isFolder;
		/// <summary>
		/// IsFolder (boolean) field
		/// </summary>
		[Property("IsFolder")] 
		public bool IsFolder
		{
			get { return _isFolder;}
			set { _isFolder = value;}
		}

		private int _folderid;
		/// <summary>
		/// ParentFolderId field
		/// </summary>
		[Property("ParentFolderId", NotNull=false)] 
		public int ParentFolderId
		{
			get { return _folderid;}
			set { _folderid = value;}
		}

		#region BelongsTo(Customer)

		public Customer Customer
		{
			// Each read runs a fresh Customer.Find; the setter keeps only the customer's Id, so
			// assigning null throws.
			get { return Customer.Find(_customerid); }
			set { _customerid = value.Id; }
		}
		#endregion

		#endregion

		#region Other Methods

		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll(typeof(Files));
		}

		public static Files[] FindAll()
		{
			return (Files[]) ActiveRecordBase.FindAll(typeof(Files));
		}

		public static Files Find(int id)
		{
			try
			{
				return (Files)ActiveRecordBase.FindByPrimaryKey(typeof(Files), id);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public static Files[] FindByCustomer(int customerid)
		{
			try
			{
				return (Files[]) ActiveRecordBase.FindAllByProperty(typeof(Files), "CustomerId", customerid);
			}
			catch
			{
				// Any query failure yields null rather than an empty array.
				return null;
			}
		}

		public static Files[] FindByCustomerIdAndFolder(int customerid, int folderId)
		{
			Files[] results;
			try
			{
				// -1 selects the top level: the customer's rows whose ParentFolderId is -1 or
				// NULL; any other value must match exactly.
				if (folderId == -1)
					results = (Files[]) ActiveRecordBase.FindAll(typeof(Files),
						Expression.Eq("CustomerId", customerid), 
						new OrExpression(Expression.Eq("ParentFolderId", folderId),
						Expression.IsNull("ParentFolderId"))
						);
				else
					results = (Files[]) ActiveRecordBase.FindAll(typeof(Files),
						Expression.Eq("CustomerId", customerid), 
						Expression.Eq("ParentFolderId", folderId)
						);
			}
			catch
			{
				results = null;
			}
			return results;
		}

		public static Files[] FindByFolder(int folderId)
		{
			Files[] results;
			try
			{
				results = (Files[]) ActiveRecordBase.FindAll(typeof(Files),
					Expression.Eq("ParentFolderId", folderId));
			}
			catch
			{
				results = null;
			}
			return results;
		}

		public static Files[] FindByCustomer(Customer customer)
		{
			return FindByCustomer(customer.Id);
		}

		public static void DeleteByCustomer(int customerid)
		{
			// Goes through the Delete override, so each folder also removes its contents.
			foreach (Files file in FindByCustomer(customerid))
				file.Delete();
		}

		public static string BuildDirectoryPath(int folderId)
		{
			Files folder = Find(folderId);
			// Recursion stops when Find gives null, as for a missing id; e.g. folder 7 named Docs,
			// with parent 3 named Root whose own parent is missing, builds "" + "\Root" + "\Docs"
			// = "\Root\Docs".
			if (folder == null)
				return "";
			else
				return BuildDirectoryPath(folder.ParentFolderId) + "\\" + folder.Filename;

		}
		
		public override void Delete()
		{
			if (!IsFolder)
				base.Delete();
			else
			{
				// Children are deleted first, each through this same override, so nested folders
				// are emptied depth-first before this row is removed.
				foreach (Files file in FindByFolder(this.Id))
					file.Delete();
				base.Delete();
			}
		}

		protected override void BeforeDelete(IDictionary adapter)
		{
			base.BeforeDelete (adapter);
		}

		public string GetXml()
		{
			return GetXml(0);
		}

		public string GetXml(int tabsNumber)
		{
			string result = "";
			string tabs = "";
			// Builds the indent as tabsNumber tab characters; zero or less gives none.
			for (int i = 0; i < tabsNumber; i++)
				tabs += "\t";
			foreach (PropertyInfo property in GetType().GetProperties())
			{
				// Every public property, Customer included, becomes a lowercase tag; a null value
				// converts to an empty string, and the text is XML-escaped.
				result += tabs+"<" + property.Name.ToLower() + ">" + System.Security.SecurityElement.Escape(Convert.ToString(property.GetValue(this, null))) + "</" + property.Name.ToLower() + ">\r\n";
			}

			return result;
		}

		public static string FindAllToXml()
		{
			Files[] files = FindAll();
			string result = "<files>\r\n";
			foreach(Files file in files)
			{
				result += "\t<file>\r\n";
				// Depth 2 places the property tags one level inside the tab-indented file element.
				result +=	file.GetXml(2);
				result += "\t</file>\r\n";
			}
			result += "</files>";
			return result;
		}
		#endregion
	}
}
