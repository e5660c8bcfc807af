/*
 * Edits one customer's telephones on a form whose controls are built in this class. LoadData
 * fetches and binds the customer's telephones; the field current tracks the record being edited.
 * The list's selection handler sets current and fills the fields, and New clears both. Save
 * updates current, or inserts a new telephone when current is null, can set the customer's main
 * telephone, then reloads. Delete removes current after a confirmation.
 */
using System;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Edits the telephones of one customer (Telephone table).
    /// </summary>
    public class CustomerTelephoneList : Possible.UI.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Possible.UI.Forms.GroupBox groupBox1;
        private Possible.UI.Forms.ListBox listTelephones;
        private Possible.UI.Forms.GroupBox groupBox2;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.ComboBox cbType;
        private Possible.UI.Forms.Label label2;
        private Possible.UI.Forms.TextBox tbNumber;
        private Possible.UI.Forms.Button btNew;
        private Possible.UI.Forms.Button btSave;
        private Possible.UI.Forms.Button btDelete;
        private Possible.UI.Forms.Button btClose;

        /// <summary>
        /// This is the customer id. It selects the telephones, is written into CustomerId on every
        /// save and finds the Customer whose main telephone may be set.
        /// </summary>
        private int userId;
        private Data.Telephone[] telephones;
        /// <summary>
        /// The telephone being edited, or null when a new one is being typed.
        /// </summary>
        private Data.Telephone current;

        public CustomerTelephoneList(int userId)
        {
            this.userId = userId;
            InitializeComponent();
            LoadData();
        }

        private void LoadData()
        {
            telephones = Data.Telephone.FindByCustomer(userId);
            listTelephones.DataSource = telephones;
            listTelephones.DisplayMember = "ListValue";
            // A customer with no telephones opens straight on a blank new entry. The null
            // arguments are not read by btNew_Click.
            if (telephones.Length == 0)
                btNew_Click(null, null);
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            listTelephones.ClearSelected();
            // Clearing current is what makes the next Save insert a new telephone instead of
            // overwriting one.
            current = null;
            cbType.Text = "";
            tbNumber.Text = "";
            cbType.Focus();
        }

        private void listTelephones_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With no selected row, the as cast gives null and the fields keep their text, so a
            // following Save inserts a new telephone with those values.
            current = listTelephones.SelectedItem as Data.Telephone;
            if (current != null)
            {
                cbType.Text = current.Type;
                tbNumber.Text = current.Number;
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            if (tbNumber.Text.Trim().Length == 0)
            {
                MessageBox.Show("Podaj numer telefonu.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // CustomerId is set on updates too, so a saved telephone always belongs to this form's
            // customer.
            Data.Telephone tel = current ?? new Data.Telephone();
            tel.CustomerId = userId;
            tel.Type = cbType.Text;
            tel.Number = tbNumber.Text.Trim();
            tel.Save();
            // The first telephone of a customer becomes the main one (Customer.TelephoneId), which
            // the day plan and the customer list show.
            Data.Customer customer = Data.Customer.Find(userId);
            if (customer != null && customer.TelephoneMainValue.Length == 0)
            {
                customer.TelephoneId = tel.Id;
                customer.Update();
            }
            LoadData();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            // With nothing selected, the short-circuit skips the question and nothing is deleted.
            if (current != null && MessageBox.Show(String.Format("Wybrano '{0}'\nCzy na pewno usunąć ten telefon?", current.ListValue), "",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                current.Delete();
                LoadData();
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

        /// <summary>
        /// btClose has no Click handler. Its DialogResult of Cancel closes the form when it is
        /// shown with ShowDialog, and as CancelButton it also answers Esc.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new Possible.UI.Forms.GroupBox();
            this.listTelephones = new Possible.UI.Forms.ListBox();
            this.groupBox2 = new Possible.UI.Forms.GroupBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.cbType = new Possible.UI.Forms.ComboBox();
            this.label2 = new Possible.UI.Forms.Label();
            this.tbNumber = new Possible.UI.Forms.TextBox();
            this.btNew = new Possible.UI.Forms.Button();
            this.btSave = new Possible.UI.Forms.Button();
            this.btDelete = new Possible.UI.Forms.Button();
            this.btClose = new Possible.UI.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listTelephones);
            this.groupBox1.Location = new System.Drawing.Point(0, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 210);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Telefony klienta";
            // 
            // listTelephones
            // 
            this.listTelephones.FormattingEnabled = true;
            this.listTelephones.Location = new System.Drawing.Point(6, 18);
            this.listTelephones.Name = "listTelephones";
            this.listTelephones.Size = new System.Drawing.Size(187, 186);
            this.listTelephones.TabIndex = 0;
            this.listTelephones.SelectedIndexChanged += new System.EventHandler(this.listTelephones_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cbType);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.tbNumber);
            this.groupBox2.Controls.Add(this.btNew);
            this.groupBox2.Controls.Add(this.btSave);
            this.groupBox2.Controls.Add(this.btDelete);
            this.groupBox2.Controls.Add(this.btClose);
            this.groupBox2.Location = new System.Drawing.Point(202, 1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 210);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Text = "Rodzaj telefonu:";
            // 
            // cbType
            // 
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "Domowy",
            "Komórkowy",
            "Służbowy",
            "Fax"});
            this.cbType.Location = new System.Drawing.Point(9, 34);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(232, 21);
            this.cbType.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 62);
            this.label2.Name = "label2";
            this.label2.Text = "Numer:";
            // 
            // tbNumber
            // 
            this.tbNumber.Location = new System.Drawing.Point(9, 80);
            this.tbNumber.Name = "tbNumber";
            this.tbNumber.Size = new System.Drawing.Size(232, 20);
            this.tbNumber.TabIndex = 1;
            // 
            // btNew
            // 
            this.btNew.Image = global::WeldeLio.Properties.Resources.window_new;
            this.btNew.Location = new System.Drawing.Point(9, 150);
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(54, 46);
            this.btNew.TabIndex = 2;
            this.btNew.Text = "Nowy";
            this.btNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btNew.UseVisualStyleBackColor = true;
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // btSave
            // 
            this.btSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btSave.Location = new System.Drawing.Point(67, 150);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(54, 46);
            this.btSave.TabIndex = 3;
            this.btSave.Text = "Zapisz";
            this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btDelete
            // 
            this.btDelete.Image = global::WeldeLio.Properties.Resources.edit_cut;
            this.btDelete.Location = new System.Drawing.Point(125, 150);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(54, 46);
            this.btDelete.TabIndex = 4;
            this.btDelete.Text = "Usuń";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btClose.Location = new System.Drawing.Point(183, 150);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(54, 46);
            this.btClose.TabIndex = 5;
            this.btClose.Text = "Zamknij";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btClose.UseVisualStyleBackColor = true;
            // 
            // CustomerTelephoneList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(455, 214);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CustomerTelephoneList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Telefony klienta";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
