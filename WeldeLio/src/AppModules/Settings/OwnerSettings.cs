/*
 * Shows the agent's contact and bank details and the owner password from the settings store when
 * the control loads, and writes them back when Save is clicked. Keys and Boxes are parallel lists:
 * Keys[i] names the setting shown in Boxes[i], so both must keep the same order and length. The
 * ask-at-startup flag is stored as the text "true" or "false".
 */
using System;
using System.Windows.Forms;

namespace WeldeLio.AppModules.Settings
{
    /// <summary>
    /// Dane agenta (na wydrukach, w raportach i w zgłoszeniach) oraz hasło właściciela,
    /// o które program pyta przy starcie, gdy OwnerPasswordAsk jest włączone.
    /// </summary>
    public partial class OwnerSettings : UserControl
    {
        private static readonly string[] Keys = { "ForeName", "LastName", "Company", "Street", "PostCode", "City", "Nip", "Phone", "Email", "Bank", "AccountNumber" };

        public OwnerSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new array is built on every read, in the same order as Keys.
        /// </summary>
        private TextBox[] Boxes
        {
            get { return new TextBox[] { tbForeName, tbLastName, tbCompany, tbStreet, tbPostCode, tbCity, tbNip, tbPhone, tbEmail, tbBank, tbAccountNumber }; }
        }

        private void OwnerSettings_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < Keys.Length; i++)
                Boxes[i].Text = WeldeLio.Data.Settings.Get(Keys[i]);
            tbPassword.Text = WeldeLio.Data.Settings.Get("OwnerPassword");
            // Only the exact, case-sensitive text "true" ticks the box. Null, "True" or anything
            // else leaves it unticked.
            cbPasswordAsk.Checked = WeldeLio.Data.Settings.Get("OwnerPasswordAsk") == "true";
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Keys.Length; i++)
                WeldeLio.Data.Settings.Set(Keys[i], Boxes[i].Text.Trim());
            // The password is trimmed as well, so leading or trailing spaces typed in it are not
            // kept.
            WeldeLio.Data.Settings.Set("OwnerPassword", tbPassword.Text.Trim());
            WeldeLio.Data.Settings.Set("OwnerPasswordAsk", cbPasswordAsk.Checked ? "true" : "false");
            MessageBox.Show(WeldeLio.Properties.Resources.DataWrittenOk);
        }
    }
}
