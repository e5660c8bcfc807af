/*
 * Persists tips with an owner, title and content through Castle ActiveRecord and offers simple
 * static lookups, plus a helper that reads a Settings value or falls back to an empty string.
 */
namespace WeldeLio.Data
{
	using Castle.ActiveRecord;
	using NHibernate.Expression;

	#region Tips
	[ActiveRecord("Tips")]
	public class Tips : ActiveRecordBase
	{
		private int _tipid;
		private string _owner;
		private string _title;
		private string _content;

		[PrimaryKey(PrimaryKeyType.Identity, "TipId")]
		public int Id
		{
			get
			{ return _tipid; }
			set
			{ _tipid = value; }
		}

		[Property("Owner", Length = 50)]
		public string Owner
		{
			get {  return _owner; }
			set {  _owner = value; }
		}

		[Property("Title", Length = 150)]
		public string Title
		{
			get { return _title; }
			set { _title = value; }
		}

		[Property("Content")]
		public string Content
		{
			get { return _content; }
			set { _content = value; }
		}

		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll(typeof(Tips));
		}

		public static Tips[] FindAll()
		{
			return (Tips[])ActiveRecordBase.FindAll(typeof(Tips));
		}

		public static Tips Find(int id)
		{
			// Unlike Find in the neighbouring classes, no exception is caught here, so lookup
			// failures reach the caller.
			return (Tips)ActiveRecordBase.FindByPrimaryKey(typeof(Tips), id);
		}

		public static Tips FindByOwner(string owner)
		{
			// Returns the first tip for the owner, or null when none matches.
			return (Tips)ActiveRecordBase.FindFirst(typeof(Tips), Expression.Eq("Owner", owner));
		}

		public static string IfNotNull(Settings sett)
		{
			if (sett != null) return sett.Value;
			else return "";
		}
	}
	#endregion
}
