/*
 * Base user control for customer data editors: one static flag shared by all instances, plus
 * virtual save and change-check hooks for subclasses to override.
 */
using System.Windows.Forms;
using Possible.UI.Forms;
using WeldeLio.Data;

namespace WeldeLio.AppModules.Customer
{
	/// <summary>
	/// Summary description for CustomerDataMain.
	/// </summary>
	public class CustomerDataMain : PossibleUserControl
	{
		private static bool disableCustomerChecks;

		public static bool DisableCustomerChecks
		{
			get { return disableCustomerChecks; }
			set { disableCustomerChecks = value; }
		}

		/// <summary>
		/// Passed by ref so an override can replace the caller's customer object.
		/// </summary>
		public virtual void SaveCustomerData(ref WeldeLio.Data.Customer cs)
		{

		}

		public virtual bool CheckChanges(WeldeLio.Data.Customer cs)
		{
			return true;
		}
	}
}
