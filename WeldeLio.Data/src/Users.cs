/*
 * Maps user accounts with a username and a password digest kept in the Pass column. MakePassword
 * hashes text to uppercase hex SHA-1. Authorize loads the user by name and compares that digest
 * with the stored one, ignoring case. GetXml and FindAllToXml emit one tag per public property.
 */
using System;
using System.Reflection;
using Castle.ActiveRecord;
using NHibernate.Expression;
using System.Security.Cryptography;
using System.Text;

namespace WeldeLio.Data
{
	[ActiveRecord("Users")]
	public class Users : ActiveRecordBase
	{
		#region Primary Keys And Properties
		/// <summary>
		/// Identifier field
		/// </summary>
		private int _userid;

		/// <summary>
		///  UserId
		/// </summary>
		[PrimaryKey(PrimaryKeyType.Sequence, "UserId")] 
		public int Id
		{
			get { return _userid;}
			set { _userid = value;}
		}

		/// <summary>
		/// Username field
		/// </summary>
		private string _username;

		/// <summary>
		///  Username
		/// </summary>
		[Property("Username", Length=50, NotNull=true)] 
		public string Username
		{
			get { return _username;}
			set { _username = value;}
		}

		/// <summary>
		/// Authorize only matches if this holds MakePassword output, not the plain password.
		/// </summary>
		private string _password;

		/// <summary>
		///  Password
		/// </summary>
		[Property("Pass", Length=128, NotNull=true)] 
		public string Password
		{
			get { return _password;}
			set { _password = value;}
		}
		#endregion

		#region Other Methods
		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll(typeof(Users));
		}

		public static void Delete(int id)
		{
			Delete(Find(id));
		}
		
		public static Users[] FindAll()
		{
			return (Users[]) ActiveRecordBase.FindAll(typeof(Users));
		}

		public static Users Find(int id)
		{
			try
			{
				return (Users)ActiveRecordBase.FindByPrimaryKey(typeof(Users), id);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public static Users FindByUsername(string username)
		{
			// Authorize treats a null result as an unknown user.
			return (Users) ActiveRecordBase.FindFirst(typeof(Users), NHibernate.Expression.Expression.Eq("Username", username));
		}

		public static bool Authorize(string username, string password)
		{
			Users user = FindByUsername(username);
			// Lowercasing both sides lets a stored digest in either hex case match.
			if (user != null && user.Password.ToLower() == MakePassword(password).ToLower())
				return true;
			return false;
		}
		
		public static string MakePassword(string password)
		{
			// SHA-1 yields 20 bytes; BitConverter prints them as dash-separated pairs like
			// "0A-1B", and dropping the dashes leaves 40 hex characters. Encoding.Default is the
			// machine's code page, so non-ASCII passwords hash differently across systems.
			return BitConverter.ToString(new SHA1CryptoServiceProvider().ComputeHash(
				Encoding.Default.GetBytes(password))).Replace("-", string.Empty);
		}

		public string GetXml()
		{
			return GetXml(0);
		}

		public string GetXml(int tabsNumber)
		{
			string result = "";
			string tabs = "";
			for (int i = 0; i < tabsNumber; i++)
				tabs += "\t";
			foreach (PropertyInfo property in GetType().GetProperties())
			{
				// Values are appended as plain text; a null value adds nothing between the tags.
				result += tabs+"<" + property.Name.ToLower() + ">" + property.GetValue(this, null) + "</" + property.Name.ToLower() + ">\r\n";
			}

			return result;
		}

		public static string FindAllToXml()
		{
			Users[] users = FindAll();
			string result = "<users>\r\n";
			foreach(Users user in users)
			{
				result += "\t<user>\r\n";
				result +=	user.GetXml(2);
				result += "\t</user>\r\n";
			}
			result += "</users>";
			return result;
		}
		#endregion
	}
}
