/*
 * Maps one row of the Contract table through Castle ActiveRecord, with each property bound to the
 * column named in its attribute. The static finders and deleters wrap ActiveRecordBase queries,
 * and the policy-based ones match on the PolicyName property. The contract's dictionary entry is
 * not stored on the object; it is looked up by ContractDictionaryId each time it is needed. GetXml
 * turns the public properties into indented, escaped XML elements for export.
 */
using System;
using NHibernate.Expression;
using Castle.ActiveRecord;
using Castle.ActiveRecord.Queries;
using System.Reflection;

namespace WeldeLio.Data
{
	/// <summary>
	/// Contract attached to a policy through its policy number and typed through
	/// ContractDictionaryId.
	/// </summary>
	[ActiveRecord("Contract")]
	public class Contract : ActiveRecordBase
	{
		public Contract()
		{
		}

		#region [ Fields ]
		private int _contractid;
		private int _contractdictionaryid;
		private string _policyid;
		private Policy _policy_obj;
        private DateTime _startdate;
        private float _contracttotal;
        private float _payment;
		#endregion

		#region [ Properties ]
		/// <summary>
		/// Native key generation lets the database assign ContractId on insert, so the value set
		/// before saving is replaced.
		/// </summary>
		[PrimaryKey(PrimaryKeyType.Native, "ContractId")]
		public int Id
		{
			get {return _contractid;}
			set {_contractid = value;}
		}

		[Property("ContractDictionaryId", NotNull = true)]
		public int ContractDictionaryId
		{
			get {return _contractdictionaryid;}
			set {_contractdictionaryid = value;}
		}

		/// <summary>
		/// The property is named PolicyName but holds the policy number; FindByPolicy queries by
		/// this property name.
		/// </summary>
		[Property("PolicyNumber", NotNull = true, Length = 50)]
		public string PolicyName
		{
			get {return _policyid;}
			set {_policyid = value;}
		}

        [Property("StartDate")]
        public DateTime StartDate
        {
            get { return _startdate; }
            set { _startdate = value; }
        }

        [Property("ContractTotal")]
        public Single ContractTotal
        {
            get{return _contracttotal;}
            set{_contracttotal = value;}
        }

        [Property("Payment")]
        public float Payment
        {
            get{return _payment; }
            set{_payment = value;}
        }


		#endregion
		/// <summary>
		/// Each read runs a new ContractDictionary.Find with the stored id, so loops should read it
		/// once per contract.
		/// </summary>
		public ContractDictionary ContractDictionary { 
			get {return ContractDictionary.Find(_contractdictionaryid);} 
		}
		
		#region [ ListView helpers ]
		
		public string ListView
		{
			get
			{
				return PolicyName;
			}
		}

		public string ContractName
		{
			get
			{
                // Null when the dictionary entry no longer exists.
                ContractDictionary cd = ContractDictionary.Find(ContractDictionaryId);
                if (cd != null)
                    return cd.Name;
                else
                    return null;
			}
		}
		
		#endregion [ ListView helpers ]
				
		#region [ returns  ]
		
		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll(typeof(Contract));
		}
		public static Contract[] FindAll()
		{
			return (Contract[]) ActiveRecordBase.FindAll(typeof(Contract));
		}
		/// <summary>
		/// Any exception, whether from a missing row or a failed query, is turned into null, so
		/// callers cannot tell the two apart.
		/// </summary>
		public static Contract Find(int id)
		{
			try
			{
				return (Contract) ActiveRecordBase.FindByPrimaryKey(typeof(Contract), id);
			}
			catch(Exception) { return null; } 
		}
		
		public static Contract[] FindByPolicy(string policyid)
		{
			return (Contract[]) ActiveRecordBase.FindAllByProperty(
				typeof(Contract), 
				"PolicyName", 
				policyid
			); 
		}

		public static Contract[] FindAllByContractType(int contractId)
		{
			return (Contract[]) ActiveRecordBase.FindAllByProperty(typeof(Contract), "ContractDictionaryId", contractId);
		}
				
		/// <summary>
		/// Contracts are loaded first and then deleted one at a time, each through its own Delete
		/// call.
		/// </summary>
		public static void DeleteByPolicy(string policyid)
		{
			foreach(Contract c in FindByPolicy(policyid))
				c.Delete();
		}

		/// <summary>
		/// For every contract of the policy, the dictionary entry is loaded to compare its Type
		/// character; only contracts whose type matches are deleted.
		/// </summary>
		public static void DeleteByPolicyAndType(string policyid, char contractType)
		{
			foreach(Contract c in FindByPolicy(policyid))
				if(c.ContractDictionary.Type == contractType)
					c.Delete();
		}

		public string GetXml()
		{
			return this.GetXml(0);
		}

		/// <summary>
		/// Example: with tabsNumber 2 and PolicyName "A&amp;B", the line written is two tabs, then
		/// "&lt;policyname&gt;A&amp;amp;B&lt;/policyname&gt;", then CR LF. Computed properties such
		/// as ListView and ContractName are written too, and ContractName runs its own dictionary
		/// lookup.
		/// </summary>
		public string GetXml(int tabsNumber)
		{
			string xml = "";	// returned xml
			// generate tabs		
			string tabs = "";
			for(int i = 0; i < tabsNumber; i++)
				tabs = tabs + "\t";
			
			PropertyInfo[] props = this.GetType().GetProperties();
			
			foreach(PropertyInfo prop in props)
			{
				// Skipped so the export does not load the dictionary record or print the object.
				if(prop.Name.Equals("ContractDictionary")) continue;
				// Convert.ToString turns a null value into an empty string, so the element is
				// still written with no content.
				object val = prop.GetValue(this, null);
				if(prop!=null ) 
                    xml = xml + tabs + "<" + prop.Name.ToLower() + ">" + System.Security.SecurityElement.Escape(Convert.ToString(val)) + "</" + prop.Name.ToLower() + ">\r\n";
			}

			return xml;
		}
		#endregion
	}
}
