/*
 * Shows all DependencyType records in a list box and lets the user add, rename and delete them.
 * LoadData fetches every record, binds the array to the list and resets Index. Each change handler
 * calls LoadData again so the list and the type array stay in step. Selecting or double-clicking a
 * row copies its name into the text box and sets Index to that row, New clears the box and sets
 * Index to -2, and Save reads Index to choose between insert and update.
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
    /// Edits the list of dependency types. Index decides what Save does.
    /// </summary>
    public class CustomerDependencyList : Possible.UI.Forms.Form
    {
        /// <summary>
        /// Result of the last load. List positions index into this array.
        /// </summary>
        DependencyType[] type;
        /// <summary>
        /// -2 means a new entry is being typed, -1 means nothing is selected, and 0 or more is the
        /// position of the entry being edited.
        /// </summary>
        int Index=-2;

        private System.ComponentModel.IContainer components;
        private Possible.UI.Forms.GroupBox groupBox1;
        private Possible.UI.Forms.ListBox listDependency;
        private Possible.UI.Forms.GroupBox groupBox2;
        private Possible.UI.Forms.PictureBox pictureBox1;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.Label label2;
        private Possible.UI.Forms.TextBox tbDependency;
        private Possible.UI.Forms.Label label3;
        private Possible.UI.Forms.Button btDelete;
        private Possible.UI.Forms.Button btSave;
        private Possible.UI.Forms.Button btNew;
        private Possible.UI.Forms.Button btClose;

        public CustomerDependencyList()
        {
            // InitializeComponent must run first, because LoadData binds to listDependency, which
            // is created there.
            InitializeComponent();
            LoadData();        
        }

        /// <summary>
        /// Rebinding raises SelectedIndexChanged, so Index is set explicitly afterwards. An empty
        /// list falls back to new-entry mode.
        /// </summary>
        void LoadData()
        {
            type = DependencyType.FindAll();
            // Binding the array keeps list positions equal to array positions, which Save and the
            // double-click handler rely on when they index into type.
            listDependency.DataSource = type;
            listDependency.DisplayMember = "Name";
            if (listDependency.Items.Count > 0)
            {
                listDependency.SelectedIndex = 0;
                Index = 0;
            }
            else
                Index = -2;
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            // With Index at -2, the next Save inserts rather than overwrites.
            tbDependency.Text = "";
            Index = -2;
        }

        private void listCategories_DoubleClick(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no row is selected, so the name is copied only for a real
            // row.
            Index = listDependency.SelectedIndex;
            if (Index != -1)
            {
                tbDependency.Text = type[Index].Name;
            }
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            if (Index != -1)
            {
                // listDependency.Text is the display text of the selected row, its Name, because
                // DisplayMember is Name.
                String str = String.Format("Wybrano '{0}'\n{1}", listDependency.Text, Properties.Resources.DependencyListDeleteConfirmation);
                if (MessageBox.Show(str, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Delete failures are swallowed, and the list is reloaded either way.
                    try
                    {
                        // The row removed is the list's current selection, read here, not the
                        // position held in Index.
                        type[listDependency.SelectedIndex].Delete();
                    }
                    catch
                    {
                    }
                    LoadData();
                }
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // This local hides the field, so this.type is the loaded array.
            DependencyType type = new DependencyType();
            type.Name = tbDependency.Text;
            bool start = false;
            // -2 inserts. A list position copies its Id so Save updates that row. -1 saves
            // nothing.
            if (Index == -2)
                start = true;
            else if (Index != -1)
            {
                start = true;
                // Example: with Index 2 the new object takes the typed Name and the Id of
                // this.type[2], so Save rewrites that record's name.
                type.Id=this.type[Index].Id;
            }
            if (start)
            {
                type.Save();
                // Reloading selects the first row, so Index is 0 afterwards.
                LoadData();
            }
        }

        private void listDependency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as-cast gives null when nothing is selected, and the text box then keeps its old
            // text.
            DependencyType selected = listDependency.SelectedItem as DependencyType;
            if (selected != null)
                tbDependency.Text = selected.Name;
            // Any selection change, including the one LoadData triggers, leaves new-entry mode,
            // because Index becomes the row position or -1.
            Index = listDependency.SelectedIndex;
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the list and button events to the handlers above. btClose
        /// is also the CancelButton, so Escape closes the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new Possible.UI.Forms.GroupBox();
            this.listDependency = new Possible.UI.Forms.ListBox();
            this.groupBox2 = new Possible.UI.Forms.GroupBox();
            this.btClose = new Possible.UI.Forms.Button();
            this.btDelete = new Possible.UI.Forms.Button();
            this.btSave = new Possible.UI.Forms.Button();
            this.btNew = new Possible.UI.Forms.Button();
            this.tbDependency = new Possible.UI.Forms.TextBox();
            this.label3 = new Possible.UI.Forms.Label();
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
            this.groupBox1.Controls.Add(this.listDependency);
            this.groupBox1.Location = new System.Drawing.Point(0, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(144, 210);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dostępne zależności";
            // 
            // listDependency
            // 
            this.listDependency.FormattingEnabled = true;
            this.listDependency.Location = new System.Drawing.Point(6, 18);
            this.listDependency.Name = "listDependency";
            this.listDependency.Size = new System.Drawing.Size(131, 186);
            this.listDependency.TabIndex = 1;
            this.listDependency.DoubleClick += new System.EventHandler(this.listCategories_DoubleClick);
            this.listDependency.SelectedIndexChanged += new System.EventHandler(this.listDependency_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btClose);
            this.groupBox2.Controls.Add(this.btDelete);
            this.groupBox2.Controls.Add(this.btSave);
            this.groupBox2.Controls.Add(this.btNew);
            this.groupBox2.Controls.Add(this.tbDependency);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(146, 82);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 129);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Image = Properties.Resources.system_log_out;
            this.btClose.Location = new System.Drawing.Point(186, 64);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(52, 44);
            this.btClose.Skin = null;
            this.btClose.Special = null;
            this.btClose.TabIndex = 5;
            this.btClose.Text = "Zamknij";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btClose.UseSkinning = false;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btDelete
            // 
            this.btDelete.Image = Properties.Resources.edit_cut;
            this.btDelete.Location = new System.Drawing.Point(128, 64);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(52, 44);
            this.btDelete.Skin = null;
            this.btDelete.Special = null;
            this.btDelete.TabIndex = 4;
            this.btDelete.Text = "Usuń";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btDelete.UseSkinning = false;
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btSave
            // 
            this.btSave.Image = Properties.Resources.floppy_unmount;
            this.btSave.Location = new System.Drawing.Point(70, 64);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(52, 44);
            this.btSave.Skin = null;
            this.btSave.Special = null;
            this.btSave.TabIndex = 3;
            this.btSave.Text = "Zapisz";
            this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btSave.UseSkinning = false;
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btNew
            // 
            this.btNew.Image = Properties.Resources.window_new;
            this.btNew.Location = new System.Drawing.Point(12, 64);
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(52, 44);
            this.btNew.Skin = null;
            this.btNew.Special = null;
            this.btNew.TabIndex = 2;
            this.btNew.Text = "Nowy";
            this.btNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btNew.UseSkinning = false;
            this.btNew.UseVisualStyleBackColor = true;
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // tbDependency
            // 
            this.tbDependency.Location = new System.Drawing.Point(9, 38);
            this.tbDependency.Name = "tbDependency";
            this.tbDependency.Size = new System.Drawing.Size(232, 20);
            this.tbDependency.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nazwa zależności:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.format_indent_more_big;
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
            this.label1.Size = new System.Drawing.Size(110, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Lista zależności";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(220, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 47);
            this.label2.TabIndex = 4;
            this.label2.Text = "Tutaj możesz wyedytować podręczną listę zależności do których możesz przypisać klienta.";
            // 
            // CustomerDependencyList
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
            this.Name = "CustomerDependencyList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista zależności";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
