/*
 * Dialog for choosing a contract type from the contract dictionary of one kind. The (char)
 * constructor loads that kind into the drop-down, and LoadContract can preselect an entry by id.
 * Before showing the dialog, the caller sets ContractId and AddMainContract. Save builds a new
 * Data.Contract that holds the selected dictionary id, and the existing ContractId when there is
 * one. It passes that contract to AddMainContract and closes with OK. The dictionary button opens
 * the editor and reloads the list, and the None button clears the choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WeldeLio.Data;
using Possible.UI;
using Possible.UI.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Lets the user pick a contract type from the dictionary and hands it back through
    /// AddMainContract.
    /// </summary>
    public class Contract : Possible.UI.Forms.Form
    {
        public delegate void AddMainContractDelegate(WeldeLio.Data.Contract contract);
        /// <summary>
        /// Must be assigned before Save is clicked with an item selected, because btSave_Click
        /// invokes it without a null check.
        /// </summary>
        public AddMainContractDelegate AddMainContract = null;
        public string PolicyNumber = "";
        /// <summary>
        /// Copied into the built contract's Id on save, so the caller's handler can tell an edit
        /// from a new contract.
        /// </summary>
        public int ContractId = -1;
        /// <summary>
        /// Only the (char, int) constructor sets this. 'S' and 'T' make the dictionary button do
        /// nothing.
        /// </summary>
        char type = 'G';
        /// <summary>
        /// The contract kind passed to FindAllByType; left at its default value when the
        /// parameterless or (char, int) constructor is used.
        /// </summary>
        private char ContractType;
        /// <summary>
        /// Holds the drop-down's items; it is replaced whenever the list is reloaded after editing
        /// the dictionary.
        /// </summary>
        private WeldeLio.Data.ContractDictionary[] contractsDictionary; 

        private System.ComponentModel.IContainer components;
        protected Possible.UI.Forms.Label label1;
        protected Possible.UI.Forms.Button btSave;
        protected Possible.UI.Forms.Button btEditDictionary;
        protected Possible.UI.Forms.ComboBox cbContractName;
        protected Possible.UI.Forms.Button btNone;

        public Contract()
        {
            Logging.Debug("[contract] Initializing");
            InitializeComponent();
        }

        public Contract(char type, int index)
        {
            Logging.Debug("[contract] Initializing");
            this.InitializeComponent();
            this.type = type;
        }

        /// <summary>
        /// Only this constructor fills the combo box, filtered by contractType.
        /// </summary>
        public Contract(char contractType)
        {
            Logging.Debug("[contract] Initializing");
            this.InitializeComponent();
            this.ContractType = contractType;
            LoadContractsDictionary();
        }
        /// <summary>
        /// Clearing the selection first keeps an earlier pick from staying selected when the text
        /// matches no item.
        /// </summary>
        void SelectText(string text)
        {
            cbContractName.SelectedIndex = -1;
            cbContractName.Text = text;
        }


        /// <summary>
        /// An id that finds nothing leaves the current selection as it is.
        /// </summary>
        public void LoadContract(int ContractDistionaryId)
        {
            WeldeLio.Data.ContractDictionary con = WeldeLio.Data.ContractDictionary.Find(ContractDistionaryId);
            if (con != null)
                SelectText(con.Name);
        }

        void LoadContractsDictionary()
        {
            contractsDictionary = WeldeLio.Data.ContractDictionary.FindAllByType(ContractType);
            // The data source holds ContractDictionary objects, and btSave_Click casts
            // SelectedItem to that type to read its Id. DisplayMember only controls the text shown
            // for each item.
            cbContractName.DataSource = contractsDictionary;
            cbContractName.DisplayMember= "Name";
        }
        protected void btSave_Click(object sender, System.EventArgs e)
        {
            // With nothing selected the dialog still closes with OK, but the callback is not
            // called.
            if (cbContractName.SelectedItem != null)
            {
                WeldeLio.Data.Contract contract = new WeldeLio.Data.Contract();
                contract.ContractDictionaryId = (cbContractName.SelectedItem as WeldeLio.Data.ContractDictionary).Id;
                // -1 means a new contract, so no Id is set.
                if (ContractId != -1)
                {
                    contract.Id = ContractId;
                }
                AddMainContract(contract);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        protected void btEditDictionary_Click(object sender, System.EventArgs e)
        {
            // type defaults to 'G', so dialogs built by the other two constructors always open the
            // dictionary editor.
            switch (type)
            {
                case 'S': break;
                case 'T': break;
                default:
                    // The editor is modal, so the reload runs after it closes and picks up its
                    // changes.
                    new  ContractDictionary().ShowDialog();
                    LoadContractsDictionary();
                    break;
            }
        }

        private void btNone_Click(object sender, EventArgs e)
        {
            // Lets the user close with OK without handing back a contract.
            cbContractName.SelectedIndex = -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected void InitializeComponent()
        {
            this.label1 = new Possible.UI.Forms.Label();
            this.btSave = new Possible.UI.Forms.Button();
            this.btEditDictionary = new Possible.UI.Forms.Button();
            this.cbContractName = new Possible.UI.Forms.ComboBox();
            this.btNone = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nazwa umowy:";
            // 
            // btSave
            // 
            this.btSave.Image = Properties.Resources.floppy_unmount;
            this.btSave.Location = new System.Drawing.Point(3, 34);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(379, 39);
            this.btSave.Skin = null;
            this.btSave.Special = null;
            this.btSave.TabIndex = 2;
            this.btSave.Text = "Zapisz";
            this.btSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSave.UseSkinning = false;
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btEditDictionary
            // 
            this.btEditDictionary.Image = Properties.Resources.edit_find_replace;
            this.btEditDictionary.Location = new System.Drawing.Point(276, 5);
            this.btEditDictionary.Name = "btEditDictionary";
            this.btEditDictionary.Size = new System.Drawing.Size(47, 23);
            this.btEditDictionary.Skin = null;
            this.btEditDictionary.Special = null;
            this.btEditDictionary.TabIndex = 3;
            this.btEditDictionary.UseSkinning = false;
            this.btEditDictionary.UseVisualStyleBackColor = true;
            this.btEditDictionary.Click += new System.EventHandler(this.btEditDictionary_Click);
            // 
            // cbContractName
            // 
            this.cbContractName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbContractName.FormattingEnabled = true;
            this.cbContractName.Location = new System.Drawing.Point(85, 6);
            this.cbContractName.Name = "cbContractName";
            this.cbContractName.Size = new System.Drawing.Size(185, 21);
            this.cbContractName.TabIndex = 4;
            // 
            // btNone
            // 
            this.btNone.Image = Properties.Resources.list_remove;
            this.btNone.Location = new System.Drawing.Point(335, 6);
            this.btNone.Name = "btNone";
            this.btNone.Size = new System.Drawing.Size(47, 23);
            this.btNone.Skin = null;
            this.btNone.Special = null;
            this.btNone.TabIndex = 5;
            this.btNone.UseSkinning = false;
            this.btNone.UseVisualStyleBackColor = true;
            this.btNone.Click += new System.EventHandler(this.btNone_Click);
            // 
            // Contract
            // 
            this.AcceptButton = this.btSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 85);
            this.Controls.Add(this.btNone);
            this.Controls.Add(this.cbContractName);
            this.Controls.Add(this.btEditDictionary);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Contract";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Umowy";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
