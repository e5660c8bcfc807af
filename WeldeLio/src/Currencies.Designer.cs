namespace WeldeLio
{
    partial class Currencies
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
            this.listItems = new Possible.UI.Forms.ListBox();
            this.groupBox2 = new Possible.UI.Forms.GroupBox();
            this.btCancel = new Possible.UI.Forms.Button();
            this.btDelete = new Possible.UI.Forms.Button();
            this.btSave = new Possible.UI.Forms.Button();
            this.btNew = new Possible.UI.Forms.Button();
            this.tbName = new Possible.UI.Forms.TextBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listItems);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(180, 180);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dostępne waluty";
            // 
            // listItems
            // 
            this.listItems.FormattingEnabled = true;
            this.listItems.Location = new System.Drawing.Point(6, 18);
            this.listItems.Name = "listItems";
            this.listItems.Size = new System.Drawing.Size(167, 147);
            this.listItems.TabIndex = 0;
            this.listItems.SelectedIndexChanged += new System.EventHandler(this.listItems_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btCancel);
            this.groupBox2.Controls.Add(this.btDelete);
            this.groupBox2.Controls.Add(this.btSave);
            this.groupBox2.Controls.Add(this.btNew);
            this.groupBox2.Controls.Add(this.tbName);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(189, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(250, 124);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Edycja";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(105, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nazwa waluty:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(9, 34);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(232, 20);
            this.tbName.TabIndex = 1;
            // btNew
            // 
            this.btNew.Image = global::WeldeLio.Properties.Resources.window_new;
            this.btNew.Location = new System.Drawing.Point(9, 66);
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(54, 46);
            this.btNew.Skin = null;
            this.btNew.Special = null;
            this.btNew.TabIndex = 4;
            this.btNew.Text = "Nowa";
            this.btNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btNew.UseSkinning = false;
            this.btNew.UseVisualStyleBackColor = true;
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // btSave
            // 
            this.btSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btSave.Location = new System.Drawing.Point(69, 66);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(54, 46);
            this.btSave.Skin = null;
            this.btSave.Special = null;
            this.btSave.TabIndex = 5;
            this.btSave.Text = "Zapisz";
            this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btSave.UseSkinning = false;
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btDelete
            // 
            this.btDelete.Image = global::WeldeLio.Properties.Resources.edit_cut;
            this.btDelete.Location = new System.Drawing.Point(129, 66);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(54, 46);
            this.btDelete.Skin = null;
            this.btDelete.Special = null;
            this.btDelete.TabIndex = 6;
            this.btDelete.Text = "Usuń";
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btDelete.UseSkinning = false;
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btCancel.Location = new System.Drawing.Point(189, 66);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(54, 46);
            this.btCancel.Skin = null;
            this.btCancel.Special = null;
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "Zamknij";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btCancel.UseSkinning = false;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // Currencies
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(443, 187);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Currencies";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista walut";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private Possible.UI.Forms.GroupBox groupBox1;
        private Possible.UI.Forms.ListBox listItems;
        private Possible.UI.Forms.GroupBox groupBox2;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.TextBox tbName;
        private Possible.UI.Forms.Button btNew;
        private Possible.UI.Forms.Button btSave;
        private Possible.UI.Forms.Button btDelete;
        private Possible.UI.Forms.Button btCancel;
    }
}
