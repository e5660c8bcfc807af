/*
 * Edits one of three lookup lists, chosen by a type character: 'T' for policy types, 'S' for
 * policy statuses and any other value for main contracts, which are stored with type 'G'. LoadData
 * sets the captions and binds the list box to the matching records. Selecting an item copies its
 * name into the text box. New clears the selection so that Save creates a record instead of
 * updating one. Save and Delete both rebind the list afterwards and select its first entry.
 */
using System;
using System.Windows.Forms;
using WeldeLio.Data;

namespace WeldeLio
{
    public partial class ContractDictionary : Form
    {
		/// <summary>
		/// Stays 'G' when the parameterless constructor is used; any character other than 'T' or
		/// 'S' takes the main-contract branches throughout.
		/// </summary>
		private char type = 'G';
		
		public ContractDictionary(char type)
		{
			InitializeComponent();
			// Must be set before LoadData, which branches on it.
			this.type = type;
			this.LoadData();
		}
		
		private void LoadData() {
			// Only the 'T' and 'S' cases change the captions; the default case keeps the
			// designer's contract captions.
			switch(type) {
				case 'T':
					this.Text = "Lista typów polis";
					this.groupBox1.Text = "Dostępne typy";
					this.label1.Text = "Nazwa typu:";
					this.LoadTypes();
					break;
				case 'S':
					this.Text = "Lista statusów polis";
					this.groupBox1.Text = "Dostępne statusy";
					this.label1.Text = "Nazwa statusu:";
					this.LoadStatus();
					break;
				default:
					this.LoadContracts();
					break;
			}
			// Setting index 0 raises SelectedIndexChanged, which fills the name box from the first
			// item.
			if(this.listContracts.Items.Count > 0) {
				this.listContracts.SelectedIndex = 0;
			}
		}

        public ContractDictionary()
        {
            InitializeComponent();
            this.LoadData();
        }
        
        private void LoadContracts() {
            // Loads only type 'G' entries, the same type btSave_Click assigns to new contracts.
            this.listContracts.DataSource = WeldeLio.Data.ContractDictionary.FindAllByType('G');
            this.listContracts.DisplayMember = "Name";
            this.listContracts.ValueMember = "Id";
            this.listContracts.SelectedValue = "Id";
        }
        
        private void LoadTypes() {
            this.listContracts.DataSource = PolicyType.FindAll();
            this.listContracts.DisplayMember = "Type";
            this.listContracts.ValueMember = "Id";
            this.listContracts.SelectedValue = "Id";
        }
        
        private void LoadStatus() {
            this.listContracts.DataSource = PolicyStatus.FindAll();
            this.listContracts.DisplayMember = "Status";
            this.listContracts.ValueMember = "Id";
            this.listContracts.SelectedValue = "Id";
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            // With no selection, SelectedItem is null, so btSave_Click creates a new record
            // instead of updating one.
            this.listContracts.SelectedIndex = -1;
            this.tbContractName.Text = "";
        }

        private void listContracts_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(this.listContracts.SelectedIndex != -1) {
            	switch(this.type) {
            		case 'T':
            			this.tbContractName.Text = ((PolicyType)this.listContracts.SelectedItem).Type;
            			break;
            		case 'S':
            			this.tbContractName.Text = ((PolicyStatus)this.listContracts.SelectedItem).Status;
            			break;
            		default:
		                this.tbContractName.Text = ((WeldeLio.Data.ContractDictionary)this.listContracts.SelectedItem).Name;
		            	break;
            	}
	        }
            else
            {
                // Clears the box when there is no selection, for example after btNew_Click.
                this.tbContractName.Text = "";
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
			if(this.listContracts.SelectedIndex != -1)
			{
				// listContracts.Text is the display text of the selected item, placed into the
				// confirmation message.
				if(MessageBox.Show(string.Format(WeldeLio.Properties.Resources.ContractDictionaryDeleteConfirm, this.listContracts.Text), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					bool deleted = false;
					// Each branch deletes only when Policy reports that no policy uses the Id;
					// otherwise deleted stays false and the user is told why.
					switch(this.type) {
						case 'T':
							if(!Policy.IsTypeUsed(((PolicyType)this.listContracts.SelectedItem).Id)) {
								((PolicyType)this.listContracts.SelectedItem).Delete();
								deleted = true;
							}
							break;
						case 'S':
							if(!Policy.IsStatusUsed(((PolicyStatus)this.listContracts.SelectedItem).Id)) {
								((PolicyStatus)this.listContracts.SelectedItem).Delete();
								deleted = true;
							}
							break;
						default:
							if(!Policy.IsMainContractUsed(((WeldeLio.Data.ContractDictionary)this.listContracts.SelectedItem).Id)) {
								((WeldeLio.Data.ContractDictionary)this.listContracts.SelectedItem).Delete();
								deleted = true;
							}
							break;
					}
					if(!deleted) {
						MessageBox.Show(WeldeLio.Properties.Resources.DictionaryCanNotBeDeleted, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					
					// Rebinds the list whether or not the delete happened; LoadData already
					// selects index 0 when the list is not empty.
					this.LoadData();
					if(this.listContracts.Items.Count > 0) {
						this.listContracts.SelectedIndex = 0;
					}
				}
			}
        }

        private void btSave_Click(object sender, EventArgs e)
        {
        	switch(this.type) {
        		case 'T':
		            PolicyType type;
		            // An existing item is changed in place and saved; without a selection, a new
		            // object with Id -1 is sent to Create.
		            if (this.listContracts.SelectedItem != null)
		            {
		                type = ((PolicyType)this.listContracts.SelectedItem);
		                type.Type = this.tbContractName.Text;
		                type.Save();
		            }
		            else
		            {
		                type = new PolicyType();
		                type.Id = -1;
		                type.Type = this.tbContractName.Text;
		                type.Create();
		            }
        			break;
        		case 'S':
        			PolicyStatus status;
		            if (this.listContracts.SelectedItem != null)
		            {
		                status = ((PolicyStatus)this.listContracts.SelectedItem);
		                status.Status = this.tbContractName.Text;
		                status.Save();
		            }
		            else
		            {
		                status = new PolicyStatus();
		                status.Id = -1;
		                status.Status = this.tbContractName.Text;
		                status.Create();
		            }
        			break;
        		default:
		            // A fresh object is built on every save; only its Id, copied from the
		            // selection when there is one, tells an edit from a new entry.
		            WeldeLio.Data.ContractDictionary stuff = new WeldeLio.Data.ContractDictionary();
		            stuff.Name = this.tbContractName.Text;
		            stuff.Type = 'G';
		            if (this.listContracts.SelectedIndex != -1)
		            {
		                stuff.Id = ((WeldeLio.Data.ContractDictionary)this.listContracts.SelectedItem).Id;
		            }
		            stuff.Save();
        			break;
        	}
            // Rebinding picks up the saved change; an empty list gets index -1, which clears the
            // name box.
            this.LoadData();
            if (this.listContracts.Items.Count > 0)
            {
                this.listContracts.SelectedIndex = 0;
            } else {
                this.listContracts.SelectedIndex = -1;
            }
        }
    }
}
