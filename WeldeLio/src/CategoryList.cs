/*
 * Lists the customer categories from Data.Categories.FindAll in a list box, with a name box and
 * colour swatch for creating, renaming, recolouring or deleting one. Index records the editing
 * state. Selecting an item copies it into the editor and sets Index to its position, and New
 * clears the editor and sets Index to -2. Save and Delete act on the type array at Index, then
 * call LoadData. LoadData reloads from the store, rebinds the list and switches to new-entry mode
 * when no categories exist.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Edits the customer categories (name and colour) from the customer card.
    /// </summary>
    public class CategoryList : Possible.UI.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Possible.UI.Forms.GroupBox groupBox1;
        private Possible.UI.Forms.ListBox listCategories;
        private Possible.UI.Forms.GroupBox groupBox2;
        private Possible.UI.Forms.Label label3;
        private Possible.UI.Forms.TextBox tbCategory;
        private Possible.UI.Forms.Panel pnColor;
        private Possible.UI.Forms.Button btColor;
        private Possible.UI.Forms.Button btNew;
        private Possible.UI.Forms.Button btSave;
        private Possible.UI.Forms.Button btDelete;
        private Possible.UI.Forms.Button btClose;
        private Possible.UI.Forms.PictureBox pictureBox1;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.Label label2;
        private System.Windows.Forms.ColorDialog colorDialog;

        /// <summary>
        /// -2 means a new entry is being typed, -1 means nothing is selected, and 0 or more is the
        /// position of the entry being edited (the convention of the other dictionary lists).
        /// </summary>
        private int Index = -2;
        /// <summary>
        /// This is the array bound to the list. Index points into it, so it must stay the array
        /// currently shown.
        /// </summary>
        private Data.Categories[] type;

        public CategoryList()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it binds listCategories.
            LoadData();
        }

        private void LoadData()
        {
            // type and the DataSource are replaced together, so the position the selection handler
            // stores in Index refers to the array that is shown.
            type = Data.Categories.FindAll();
            listCategories.DataSource = type;
            listCategories.DisplayMember = "Name";
            // With no categories, the editor is put into new-entry mode, so the first Save creates
            // one instead of being ignored.
            if (listCategories.Items.Count == 0)
                btNew_Click(null, null);
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            tbCategory.Text = "";
            pnColor.BackColor = Color.White;
            Index = -2;
        }

        private void listCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index is taken straight from the list, so it becomes -1 when the selection is
            // cleared. In that case selected is null and the editor keeps its old text.
            Index = listCategories.SelectedIndex;
            Data.Categories selected = listCategories.SelectedItem as Data.Categories;
            if (selected != null)
            {
                tbCategory.Text = selected.Name;
                // Only the red, green and blue parts are stored, so the colour is rebuilt opaque.
                pnColor.BackColor = Color.FromArgb(selected.ColorR, selected.ColorG, selected.ColorB);
            }
        }

        private void btColor_Click(object sender, EventArgs e)
        {
            // The dialog starts at the current swatch colour, and only OK copies the new choice
            // back.
            colorDialog.Color = pnColor.BackColor;
            if (colorDialog.ShowDialog() == DialogResult.OK)
                pnColor.BackColor = colorDialog.Color;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // Nothing is saved when no item is selected or the name is blank after trimming. For
            // example, "  " trims to length 0 and returns here.
            if (Index == -1 || tbCategory.Text.Trim().Length == 0)
                return;
            // A new category is visible in the list filter; an edited one keeps its setting.
            Data.Categories category = (Index == -2) ? new Data.Categories() : type[Index];
            // For Index -2 a new object is created. Otherwise the element of type at Index is
            // edited in place.
            if (Index == -2)
                category.Visible = 1;
            category.Name = tbCategory.Text.Trim();
            category.ColorR = pnColor.BackColor.R;
            category.ColorG = pnColor.BackColor.G;
            category.ColorB = pnColor.BackColor.B;
            try
            {
                // Any exception from Save is shown as the duplicate-name message.
                category.Save();
            }
            catch (Exception)
            {
                // The name is unique in the table.
                MessageBox.Show("Kategoria o tej nazwie już istnieje.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The list is reloaded whether or not Save succeeded, so it shows what the store
            // holds.
            LoadData();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            // Index > -1 excludes both -1 (nothing selected) and -2 (new entry), so Delete does
            // nothing in those states.
            if (Index > -1)
            {
                if (MessageBox.Show(String.Format("Wybrano '{0}'\nCzy na pewno usunąć tę kategorię?", type[Index].Name), "",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Categories.Delete refuses a category that a customer still has.
                    type[Index].Delete();
                    // Reloading rebinds the list to the store's current categories.
                    LoadData();
                }
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            // Pressing Esc also ends up here, because btClose is the form's CancelButton.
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
            this.listCategories = new Possible.UI.Forms.ListBox();
            this.groupBox2 = new Possible.UI.Forms.GroupBox();
            this.label3 = new Possible.UI.Forms.Label();
            this.tbCategory = new Possible.UI.Forms.TextBox();
            this.pnColor = new Possible.UI.Forms.Panel();
            this.btColor = new Possible.UI.Forms.Button();
            this.btNew = new Possible.UI.Forms.Button();
            this.btSave = new Possible.UI.Forms.Button();
            this.btDelete = new Possible.UI.Forms.Button();
            this.btClose = new Possible.UI.Forms.Button();
            this.pictureBox1 = new Possible.UI.Forms.PictureBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.label2 = new Possible.UI.Forms.Label();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listCategories);
            this.groupBox1.Location = new System.Drawing.Point(0, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(144, 210);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dostępne kategorie";
            // 
            // listCategories
            // 
            this.listCategories.FormattingEnabled = true;
            this.listCategories.Location = new System.Drawing.Point(6, 18);
            this.listCategories.Name = "listCategories";
            this.listCategories.Size = new System.Drawing.Size(131, 186);
            this.listCategories.TabIndex = 1;
            this.listCategories.SelectedIndexChanged += new System.EventHandler(this.listCategories_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.tbCategory);
            this.groupBox2.Controls.Add(this.pnColor);
            this.groupBox2.Controls.Add(this.btColor);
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
            this.label3.Text = "Nazwa kategorii i kolor:";
            // 
            // tbCategory
            // 
            this.tbCategory.Location = new System.Drawing.Point(9, 34);
            this.tbCategory.Name = "tbCategory";
            this.tbCategory.Size = new System.Drawing.Size(180, 20);
            this.tbCategory.TabIndex = 1;
            // 
            // pnColor
            // 
            this.pnColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnColor.Location = new System.Drawing.Point(195, 34);
            this.pnColor.Name = "pnColor";
            this.pnColor.Size = new System.Drawing.Size(20, 20);
            this.pnColor.TabIndex = 7;
            // 
            // btColor
            // 
            this.btColor.Location = new System.Drawing.Point(218, 33);
            this.btColor.Name = "btColor";
            this.btColor.Size = new System.Drawing.Size(26, 22);
            this.btColor.TabIndex = 2;
            this.btColor.Text = "...";
            this.btColor.UseVisualStyleBackColor = true;
            this.btColor.Click += new System.EventHandler(this.btColor_Click);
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
            this.label1.Text = "Lista kategorii";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(220, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 47);
            this.label2.Text = "Tutaj możesz wyedytować listę kategorii klientów i ich kolory.";
            // 
            // CategoryList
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
            this.Name = "CategoryList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista kategorii";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnColor.ResumeLayout(false);
            this.pnColor.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
