/*
 * Lets the user attach additional contracts to one policy. The left list shows dictionary entries
 * of type 'D', the right list shows the policy's saved contracts of that type, and the edit group
 * holds start date, sum and premium. Picking in either list clears the other and enables or
 * disables the edit fields by the entry's SecondType; those Enabled states then decide what Add
 * and Save write. Add, Save and Delete write straight to the Data layer and then reload the right
 * list from storage, while the editor dialog's button reloads the left one.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Possible.UI.Forms;
using WeldeLio.Data;
using WeldeLio.Properties;

namespace WeldeLio
{
	public class ContractAdditional : System.Windows.Forms.Form
	{
		/// <summary>
		/// The policy whose number is used both to load the chosen contracts and as the PolicyName
		/// of every contract added here.
		/// </summary>
		private Policy policy;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Bound to ContractDictionary entries; the handlers cast its SelectedItem and Items to
		/// that type.
		/// </summary>
		private Possible.UI.Forms.ListBox listContracts;
		private Possible.UI.Forms.GroupBox groupBox1;
		private Possible.UI.Forms.GroupBox groupBox3;
		/// <summary>
		/// Bound to Contract objects rebuilt by LoadChoosedContracts, so its items are replaced
		/// after every add or delete.
		/// </summary>
		private Possible.UI.Forms.ListBox listChoosedContracts;
		private Possible.UI.Forms.Button btClose;
		private Possible.UI.Forms.Button btSaveContract;
		private Possible.UI.Forms.Button btAddContract;
		private Possible.UI.Forms.GroupBox groupBox4;
		private Possible.UI.Forms.Label label3;
		private Possible.UI.Forms.Label label5;
		private Possible.UI.Forms.Label label4;
		private Possible.UI.Forms.DatePicker dpContractDate;
		private Possible.UI.Forms.Button btDeleteContract;
		private Possible.UI.Forms.MoneyTextBox tbPayment;
		private Possible.UI.Forms.MoneyTextBox tbContractTotal;
		/// <summary>
		/// Disabled and placed at the same position as dpContractDate; only its Visible flag
		/// changes at run time.
		/// </summary>
		private Possible.UI.Forms.TextBox tbDateHide;
		private Possible.UI.Forms.Button button1;
		/// <summary>
		/// -2 means no dictionary entry is selected, so saving creates a new entry instead of
		/// overwriting one.
		/// </summary>
		private int Index = -2;
		/// <summary>
		/// Stays -2 until a chosen contract is picked; btSaveContract_Click only acts when this is
		/// 0 or more.
		/// </summary>
		private int IndexChoosed = -2;

		/// <summary>
		/// The lists are bound after InitializeComponent because the controls do not exist before
		/// it, and the designer's date value is replaced by today.
		/// </summary>
		public ContractAdditional(Policy policy)
		{
			this.policy = policy;
			InitializeComponent();
			listContracts.DataSource = Data.ContractDictionary.FindAllByType('D');
			listContracts.DisplayMember = "Name";
			LoadChoosedContracts(policy);
			// Binding a DataSource selects the first item, so both lists are cleared to start with
			// nothing selected.
			listContracts.SelectedIndex = -1;
			listChoosedContracts.SelectedIndex = -1;
			dpContractDate.Value = DateTime.Today;
		}

		/// <summary>
		/// Builds a fresh ArrayList on each call and rebinds the list to it, so any earlier
		/// selection and item references are dropped.
		/// </summary>
		private void LoadChoosedContracts(Policy policy)
		{
			ArrayList additionalContracts = new ArrayList();
			foreach (Data.Contract contract in Data.Contract.FindByPolicy(policy.PolicyNumber))
			{
				if (contract.ContractDictionary != null)
				{
					if (contract.ContractDictionary.Type.Equals('D'))
					{
						additionalContracts.Add(contract);
					}
				}
				else
				{
					// Loading also deletes any contract of this policy whose dictionary entry is
					// gone; only type 'D' contracts are listed.
					contract.Delete();
				}
			}
			listChoosedContracts.DataSource = additionalContracts;
			listChoosedContracts.DisplayMember = "ContractName";
		}

		private void btClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Unlike the chosen-list handler, this one fills in no values, so for a SecondType other
		/// than 1 the fields keep whatever was last shown or typed.
		/// </summary>
		private void listContracts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listContracts.SelectedIndex != -1)
			{
				// Clearing the other list fires its handler, which returns at once on -1, so the
				// two handlers do not loop.
				listChoosedContracts.SelectedIndex = -1;
				this.Index = listContracts.SelectedIndex;
				// SecondType 1 contracts carry no date, sum or premium; tbDateHide sits over the
				// date picker to show that.
				if (((Data.ContractDictionary) listContracts.SelectedItem).SecondType == 1)
				{
					dpContractDate.Enabled = false;
					tbDateHide.Visible = true;
					tbContractTotal.Enabled = false;
					tbContractTotal.Text = "";
					tbPayment.Text = "";
					tbPayment.Enabled = false;

				}
				else
				{
					dpContractDate.Enabled = true;
					tbDateHide.Visible = false;
					tbContractTotal.Enabled = true;
					tbPayment.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Index -2 puts btSave_Click back into new-entry mode.
		/// </summary>
		private void btNew_Click(object sender, System.EventArgs e)
		{
			this.Index = -2;
			listContracts.SelectedIndex = -1;
		}

		/// <summary>
		/// Either a new entry or the one at Index is saved as type 'D', and the list is then
		/// rebound so it shows the stored data.
		/// </summary>
		private void btSave_Click(object sender, System.EventArgs e)
		{
			Data.ContractDictionary contractDictionary;
			if (this.Index == -2)
			{
				contractDictionary = new Data.ContractDictionary();
			}
			else
			{
				contractDictionary = (Data.ContractDictionary) listContracts.Items[Index];
			}
			contractDictionary.Name = "";
			contractDictionary.Type = 'D';
			contractDictionary.Save();

			listContracts.DataSource = Data.ContractDictionary.FindAllByType('D');
			listContracts.DisplayMember = "Name";
		}

		/// <summary>
		/// Nothing happens in new-entry mode, when Index is -2.
		/// </summary>
		private void btDelete_Click(object sender, System.EventArgs e)
		{
			if (this.Index != -2)
			{
				// An entry still used by any contract cannot be deleted.
				Data.Contract[] cont = Data.Contract.FindAllByContractType(((Data.ContractDictionary) listContracts.Items[Index]).Id);
				if (cont.Length > 0)
				{
					MessageBox.Show(Resources.ContractError, Resources.ContractErrorTitle, MessageBoxButtons.OK);
					return;
				}
				((Data.ContractDictionary) listContracts.Items[Index]).Delete();
				listContracts.DataSource = Data.ContractDictionary.FindAllByType('D');
				listContracts.DisplayMember = "Name";
				// After a delete the first remaining entry is selected, or the form falls back to
				// new-entry mode when the list is empty.
				if (listContracts.Items.Count > 0)
				{
					this.Index = 0;
					listContracts.SelectedIndex = 0;
				}
				else
				{
					this.Index = -2;
				}
			}
		}

		/// <summary>
		/// Selecting a saved contract copies its date, sum and premium into the edit fields when
		/// its SecondType is not 1.
		/// </summary>
		private void listChoosedContracts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listChoosedContracts.SelectedIndex != -1)
			{
				listContracts.SelectedIndex = -1;
				// IndexChoosed keeps this position even after the other list clears this one;
				// btSaveContract_Click then relies on its SelectedItem null check.
				IndexChoosed = listChoosedContracts.SelectedIndex;
				if (((Data.Contract) listChoosedContracts.SelectedItem).ContractDictionary.SecondType == 1)
				{
					dpContractDate.Enabled = false;
					tbDateHide.Visible = true;
					tbContractTotal.Text = "";
					tbContractTotal.Enabled = false;
					tbPayment.Text = "";
					tbPayment.Enabled = false;
				}
				else
				{
					dpContractDate.Enabled = true;
					tbContractTotal.Enabled = true;
					tbPayment.Enabled = true;
					tbDateHide.Visible = false;
					Data.Contract additionalContract = (Data.Contract) listChoosedContracts.SelectedItem;
					dpContractDate.Value = additionalContract.StartDate;
					tbContractTotal.Text = additionalContract.ContractTotal.ToString();
					tbPayment.Text = additionalContract.Payment.ToString();
				}
			}
		}

		/// <summary>
		/// Adds a contract for the selected available entry; nothing happens when no entry is
		/// selected.
		/// </summary>
		private void btAddContract_Click(object sender, System.EventArgs e)
		{
			if (listContracts.SelectedIndex != -1)
			{
				Data.Contract contract = new Data.Contract();
				// tbPayment is enabled only for types other than SecondType 1, so those contracts
				// are saved without date or amounts.
				if (tbPayment.Enabled)
				{
					// Both amounts must be typed in, and an empty box stops the add with a message
					// before anything is saved.
					if (tbPayment.Text.Trim().Equals("") || tbContractTotal.Text.Trim().Equals(""))
					{
						MessageBox.Show(Resources.ContractAdditionalFill);
						return;
					}
					contract.StartDate = dpContractDate.Value;
					// A Value of -1 is stored as 0 here, while btSaveContract_Click refuses it.
					contract.Payment = (tbPayment.Value == -1) ? 0 : tbPayment.Value;
					contract.ContractTotal = (tbContractTotal.Value == -1) ? 0 : tbContractTotal.Value;
				}
				// The contract is tied to the policy by its number, the same key FindByPolicy
				// reads.
				contract.PolicyName = policy.PolicyNumber;
				contract.ContractDictionaryId = ((Data.ContractDictionary) listContracts.SelectedItem).Id;
				contract.Save();
				LoadChoosedContracts(policy);
			}
		}

		/// <summary>
		/// Deletes the selected saved contract in storage and reloads the list, rather than
		/// removing the item from the bound ArrayList.
		/// </summary>
		private void btDeleteContract_Click(object sender, System.EventArgs e)
		{
			if (listChoosedContracts.SelectedIndex != -1)
			{
				((Data.Contract) listChoosedContracts.SelectedItem).Delete();
				LoadChoosedContracts(policy);
			}
		}

		/// <summary>
		/// Updates only a contract that is already saved: nothing happens while the fields are
		/// disabled (SecondType 1) or before any saved contract has been picked.
		/// </summary>
		private void btSaveContract_Click(object sender, System.EventArgs e)
		{
			if (tbPayment.Enabled)
			{
				if (IndexChoosed >= 0)
				{
					// If the available list was picked after a saved one, SelectedItem is null and
					// the message is shown instead of saving.
					if (tbPayment.Value != -1 && tbContractTotal.Value != -1 && listChoosedContracts.SelectedItem != null)
					{
						Data.Contract contract = (Data.Contract) listChoosedContracts.SelectedItem;
						contract.StartDate = dpContractDate.Value;
						contract.Payment = tbPayment.Value;
						contract.ContractTotal = tbContractTotal.Value;
						contract.Save();
					}
					else
					{
						MessageBox.Show(Resources.ContractValues);
					}
				}
			}
		}

		private void dpContractDate_Load(object sender, System.EventArgs e)
		{
		
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// The editor is opened modally for this policy's number.
			ContractAdditionalEdit caEdit = new ContractAdditionalEdit(policy.PolicyNumber);
			caEdit.ShowDialog();
			// ShowDialog blocks until the editor closes, so the list is reloaded to show its
			// changes.
			listContracts.DataSource = Data.ContractDictionary.FindAllByType('D');
			listContracts.DisplayMember = "Name";
		}

		/// <summary>
		/// Releases the designer's components container, if there is one, before the base form
		/// disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls and connects only the handlers listed at its end;
		/// tbDateHide and dpContractDate share one location so that the text box can cover the
		/// picker.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractAdditional));
			this.groupBox4 = new Possible.UI.Forms.GroupBox();
			this.tbDateHide = new Possible.UI.Forms.TextBox();
			this.tbPayment = new Possible.UI.Forms.MoneyTextBox();
			this.tbContractTotal = new Possible.UI.Forms.MoneyTextBox();
			this.btDeleteContract = new Possible.UI.Forms.Button();
			this.btSaveContract = new Possible.UI.Forms.Button();
			this.btAddContract = new Possible.UI.Forms.Button();
			this.dpContractDate = new Possible.UI.Forms.DatePicker();
			this.label5 = new Possible.UI.Forms.Label();
			this.label4 = new Possible.UI.Forms.Label();
			this.label3 = new Possible.UI.Forms.Label();
			this.btClose = new Possible.UI.Forms.Button();
			this.groupBox3 = new Possible.UI.Forms.GroupBox();
			this.listChoosedContracts = new Possible.UI.Forms.ListBox();
			this.groupBox1 = new Possible.UI.Forms.GroupBox();
			this.listContracts = new Possible.UI.Forms.ListBox();
			this.button1 = new Possible.UI.Forms.Button();
			this.groupBox4.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox4.Controls.Add(this.tbDateHide);
			this.groupBox4.Controls.Add(this.tbPayment);
			this.groupBox4.Controls.Add(this.tbContractTotal);
			this.groupBox4.Controls.Add(this.btDeleteContract);
			this.groupBox4.Controls.Add(this.btSaveContract);
			this.groupBox4.Controls.Add(this.btAddContract);
			this.groupBox4.Controls.Add(this.dpContractDate);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Location = new System.Drawing.Point(12, 167);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(474, 163);
			this.groupBox4.TabIndex = 10;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Edycja";
			// 
			// tbDateHide
			// 
			this.tbDateHide.Enabled = false;
			this.tbDateHide.Location = new System.Drawing.Point(132, 19);
			this.tbDateHide.Name = "tbDateHide";
			this.tbDateHide.Size = new System.Drawing.Size(100, 20);
			this.tbDateHide.TabIndex = 13;
			this.tbDateHide.Visible = false;
			// 
			// tbPayment
			// 
			this.tbPayment.Location = new System.Drawing.Point(132, 86);
			this.tbPayment.Name = "tbPayment";
			this.tbPayment.Size = new System.Drawing.Size(100, 28);
			this.tbPayment.TabIndex = 12;
			// 
			// tbContractTotal
			// 
			this.tbContractTotal.Location = new System.Drawing.Point(132, 53);
			this.tbContractTotal.Name = "tbContractTotal";
			this.tbContractTotal.Size = new System.Drawing.Size(100, 27);
			this.tbContractTotal.TabIndex = 11;
			// 
			// btDeleteContract
			// 
			this.btDeleteContract.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btDeleteContract.Image = Resources.editcut;
			this.btDeleteContract.Location = new System.Drawing.Point(259, 117);
			this.btDeleteContract.Name = "btDeleteContract";
			this.btDeleteContract.Size = new System.Drawing.Size(202, 39);
			this.btDeleteContract.Skin = null;
			this.btDeleteContract.Special = null;
			this.btDeleteContract.TabIndex = 10;
			this.btDeleteContract.Text = "Usuń z listy";
			this.btDeleteContract.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btDeleteContract.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btDeleteContract.UseSkinning = false;
			this.btDeleteContract.UseVisualStyleBackColor = true;
			// 
			// btSaveContract
			// 
			this.btSaveContract.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btSaveContract.Image = Resources.floppy_unmount;
			this.btSaveContract.Location = new System.Drawing.Point(259, 68);
			this.btSaveContract.Name = "btSaveContract";
			this.btSaveContract.Size = new System.Drawing.Size(202, 39);
			this.btSaveContract.Skin = null;
			this.btSaveContract.Special = null;
			this.btSaveContract.TabIndex = 9;
			this.btSaveContract.Text = "Zapisz";
			this.btSaveContract.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btSaveContract.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btSaveContract.UseSkinning = false;
			this.btSaveContract.UseVisualStyleBackColor = true;
			// 
			// btAddContract
			// 
			this.btAddContract.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btAddContract.Image = Resources.window_new;
			this.btAddContract.Location = new System.Drawing.Point(259, 19);
			this.btAddContract.Name = "btAddContract";
			this.btAddContract.Size = new System.Drawing.Size(202, 39);
			this.btAddContract.Skin = null;
			this.btAddContract.Special = null;
			this.btAddContract.TabIndex = 8;
			this.btAddContract.Text = "Dodaj do listy";
			this.btAddContract.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btAddContract.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btAddContract.UseSkinning = false;
			this.btAddContract.UseVisualStyleBackColor = true;
			// 
			// dpContractDate
			// 
			this.dpContractDate.Location = new System.Drawing.Point(132, 19);
			this.dpContractDate.Name = "dpContractDate";
			this.dpContractDate.Size = new System.Drawing.Size(100, 22);
			this.dpContractDate.TabIndex = 4;
			this.dpContractDate.Value = new System.DateTime(2006, 7, 12, 23, 18, 9, 859);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(7, 90);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(51, 13);
			this.label5.TabIndex = 3;
			this.label5.Text = "Składka:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(7, 56);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(108, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Suma ubezpieczenia:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(7, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(93, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "Data rozpoczęcia:";
			// 
			// btClose
			// 
			this.btClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btClose.Image = Resources.system_log_out;
			this.btClose.Location = new System.Drawing.Point(366, 32);
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(107, 31);
			this.btClose.Skin = null;
			this.btClose.Special = null;
			this.btClose.TabIndex = 6;
			this.btClose.Text = "Zamknij";
			this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btClose.UseSkinning = false;
			this.btClose.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.groupBox3.Controls.Add(this.listChoosedContracts);
			this.groupBox3.Location = new System.Drawing.Point(193, 12);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(159, 151);
			this.groupBox3.TabIndex = 4;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Wybrane umowy";
			// 
			// listChoosedContracts
			// 
			this.listChoosedContracts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listChoosedContracts.FormattingEnabled = true;
			this.listChoosedContracts.Location = new System.Drawing.Point(3, 16);
			this.listChoosedContracts.Name = "listChoosedContracts";
			this.listChoosedContracts.Size = new System.Drawing.Size(153, 121);
			this.listChoosedContracts.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.groupBox1.Controls.Add(this.listContracts);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(165, 149);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Dostępne umowy";
			// 
			// listContracts
			// 
			this.listContracts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.listContracts.FormattingEnabled = true;
			this.listContracts.Location = new System.Drawing.Point(6, 20);
			this.listContracts.Name = "listContracts";
			this.listContracts.Size = new System.Drawing.Size(153, 121);
			this.listContracts.TabIndex = 0;
			// 
			// button1
			// 
			this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.button1.Image = Resources.system_file_manager;
			this.button1.Location = new System.Drawing.Point(366, 67);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(107, 31);
			this.button1.Skin = null;
			this.button1.Special = null;
			this.button1.TabIndex = 11;
			this.button1.Text = "Edytuj umowy";
			this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.button1.UseSkinning = false;
			this.button1.UseVisualStyleBackColor = true;
			// 
			// ContractAdditional
			// 
			this.ClientSize = new System.Drawing.Size(328, 260);
			this.Icon = (System.Drawing.Icon) resources.GetObject("$this.Icon");
			this.Controls.Add(this.button1);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox1);
			this.Name = "ContractAdditional";
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			this.btAddContract.Click += new System.EventHandler(this.btAddContract_Click);
			this.btSaveContract.Click += new System.EventHandler(this.btSaveContract_Click);
			this.btDeleteContract.Click += new System.EventHandler(this.btDeleteContract_Click);
			this.button1.Click += new System.EventHandler(this.button1_Click);
			this.listContracts.SelectedIndexChanged += new System.EventHandler(this.listContracts_SelectedIndexChanged);
			this.listChoosedContracts.SelectedIndexChanged += new System.EventHandler(this.listChoosedContracts_SelectedIndexChanged);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
