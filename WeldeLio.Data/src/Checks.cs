/*
 * Maps rows of the Checks table through Castle ActiveRecord, holding a sequence-generated key, an
 * insurance kind stored as an integer column, and a count, with static helpers that load or delete
 * records.
 */
using System;
using Castle.ActiveRecord;

namespace WeldeLio.Data
{
	[ActiveRecord("Checks")]
	public class Checks : ActiveRecordBase
	{
		public enum CheckInsuranceTypeNames
		{
			DrivingInsurance,
			FortuneInsurance
		}

		#region Primary Keys And Properties

		/// <summary>
		/// Starts at -1 until the sequence assigns a key on save.
		/// </summary>
		private int _id = -1;

		[PrimaryKey(PrimaryKeyType.Sequence, "CheckId")] 
		public int Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}


		private int _checkInsuranceTypeId = -1;

		[Property("CheckInsuranceTypeId", NotNull=true)] 
		public CheckInsuranceTypeNames CheckInsuranceType
		{
			get
			{
				// Only 0 (DrivingInsurance) reads back as DrivingInsurance; any other stored
				// value, including the initial -1, reads back as FortuneInsurance.
				if (_checkInsuranceTypeId == (int)CheckInsuranceTypeNames.DrivingInsurance)
					return CheckInsuranceTypeNames.DrivingInsurance;
				else
					return CheckInsuranceTypeNames.FortuneInsurance;
			}
			set
			{
				_checkInsuranceTypeId = (int)value;
			}
		}


		/// <summary>
		/// Count field
		/// </summary>
		private int _count;

		/// <summary>
		///  Count
		/// </summary>
		[Property("Count")] 
		public int Count
		{
			get { return _count;}
			set { _count = value;}
		}
		#endregion

		#region Other Methods

		public static void DeleteAll()
		{
			ActiveRecordBase.DeleteAll(typeof(Checks));
		}

		public static Checks[] FindAll()
		{
			return (Checks[]) ActiveRecordBase.FindAll(typeof(Checks));
		}

		public static Checks Find(int id)
		{
			try
			{
				return (Checks)ActiveRecordBase.FindByPrimaryKey(typeof(Checks), id);
			}
			catch (Exception)
			{
				// Any lookup failure, such as an unknown id, returns null instead of throwing.
				return null;
			}
		}
		#endregion
	}
}
