namespace WeldeLio
{
    partial class ContractAdditionalEdit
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
            this.clbContracts = new Possible.UI.Forms.CheckedListBox();
            this.groupBox2 = new Possible.UI.Forms.GroupBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.tbName = new Possible.UI.Forms.TextBox();
            this.chkNoValues = new Possible.UI.Forms.CheckBox();
            this.btNew = new Possible.UI.Forms.Button();
            this.btSave = new Possible.UI.Forms.Button();
            this.btDelete = new Possible.UI.Forms.Button();
            this.btOk = new Possible.UI.Forms.Button();
            this.btCancel = new Possible.UI.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.clbContracts);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 240);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Umowy dodatkowe polisy";
            // 
            // clbContracts
            // 
            this.clbContracts.CheckOnClick = true;
            this.clbContracts.FormattingEnabled = true;
            this.clbContracts.Location = new System.Drawing.Point(6, 18);
            this.clbContracts.Name = "clbContracts";
            this.clbContracts.Size = new System.Drawing.Size(187, 214);
            this.clbContracts.TabIndex = 0;
            this.clbContracts.SelectedIndexChanged += new System.EventHandler(this.clbContracts_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btDelete);
            this.groupBox2.Controls.Add(this.btSave);
            this.groupBox2.Controls.Add(this.btNew);
            this.groupBox2.Controls.Add(this.chkNoValues);
            this.groupBox2.Controls.Add(this.tbName);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(209, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(222, 190);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Edycja listy umów";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nazwa umowy:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(9, 34);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(203, 20);
            this.tbName.TabIndex = 1;
            // 
            // chkNoValues
            // 
            this.chkNoValues.AutoSize = true;
            this.chkNoValues.Location = new System.Drawing.Point(9, 60);
            this.chkNoValues.Name = "chkNoValues";
            this.chkNoValues.Size = new System.Drawing.Size(160, 17);
            this.chkNoValues.TabIndex = 2;
            this.chkNoValues.Text = "Umowa bez sumy i składki";
            this.chkNoValues.UseVisualStyleBackColor = true;
            // 
            // btNew
            // 
            this.btNew.Image = global::WeldeLio.Properties.Resources.window_new;
            this.btNew.Location = new System.Drawing.Point(9, 84);
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(203, 31);
            this.btNew.Skin = null;
            this.btNew.Special = null;
            this.btNew.TabIndex = 3;
            this.btNew.Text = "Nowa pozycja";
            this.btNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btNew.UseSkinning = false;
            this.btNew.UseVisualStyleBackColor = true;
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // btSave
            // 
            this.btSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btSave.Location = new System.Drawing.Point(9, 119);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(203, 31);
            this.btSave.Skin = null;
            this.btSave.Special = null;
            this.btSave.TabIndex = 4;
            this.btSave.Text = "Zapisz pozycję";
            this.btSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSave.UseSkinning = false;
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btDelete
            // 
            this.btDelete.Image = global::WeldeLio.Properties.Resources.edit_cut;
            this.btDelete.Location = new System.Drawing.Point(9, 154);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(203, 31);
            this.btDelete.Skin = null;
            this.btDelete.Special = null;
            this.btDelete.TabIndex = 5;
            this.btDelete.Text = "Usunięcie pozycji";
            this.btDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseSkinning = false;
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btOk
            // 
            this.btOk.Image = global::WeldeLio.Properties.Resources.list_add;
            this.btOk.Location = new System.Drawing.Point(209, 205);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(107, 38);
            this.btOk.Skin = null;
            this.btOk.Special = null;
            this.btOk.TabIndex = 2;
            this.btOk.Text = "Zatwierdź";
            this.btOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOk.UseSkinning = false;
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btCancel.Location = new System.Drawing.Point(324, 205);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(107, 38);
            this.btCancel.Skin = null;
            this.btCancel.Special = null;
            this.btCancel.TabIndex = 3;
            this.btCancel.Text = "Zamknij";
            this.btCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseSkinning = false;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // ContractAdditionalEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(435, 247);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ContractAdditionalEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Umowy dodatkowe";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private Possible.UI.Forms.GroupBox groupBox1;
        private Possible.UI.Forms.CheckedListBox clbContracts;
        private Possible.UI.Forms.GroupBox groupBox2;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.TextBox tbName;
        private Possible.UI.Forms.CheckBox chkNoValues;
        private Possible.UI.Forms.Button btNew;
        private Possible.UI.Forms.Button btSave;
        private Possible.UI.Forms.Button btDelete;
        private Possible.UI.Forms.Button btOk;
        private Possible.UI.Forms.Button btCancel;
    }
}
