namespace WeldeLio
{
    partial class CustomerCollectionTypeList
    {
        private System.ComponentModel.IContainer components = null;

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
            this.listCollection = new Possible.UI.Forms.ListBox();
            this.groupBox2 = new Possible.UI.Forms.GroupBox();
            this.btDelete = new Possible.UI.Forms.Button();
            this.btSave = new Possible.UI.Forms.Button();
            this.btNew = new Possible.UI.Forms.Button();
            this.tbCollection = new Possible.UI.Forms.TextBox();
            this.label3 = new Possible.UI.Forms.Label();
            this.pictureBox1 = new Possible.UI.Forms.PictureBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.label2 = new Possible.UI.Forms.Label();
            this.btCancel = new Possible.UI.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listCollection);
            this.groupBox1.Location = new System.Drawing.Point(0, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(144, 210);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dostępne składki";
            // 
            // listCollection
            // 
            this.listCollection.FormattingEnabled = true;
            this.listCollection.Location = new System.Drawing.Point(6, 18);
            this.listCollection.Name = "listCollection";
            this.listCollection.Size = new System.Drawing.Size(131, 186);
            this.listCollection.TabIndex = 1;
            this.listCollection.SelectedIndexChanged += new System.EventHandler(this.listCollection_SelectedIndexChanged);
            this.listCollection.DoubleClick += new System.EventHandler(this.listCategories_DoubleClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btCancel);
            this.groupBox2.Controls.Add(this.btDelete);
            this.groupBox2.Controls.Add(this.btSave);
            this.groupBox2.Controls.Add(this.btNew);
            this.groupBox2.Controls.Add(this.tbCollection);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(146, 82);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 129);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // btDelete
            // 
            this.btDelete.Image = global::WeldeLio.Properties.Resources.edit_cut;
            this.btDelete.Location = new System.Drawing.Point(118, 72);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(54, 46);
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
            this.btSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btSave.Location = new System.Drawing.Point(62, 72);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(49, 46);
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
            this.btNew.Image = global::WeldeLio.Properties.Resources.window_new;
            this.btNew.Location = new System.Drawing.Point(9, 72);
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(47, 46);
            this.btNew.Skin = null;
            this.btNew.Special = null;
            this.btNew.TabIndex = 2;
            this.btNew.Text = "Nowy";
            this.btNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btNew.UseSkinning = false;
            this.btNew.UseVisualStyleBackColor = true;
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // tbCollection
            // 
            this.tbCollection.Location = new System.Drawing.Point(9, 34);
            this.tbCollection.Name = "tbCollection";
            this.tbCollection.Size = new System.Drawing.Size(232, 20);
            this.tbCollection.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nazwa składki:";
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
            this.label1.Size = new System.Drawing.Size(91, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Lista składek";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(220, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 47);
            this.label2.TabIndex = 4;
            this.label2.Text = "Tutaj możesz wyedytować podręczną listę składek.";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btCancel.Location = new System.Drawing.Point(178, 72);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(52, 46);
            this.btCancel.Skin = null;
            this.btCancel.Special = null;
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Zamknij";
            this.btCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btCancel.UseSkinning = false;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // CustomerCollectionTypeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 214);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CustomerCollectionTypeList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista składek";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Possible.UI.Forms.GroupBox groupBox1;
        private Possible.UI.Forms.ListBox listCollection;
        private Possible.UI.Forms.GroupBox groupBox2;
        private Possible.UI.Forms.PictureBox pictureBox1;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.Label label2;
        private Possible.UI.Forms.TextBox tbCollection;
        private Possible.UI.Forms.Label label3;
        private Possible.UI.Forms.Button btDelete;
        private Possible.UI.Forms.Button btSave;
        private Possible.UI.Forms.Button btNew;
        private Possible.UI.Forms.Button btCancel;
    }
}
