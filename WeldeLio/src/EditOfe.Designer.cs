namespace WeldeLio
{
    partial class EditOfe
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditOfe));
            this.tbOfeName = new Possible.UI.Forms.TextBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.btPolicySave = new Possible.UI.Forms.Button();
            this.btPolicyDelete = new Possible.UI.Forms.Button();
            this.btNew = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // tbOfeName
            // 
            this.tbOfeName.Location = new System.Drawing.Point(105, 12);
            this.tbOfeName.Name = "tbOfeName";
            this.tbOfeName.Size = new System.Drawing.Size(177, 20);
            this.tbOfeName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nazwa OFE";
            // 
            // btPolicySave
            // 
            this.btPolicySave.Image = ((System.Drawing.Image)(resources.GetObject("btPolicySave.Image")));
            this.btPolicySave.Location = new System.Drawing.Point(105, 43);
            this.btPolicySave.Name = "btPolicySave";
            this.btPolicySave.Size = new System.Drawing.Size(89, 36);
            this.btPolicySave.Skin = null;
            this.btPolicySave.Special = null;
            this.btPolicySave.TabIndex = 65;
            this.btPolicySave.Text = "Zapisz";
            this.btPolicySave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPolicySave.UseSkinning = false;
            this.btPolicySave.UseVisualStyleBackColor = true;
            this.btPolicySave.Click += new System.EventHandler(this.btPolicySave_Click);
            // 
            // btPolicyDelete
            // 
            this.btPolicyDelete.Image = ((System.Drawing.Image)(resources.GetObject("btPolicyDelete.Image")));
            this.btPolicyDelete.Location = new System.Drawing.Point(200, 43);
            this.btPolicyDelete.Name = "btPolicyDelete";
            this.btPolicyDelete.Size = new System.Drawing.Size(82, 36);
            this.btPolicyDelete.Skin = null;
            this.btPolicyDelete.Special = null;
            this.btPolicyDelete.TabIndex = 66;
            this.btPolicyDelete.Text = "Usuń";
            this.btPolicyDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPolicyDelete.UseSkinning = false;
            this.btPolicyDelete.UseVisualStyleBackColor = true;
            this.btPolicyDelete.Click += new System.EventHandler(this.btPolicyDelete_Click);
            // 
            // btNew
            // 
            this.btNew.Image = global::WeldeLio.Properties.Resources.window_new;
            this.btNew.Location = new System.Drawing.Point(13, 43);
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(86, 36);
            this.btNew.Skin = null;
            this.btNew.Special = null;
            this.btNew.TabIndex = 67;
            this.btNew.Text = "Nowy";
            this.btNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btNew.UseSkinning = false;
            this.btNew.UseVisualStyleBackColor = true;
            this.btNew.Click += new System.EventHandler(this.btNew_Click);
            // 
            // EditOfe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 100);
            this.Controls.Add(this.btNew);
            this.Controls.Add(this.btPolicyDelete);
            this.Controls.Add(this.btPolicySave);
            this.Controls.Add(this.tbOfeName);
            this.Controls.Add(this.label1);
            this.Name = "EditOfe";
            this.Text = "Edycja OFE";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.TextBox tbOfeName;
        private Possible.UI.Forms.Button btPolicySave;
        private Possible.UI.Forms.Button btPolicyDelete;
        private Possible.UI.Forms.Button btNew;
    }
}
