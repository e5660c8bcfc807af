using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Possible.UI.Forms;
using WeldeLio.Properties;

namespace WeldeLio
{
    /// <summary>
    /// The additional contracts (dictionary entries of type 'D'): the list can be edited here,
    /// and the checked entries are handed back through AddContractList as the additional
    /// contracts of the policy. At first the contracts stored on the policy are checked.
    /// </summary>
    public partial class ContractAdditionalEdit : Possible.UI.Forms.Form
    {
        /// <summary>
        /// Receives the checked entries when the dialog is confirmed. If it is left null, OK only
        /// closes the form.
        /// </summary>
        public delegate void AddContractListDelegate(List<Data.ContractDictionary> list);
        public AddContractListDelegate AddContractList = null;

        private Data.ContractDictionary[] contracts;

        public ContractAdditionalEdit(string policyNumber)
        {
            InitializeComponent();
            // Ids of the 'D' contracts already stored on the policy. They decide which entries
            // start checked.
            List<int> chosen = new List<int>();
            foreach (Data.ContractList contract in Data.ContractList.FindByPolicyAndContractType(policyNumber, "D"))
            {
                chosen.Add(contract.ContractDictionaryId);
            }
            LoadData(chosen);
        }

        /// <summary>
        /// Fills the list with the 'D' entries, checking those whose id is given.
        /// </summary>
        private void LoadData(List<int> chosen)
        {
            contracts = Data.ContractDictionary.FindAllByType('D');
            clbContracts.Items.Clear();
            foreach (Data.ContractDictionary contract in contracts)
            {
                // Check state is matched by Id, so checks survive a reload that replaces every
                // item with a fresh object.
                clbContracts.Items.Add(contract, chosen.Contains(contract.Id));
            }
            clbContracts.DisplayMember = "Name";
            tbName.Text = "";
            chkNoValues.Checked = false;
        }

        private List<int> CheckedIds()
        {
            List<int> ids = new List<int>();
            foreach (Data.ContractDictionary contract in clbContracts.CheckedItems)
            {
                ids.Add(contract.Id);
            }
            return ids;
        }

        private void clbContracts_SelectedIndexChanged(object sender, EventArgs e)
        {
            Data.ContractDictionary contract = clbContracts.SelectedItem as Data.ContractDictionary;
            if (contract != null)
            {
                tbName.Text = contract.Name;
                chkNoValues.Checked = contract.SecondType == 1;
            }
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            // Clearing the selection makes the next save create a new entry instead of renaming
            // the selected one.
            clbContracts.SelectedIndex = -1;
            tbName.Text = "";
            chkNoValues.Checked = false;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name saves nothing.
            if (tbName.Text.Trim().Length == 0)
                return;
            Data.ContractDictionary contract = clbContracts.SelectedItem as Data.ContractDictionary;
            if (contract == null)
            {
                contract = new Data.ContractDictionary();
                contract.Type = 'D';
            }
            contract.Name = tbName.Text.Trim();
            // Contracts of second type 1 carry no date, sum or premium (see ContractAdditional).
            contract.SecondType = chkNoValues.Checked ? 1 : 0;
            contract.Save();
            // CheckedIds is read before LoadData clears the items; otherwise every check would be
            // lost on save.
            LoadData(CheckedIds());
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            Data.ContractDictionary contract = clbContracts.SelectedItem as Data.ContractDictionary;
            if (contract == null)
                return;
            // An entry still used by any contract cannot be deleted.
            if (Data.Contract.FindAllByContractType(contract.Id).Length > 0)
            {
                MessageBox.Show(Resources.ContractError, Resources.ContractErrorTitle, MessageBoxButtons.OK);
                return;
            }
            if (MessageBox.Show(string.Format(Resources.ContractDictionaryDeleteConfirm, contract.Name), "",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                contract.Delete();
                // The deleted entry's id matches no reloaded item, so its check simply drops.
                LoadData(CheckedIds());
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            if (AddContractList != null)
            {
                List<Data.ContractDictionary> list = new List<Data.ContractDictionary>();
                foreach (Data.ContractDictionary contract in clbContracts.CheckedItems)
                {
                    list.Add(contract);
                }
                AddContractList(list);
            }
            // Set before Close so the caller sees OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
