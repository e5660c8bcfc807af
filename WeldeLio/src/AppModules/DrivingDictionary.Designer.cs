namespace WeldeLio.AppModules
{
    partial class DrivingDictionary
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrivingDictionary));
            this.btNew = new Possible.UI.Forms.Button();
            this.label3 = new Possible.UI.Forms.Label();
            this.listCollection = new Possible.UI.Forms.ListBox();
            this.btSave = new Possible.UI.Forms.Button();
            this.btDelete = new Possible.UI.Forms.Button();
            this.pictureBox1 = new Possible.UI.Forms.PictureBox();
            this.tbCollection = new Possible.UI.Forms.TextBox();
            this.groupBox2 = new Possible.UI.Forms.GroupBox();
            this.btCancel = new Possible.UI.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btNew
            // 
            this.btNew.Image = global::WeldeLio.Properties.Resources.window_new;
            this.btNew.Location = new System.Drawing.Point(15, 60);
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(53, 46);
            this.btNew.Skin = null;
            this.btNew.Special = null;
            this.btNew.TabIndex = 2;
            this.btNew.Text = "Nowy";
            this.btNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btNew.UseSkinning = false;
            this.btNew.UseVisualStyleBackColor = true;
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Nazwa:";
            // 
            // listCollection
            // 
            this.listCollection.FormattingEnabled = true;
            this.listCollection.Location = new System.Drawing.Point(3, 6);
            this.listCollection.Name = "listCollection";
            this.listCollection.Size = new System.Drawing.Size(131, 186);
            this.listCollection.TabIndex = 6;
            this.listCollection.Click += new System.EventHandler(this.listCollection_SelectedIndexChanged);
            // 
            // btSave
            // 
            this.btSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btSave.Location = new System.Drawing.Point(73, 60);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(53, 46);
            this.btSave.Skin = null;
            this.btSave.Special = null;
            this.btSave.TabIndex = 3;
            this.btSave.Text = "Zapisz";
            this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btSave.UseSkinning = false;
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btDelete
            // 
            this.btDelete.Image = global::WeldeLio.Properties.Resources.edit_cut;
            this.btDelete.Location = new System.Drawing.Point(129, 60);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(53, 46);
            this.btDelete.Skin = null;
            this.btDelete.Special = null;
            this.btDelete.TabIndex = 4;
            this.btDelete.Text = "Usuń";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btDelete.UseSkinning = false;
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WeldeLio.Properties.Resources.bookmark_new_big;
            this.pictureBox1.Location = new System.Drawing.Point(147, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // tbCollection
            // 
            this.tbCollection.Location = new System.Drawing.Point(9, 34);
            this.tbCollection.Name = "tbCollection";
            this.tbCollection.Size = new System.Drawing.Size(232, 20);
            this.tbCollection.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btCancel);
            this.groupBox2.Controls.Add(this.btDelete);
            this.groupBox2.Controls.Add(this.btSave);
            this.groupBox2.Controls.Add(this.btNew);
            this.groupBox2.Controls.Add(this.tbCollection);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(143, 70);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 129);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btCancel.Location = new System.Drawing.Point(188, 60);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(53, 46);
            this.btCancel.Skin = null;
            this.btCancel.Special = null;
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Zamknij";
            this.btCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btCancel.UseSkinning = false;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // DrivingDictionary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 212);
            this.Controls.Add(this.listCollection);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DrivingDictionary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Słownik";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Possible.UI.Forms.Button btNew;
        private Possible.UI.Forms.Label label3;
        private Possible.UI.Forms.ListBox listCollection;
        private Possible.UI.Forms.Button btSave;
        private Possible.UI.Forms.Button btDelete;
        private Possible.UI.Forms.PictureBox pictureBox1;
        private Possible.UI.Forms.TextBox tbCollection;
        private Possible.UI.Forms.GroupBox groupBox2;
        private Possible.UI.Forms.Button btCancel;
    }
}
