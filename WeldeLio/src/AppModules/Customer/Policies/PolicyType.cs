/*
 * Turns the Contract form into a picker for policy types. The combo box lists every
 * Data.PolicyType, showing Type and using Id as the value. Saving passes the selected entry to the
 * AddType delegate and closes the form.
 */
using System;
using System.Windows.Forms;
using WeldeLio.Data;
namespace WeldeLio.AppModules.Customer.Policies {
    public class PolicyType : Contract {
        public delegate void AddTypeDelegate(Data.PolicyType type);
        public AddTypeDelegate AddType;
        public PolicyType(char type) : base(type, -1) {
            Logging.Debug("[PolicyType] Initializing");
            Text = "Typy polis";
            label1.Text = "Nazwa typu:";
            LoadDictionary();
            // The base handlers are detached before this class's own are attached, so these
            // buttons run the policy-type behaviour instead of the contract one.
            btSave.Click -= new System.EventHandler(base.btSave_Click);
            btEditDictionary.Click -= new System.EventHandler(base.btEditDictionary_Click);
            btSave.Click += new System.EventHandler(btSave_Click);
            btEditDictionary.Click += new System.EventHandler(btEditDictionary_Click);
        }
        private void LoadDictionary() {
            cbContractName.DataSource = Data.PolicyType.FindAll();
            cbContractName.DisplayMember = "Type";
            cbContractName.ValueMember = "Id";
        }
        private void btEditDictionary_Click(object sender, EventArgs e) {
            if(cbContractName.SelectedIndex != -1)
                new ContractDictionary('T').ShowDialog();
            else
                new ContractDictionary('T').ShowDialog();
            // Reloading after the dialog closes makes entries edited there appear in the combo
            // box.
            LoadDictionary();
        }
        private void btSave_Click(object sender, EventArgs e) {
            AddType.Invoke((Data.PolicyType)cbContractName.SelectedItem);
            Close();
        }
    }
}
