/*
 * Lets the user add, rename and delete address types: LoadData binds the array from
 * Data.AddressType.FindAll to the list, picking a row copies its name into the text box, and Save
 * or Delete write through the data class and then reload. The Index field carries the state
 * between handlers. A value of -2, set by Nowy or by an empty list, makes the next Save create a
 * record. A value of 0 or more points into the bound array, and -1, the list's no-selection value,
 * blocks Save.
 */
using System;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Edits the address types offered by the address form (NewAddress).
    /// </summary>
    public class CustomerAddressTypeList : Possible.UI.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Possible.UI.Forms.GroupBox groupBox1;
        private Possible.UI.Forms.ListBox listTypes;
        private Possible.UI.Forms.GroupBox groupBox2;
        private Possible.UI.Forms.Label label3;
        private Possible.UI.Forms.TextBox tbType;
        private Possible.UI.Forms.Button btNew;
        private Possible.UI.Forms.Button btSave;
        private Possible.UI.Forms.Button btDelete;
        private Possible.UI.Forms.Button btClose;
        private Possible.UI.Forms.PictureBox pictureBox1;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.Label label2;

        private int Index = -2;
        private Data.AddressType[] type;

        public CustomerAddressTypeList()
        {
            InitializeComponent();
            LoadData();
        }

        /// <summary>
        /// Binding a non-empty array makes the list select its first row, which sets Index through
        /// SelectedIndexChanged; only an empty list falls back to the new-entry state.
        /// </summary>
        private void LoadData()
        {
            type = Data.AddressType.FindAll();
            listTypes.DataSource = type;
            listTypes.DisplayMember = "Name";
            if (listTypes.Items.Count == 0)
                btNew_Click(null, null);
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            tbType.Text = "";
            Index = -2;
        }

        private void listTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            Index = listTypes.SelectedIndex;
            if (Index > -1)
                tbType.Text = type[Index].Name;
        }

        /// <summary>
        /// The record is built from the text box rather than taken from the array. Copying the
        /// selected row's Id makes Save update that type: Index 2 copies type[2].Id. Index -2
        /// leaves Id unset, so Save creates a new type.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            if (Index == -1 || tbType.Text.Trim().Length == 0)
                return;
            Data.AddressType addressType = new Data.AddressType();
            addressType.Name = tbType.Text.Trim();
            if (Index > -1)
                addressType.Id = type[Index].Id;
            addressType.Save();
            LoadData();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            if (Index > -1)
            {
                if (MessageBox.Show(String.Format("Wybrano '{0}'\nCzy na pewno usunąć ten typ adresu?", type[Index].Name), "",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // AddressType.Delete refuses a type that an address still has.
                    type[Index].Delete();
                    LoadData();
                }
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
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
            this.groupBox1 = new Possible.UI.Forms.GroupBox();
            this.listTypes = new Possible.UI.Forms.ListBox();
            this.groupBox2 = new Possible.UI.Forms.GroupBox();
            this.label3 = new Possible.UI.Forms.Label();
            this.tbType = new Possible.UI.Forms.TextBox();
            this.btNew = new Possible.UI.Forms.Button();
            this.btSave = new Possible.UI.Forms.Button();
            this.btDelete = new Possible.UI.Forms.Button();
            this.btClose = new Possible.UI.Forms.Button();
            this.pictureBox1 = new Possible.UI.Forms.PictureBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.label2 = new Possible.UI.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listTypes);
            this.groupBox1.Location = new System.Drawing.Point(0, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(144, 210);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Typy adresów";
            // 
            // listTypes
            // 
            this.listTypes.FormattingEnabled = true;
            this.listTypes.Location = new System.Drawing.Point(6, 18);
            this.listTypes.Name = "listTypes";
            this.listTypes.Size = new System.Drawing.Size(131, 186);
            this.listTypes.TabIndex = 1;
            this.listTypes.SelectedIndexChanged += new System.EventHandler(this.listTypes_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.tbType);
            this.groupBox2.Controls.Add(this.btNew);
            this.groupBox2.Controls.Add(this.btSave);
            this.groupBox2.Controls.Add(this.btDelete);
            this.groupBox2.Controls.Add(this.btClose);
            this.groupBox2.Location = new System.Drawing.Point(146, 82);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 129);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Text = "Nazwa typu adresu:";
            // 
            // tbType
            // 
            this.tbType.Location = new System.Drawing.Point(9, 34);
            this.tbType.Name = "tbType";
            this.tbType.Size = new System.Drawing.Size(232, 20);
            this.tbType.TabIndex = 1;
            // 
            // btNew
            // 
            this.btNew.Image = global::WeldeLio.Properties.Resources.window_new;
            this.btNew.Location = new System.Drawing.Point(9, 72);
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(54, 46);
            this.btNew.TabIndex = 3;
            this.btNew.Text = "Nowy";
            this.btNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btNew.UseVisualStyleBackColor = true;
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // btSave
            // 
            this.btSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btSave.Location = new System.Drawing.Point(67, 72);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(54, 46);
            this.btSave.TabIndex = 4;
            this.btSave.Text = "Zapisz";
            this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btDelete
            // 
            this.btDelete.Image = global::WeldeLio.Properties.Resources.edit_cut;
            this.btDelete.Location = new System.Drawing.Point(125, 72);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(54, 46);
            this.btDelete.TabIndex = 5;
            this.btDelete.Text = "Usuń";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btClose.Location = new System.Drawing.Point(183, 72);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(54, 46);
            this.btClose.TabIndex = 6;
            this.btClose.Text = "Zamknij";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WeldeLio.Properties.Resources.bookmark_new_big;
            this.pictureBox1.Location = new System.Drawing.Point(150, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(220, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Typy adresów";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(220, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 47);
            this.label2.Text = "Tutaj możesz wyedytować listę typów adresów.";
            // 
            // CustomerAddressTypeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(399, 214);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CustomerAddressTypeList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Typy adresów";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
