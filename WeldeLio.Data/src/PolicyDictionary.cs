/*
 * Declares a savable named-entry contract and a two-value insurance kind.
 */
using Castle.ActiveRecord;


namespace WeldeLio.Data
{
	public interface IPolicyDictionary
	{
		int Id { get;set; }
		string Name { get;set; }
		void Save();
	}

	public enum InsuranceType_
	{
		Estate = 0,
		Communication = 1
	}
}
