/*
 * Declares callback signatures nested in the CustomerData form for deleting a credit, deleting a
 * fund and saving a credit.
 */
using System.Net.Mail;
using System.Windows.Forms;

using Possible.UI.Forms;
using System.Web.Services.Protocols;
using Telerik.Reporting;
using OpenNETCF.Desktop.Communication;
using DotNetOpenMail;
using System.Web;
using WeldeLio;

namespace WeldeLio
{
	public partial class CustomerData : Possible.UI.Forms.Form
	{
		public delegate void DeleteCreditDelegate();
		public delegate void DeleteFundDelegate();
		/// <summary>
		/// Every credit field, including the value and interest, is passed as a string, so any
		/// parsing is left to the handler.
		/// </summary>
		public delegate void SaveCreditDelegate(
			string bankName, string creditValue, string interestValue, string currency, string desc);
	}
}
