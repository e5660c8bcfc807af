/*
 * Maps the CalendarEventType table to an ActiveRecord entity holding a type name, a background
 * colour split into red, green and blue parts, a read-only flag and a reminder period in hours.
 * Static helpers wrap the ActiveRecordBase queries for the whole table, for editable rows only and
 * for a single row by key. ToString writes the fields as indented XML elements. Deleting a type
 * first runs BeforeDelete, which refuses while calendar entries still refer to its Id.
 */
using System.Collections;
using NHibernate;
using NHibernate.Expression;
using Castle.ActiveRecord;

namespace WeldeLio.Data
{
	[ActiveRecord("CalendarEventType")]
	public class CalendarEventType: ActiveRecordBase
	{
		/// <summary>
		/// Identity key set by the database on insert; TypeNameShort branches on it.
		/// </summary>
		private int _calendareventtypeid;
		private string _typename;
		private int _typebackcolorr;
		private int _typebackcolorg;
		private int _typebackcolorb;
		private int _mode;
		/// <summary>
		/// Compared with "n" by FindAllEditable, so only rows storing exactly "n" count as
		/// editable.
		/// </summary>
		private string _readonly;
		private int _eventtyperemindhours;

		[PrimaryKey(PrimaryKeyType.Identity, "CalendarEventTypeId")]
		public int Id
		{
			get { return _calendareventtypeid; }
			set { _calendareventtypeid = value; }
		}

		[Property("TypeName", NotNull = true, Length =50)]
		public string TypeName
		{
			get { return _typename; }
			set { _typename = value; }
		}

		[Property("TypeBackColorR", NotNull = true)]
		public int TypeBackColorR
		{
			get { return _typebackcolorr; }
			set { _typebackcolorr = value; }
		}

		[Property("TypeBackColorG", NotNull = true)]
		public int TypeBackColorG
		{
			get { return _typebackcolorg; }
			set { _typebackcolorg = value; }
		}

		[Property("TypeBackColorB", NotNull = true)]
		public int TypeBackColorB
		{
			get { return _typebackcolorb; }
			set { _typebackcolorb = value; }
		}

		[Property("ReadOnly", NotNull = true)]
		public string ReadOnly
		{
			get { return _readonly; }
			set { _readonly = value; }
		}

		[Property("EventTypeRemindHours")]
		public int EventTypeRemindHours
		{
			get { return _eventtyperemindhours; }
			set { _eventtyperemindhours = value; }
		}

		public string TypeNameShort
		{
			get
			{
				// Fixed ids map to one-letter tags; id 7 and every id not listed here, including
				// an unsaved 0, fall through to "()".
				if (_calendareventtypeid==1) return "(S)";
				if (_calendareventtypeid==2) return "(P)";
				if (_calendareventtypeid==3) return "(W)";
				if (_calendareventtypeid==4) return "(U)";
				if (_calendareventtypeid==5) return "(I)";
				if (_calendareventtypeid==6) return "(R)";
				if (_calendareventtypeid==8) return "(T)";		
				return "()";
			}
		}

		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll( typeof(CalendarEventType) );
		}

		public static CalendarEventType[] FindAll()
		{
			return (CalendarEventType[])ActiveRecordBase.FindAll( typeof(CalendarEventType) );
		}

		public static CalendarEventType[] FindAllEditable()
		{
			// Filters on ReadOnly equal to "n"; a row holding any other value is left out.
			return (CalendarEventType[])ActiveRecordBase.FindAll( typeof(CalendarEventType), Expression.Eq("ReadOnly","n") );
		}
		
		public static CalendarEventType Find(int id)
		{
			// Any exception from the lookup, not only a missing key, is turned into a null result.
			try
			{
				return (CalendarEventType)ActiveRecordBase.FindByPrimaryKey( typeof(CalendarEventType), id );
			}
			catch
			{
				return null;
			}
		}
		public override string ToString()
		{
			// Only the type name is escaped, since it is the one free-text field; the colour
			// elements come out in R, B, G order and Id is not written.
			return "\r\n\t\t\t"+
				"<typename>"+System.Security.SecurityElement.Escape(_typename)+"</typename>\r\n\t\t\t"+
				"<typebackcolorr>"+_typebackcolorr.ToString()+"</typebackcolorr>\r\n\t\t\t"+
				"<typebackcolorb>"+_typebackcolorb.ToString()+"</typebackcolorb>\r\n\t\t\t"+
				"<typebackcolorg>"+_typebackcolorg.ToString()+"</typebackcolorg>\r\n\t\t\t"+
				"<readonly>"+_readonly.ToString()+"</readonly>\r\n\t\t\t"+
				"<eventtyperemindhours>"+_eventtyperemindhours.ToString()+"</eventtyperemindhours>\r\n\t\t\t";

		}

		/// <summary>
		/// The record's own Id is used; the state handed to the hook holds the mapped properties.
		/// </summary>
		protected override void BeforeDelete(IDictionary adapter)
		{
			// Uses the entity's own key, because the adapter holds only the mapped property
			// values.
			int id = Id;
			Calendar[] cc = Calendar.FindByEventType(id);
			// Throwing here stops the delete of a type that calendar entries still use.
			if (cc != null && cc.Length > 0) throw new System.InvalidOperationException("Event type is still used by calendar entries.");
			
			// Reached only when no calendar entry uses this type, so the delete goes ahead.
			base.BeforeDelete (adapter);

		}
	}
}
