/*
 * Shows a fixed dialog in which a bank credit is typed in or edited, and hands the values to the
 * caller through two delegate fields without storing anything itself. The parameterless
 * constructor starts an empty entry with delete disabled. The five-argument constructor fills the
 * boxes and leaves delete enabled. Both fill the currency combo from Data.Currencies before
 * setting its text. Save and a confirmed delete each call their delegate when one is set, then
 * close with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Enters or edits a bank credit of the customer; the card saves and deletes it through its delegates.
    /// </summary>
    public class NewCredit : Possible.UI.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.TextBox tbBankName;
        private Possible.UI.Forms.Label label2;
        private Possible.UI.Forms.TextBox tbCreditValue;
        private Possible.UI.Forms.Label label3;
        private Possible.UI.Forms.TextBox tbInterestValue;
        private Possible.UI.Forms.Label label4;
        private Possible.UI.Forms.ComboBox cbCurrency;
        private Possible.UI.Forms.Label label5;
        private Possible.UI.Forms.TextBox tbDescription;
        private Possible.UI.Forms.Button btSave;
        private Possible.UI.Forms.Button btDelete;
        private Possible.UI.Forms.Button btClose;

        /// <summary>
        /// Saves the values through the customer card, which decides whether it is a new credit or
        /// the one selected in its list.
        /// </summary>
        public CustomerData.SaveCreditDelegate SaveCustomerCredt;
        /// <summary>
        /// Deletes the credit selected in the customer card.
        /// </summary>
        public CustomerData.DeleteCreditDelegate DeleteCredit;

        /// <summary>
        /// A new credit: there is nothing to delete yet.
        /// </summary>
        public NewCredit()
        {
            InitializeComponent();
            LoadCurrencies("PLN");
            btDelete.Enabled = false;
        }

        public NewCredit(string name, string creditValue, string interestValue, string currency, string desc)
        {
            InitializeComponent();
            Text = "Edycja kredytu bankowego";
            tbBankName.Text = name;
            tbCreditValue.Text = creditValue;
            tbInterestValue.Text = interestValue;
            tbDescription.Text = desc;
            LoadCurrencies(currency);
        }

        /// <summary>
        /// Text is assigned only after the names are added, so a name that is in the list can be
        /// matched to its item.
        /// </summary>
        private void LoadCurrencies(string currency)
        {
            foreach (Data.Currencies c in Data.Currencies.FindAll())
                cbCurrency.Items.Add(c.Name);
            cbCurrency.Text = currency;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // Only the bank name is required and trimmed. Amount, interest, currency and
            // description go out as raw, unparsed text, so the receiver must cope with empty or
            // malformed numbers.
            if (tbBankName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Podaj nazwę banku.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (SaveCustomerCredt != null)
                SaveCustomerCredt(tbBankName.Text.Trim(), tbCreditValue.Text, tbInterestValue.Text, cbCurrency.Text, tbDescription.Text);
            // This line is reached even when no save delegate is set, so OK alone does not prove
            // that anything was stored.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Czy na pewno usunąć ten kredyt?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (DeleteCredit != null)
                    DeleteCredit();
                // A delete also ends with OK, so the caller cannot tell a save from a delete by
                // the result alone. Answering No leaves the dialog open.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Possible.UI.Forms.Label();
            this.tbBankName = new Possible.UI.Forms.TextBox();
            this.label2 = new Possible.UI.Forms.Label();
            this.tbCreditValue = new Possible.UI.Forms.TextBox();
            this.label3 = new Possible.UI.Forms.Label();
            this.tbInterestValue = new Possible.UI.Forms.TextBox();
            this.label4 = new Possible.UI.Forms.Label();
            this.cbCurrency = new Possible.UI.Forms.ComboBox();
            this.label5 = new Possible.UI.Forms.Label();
            this.tbDescription = new Possible.UI.Forms.TextBox();
            this.btSave = new Possible.UI.Forms.Button();
            this.btDelete = new Possible.UI.Forms.Button();
            this.btClose = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Bank:";
            // 
            // tbBankName
            // 
            this.tbBankName.Location = new System.Drawing.Point(130, 12);
            this.tbBankName.Name = "tbBankName";
            this.tbBankName.Size = new System.Drawing.Size(250, 20);
            this.tbBankName.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Text = "Kwota kredytu:";
            // 
            // tbCreditValue
            // 
            this.tbCreditValue.Location = new System.Drawing.Point(130, 40);
            this.tbCreditValue.Name = "tbCreditValue";
            this.tbCreditValue.Size = new System.Drawing.Size(100, 20);
            this.tbCreditValue.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Text = "Oprocentowanie (%):";
            // 
            // tbInterestValue
            // 
            this.tbInterestValue.Location = new System.Drawing.Point(130, 68);
            this.tbInterestValue.Name = "tbInterestValue";
            this.tbInterestValue.Size = new System.Drawing.Size(100, 20);
            this.tbInterestValue.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Text = "Waluta:";
            // 
            // cbCurrency
            // 
            this.cbCurrency.FormattingEnabled = true;
            this.cbCurrency.Location = new System.Drawing.Point(130, 96);
            this.cbCurrency.Name = "cbCurrency";
            this.cbCurrency.Size = new System.Drawing.Size(100, 21);
            this.cbCurrency.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 127);
            this.label5.Name = "label5";
            this.label5.Text = "Opis:";
            // 
            // tbDescription
            // 
            this.tbDescription.Location = new System.Drawing.Point(130, 124);
            this.tbDescription.Multiline = true;
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDescription.Size = new System.Drawing.Size(250, 70);
            this.tbDescription.TabIndex = 4;
            // 
            // btSave
            // 
            this.btSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btSave.Location = new System.Drawing.Point(130, 200);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(80, 30);
            this.btSave.TabIndex = 5;
            this.btSave.Text = "Zapisz";
            this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btDelete
            // 
            this.btDelete.Image = global::WeldeLio.Properties.Resources.edit_cut;
            this.btDelete.Location = new System.Drawing.Point(216, 200);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(80, 30);
            this.btDelete.TabIndex = 6;
            this.btDelete.Text = "Usuń";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btClose.Location = new System.Drawing.Point(302, 200);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(80, 30);
            this.btClose.TabIndex = 7;
            this.btClose.Text = "Zamknij";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            // 
            // NewCredit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(392, 240);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbCurrency);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbInterestValue);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbCreditValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbBankName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "NewCredit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kredyt bankowy";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
