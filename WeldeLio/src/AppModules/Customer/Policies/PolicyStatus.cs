/*
 * Lets the user pick a policy status from a combo box bound to all stored status records. On save
 * it passes the chosen record to the AddStatus callback, using its own button handlers in place of
 * those inherited from the Contract form.
 */
using System;
using Telerik.Reporting;
using WeldeLio.AppModules;
using WeldeLio.Data;

namespace WeldeLio.AppModules.Customer.Policies {
    public class PolicyStatus : Contract {
        public delegate void AddStatusDelegate(WeldeLio.Data.PolicyStatus stat);
        public AddStatusDelegate AddStatus;

        public PolicyStatus(char type)
            : base(type, -1) {

            Logging.Debug("[PolicyStatus] Initializing");
            base.Text = "Statusy polis";
            label1.Text = "Nazwa statusu:";
            LoadDictionary();

            // Removing the inherited handlers first stops a click from running both the Contract
            // logic and this form's.
            btSave.Click -= new System.EventHandler(base.btSave_Click);
            btEditDictionary.Click -= new System.EventHandler(base.btEditDictionary_Click);
            btSave.Click += new System.EventHandler(btSave_Click);
            btEditDictionary.Click += new System.EventHandler(btEditDictionary_Click);
        }

        private void LoadDictionary() {
            cbContractName.DataSource = WeldeLio.Data.PolicyStatus.FindAll();
            cbContractName.DisplayMember = "Status";
            cbContractName.ValueMember = "Id";
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            ((System.Windows.Forms.Control)(this.btEditDictionary)).Click += new System.EventHandler(btEditDictionary_Click);
            // 
            // PolicyStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(387, 85);
            this.Name = "PolicyStatus";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// ShowDialog blocks until the editor closes, so the rebind afterwards shows any statuses
        /// changed there.
        /// </summary>
        private void btEditDictionary_Click(object sender, EventArgs e) {
            if (cbContractName.SelectedIndex != -1) {
                ContractDictionary form = new ContractDictionary('S');
                form.ShowDialog();
                LoadDictionary();
            } else {
                ContractDictionary form = new ContractDictionary('S');
                form.ShowDialog();
                LoadDictionary();
            }
        }

        /// <summary>
        /// AddStatus must be assigned before Save is clicked, since Invoke on a null delegate
        /// throws.
        /// </summary>
        void btSave_Click(object sender, EventArgs e) {
            AddStatus.Invoke((WeldeLio.Data.PolicyStatus)cbContractName.SelectedItem);
            this.Close();
        }
    }
}
