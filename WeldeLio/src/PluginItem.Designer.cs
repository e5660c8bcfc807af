namespace WeldeLio
{
    partial class PluginItem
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
            this.lbName = new Possible.UI.Forms.Label();
            this.lbDescription = new Possible.UI.Forms.Label();
            this.pbIcon = new Possible.UI.Forms.PictureBox();
            this.btSettings = new Possible.UI.Forms.Button();
            this.btRemove = new Possible.UI.Forms.Button();
            this.btDeactivate = new Possible.UI.Forms.Button();
            this.btActivate = new Possible.UI.Forms.Button();
            this.groupBox1 = new Possible.UI.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lbName
            // 
            this.lbName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbName.Location = new System.Drawing.Point(49, 11);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(256, 13);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "Name";
            // 
            // lbDescription
            // 
            this.lbDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbDescription.Location = new System.Drawing.Point(54, 25);
            this.lbDescription.Name = "lbDescription";
            this.lbDescription.Size = new System.Drawing.Size(251, 28);
            this.lbDescription.TabIndex = 1;
            this.lbDescription.Text = "label2";
            // 
            // pbIcon
            // 
            this.pbIcon.Location = new System.Drawing.Point(5, 14);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(40, 40);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbIcon.TabIndex = 2;
            this.pbIcon.TabStop = false;
            // 
            // btSettings
            // 
            this.btSettings.Location = new System.Drawing.Point(311, 9);
            this.btSettings.Name = "btSettings";
            this.btSettings.Size = new System.Drawing.Size(77, 23);
            this.btSettings.Skin = null;
            this.btSettings.Special = null;
            this.btSettings.TabIndex = 3;
            this.btSettings.Text = "Ustawienia";
            this.btSettings.UseSkinning = false;
            this.btSettings.UseVisualStyleBackColor = true;
            this.btSettings.Click += new System.EventHandler(this.btSettings_Click);
            // 
            // btRemove
            // 
            this.btRemove.Location = new System.Drawing.Point(311, 33);
            this.btRemove.Name = "btRemove";
            this.btRemove.Size = new System.Drawing.Size(77, 23);
            this.btRemove.Skin = null;
            this.btRemove.Special = null;
            this.btRemove.TabIndex = 4;
            this.btRemove.Text = "Odinstaluj";
            this.btRemove.UseSkinning = false;
            this.btRemove.UseVisualStyleBackColor = true;
            this.btRemove.Click += new System.EventHandler(this.btRemove_Click);
            // 
            // btDeactivate
            // 
            this.btDeactivate.Location = new System.Drawing.Point(392, 33);
            this.btDeactivate.Name = "btDeactivate";
            this.btDeactivate.Size = new System.Drawing.Size(77, 23);
            this.btDeactivate.Skin = null;
            this.btDeactivate.Special = null;
            this.btDeactivate.TabIndex = 6;
            this.btDeactivate.Text = "Wyłącz";
            this.btDeactivate.UseSkinning = false;
            this.btDeactivate.UseVisualStyleBackColor = true;
            this.btDeactivate.Click += new System.EventHandler(this.btDeactivate_Click);
            // 
            // btActivate
            // 
            this.btActivate.Location = new System.Drawing.Point(392, 9);
            this.btActivate.Name = "btActivate";
            this.btActivate.Size = new System.Drawing.Size(77, 23);
            this.btActivate.Skin = null;
            this.btActivate.Special = null;
            this.btActivate.TabIndex = 5;
            this.btActivate.Text = "Aktywuj";
            this.btActivate.UseSkinning = false;
            this.btActivate.UseVisualStyleBackColor = true;
            this.btActivate.Click += new System.EventHandler(this.btActivate_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(475, 60);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            // 
            // PluginItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btDeactivate);
            this.Controls.Add(this.btActivate);
            this.Controls.Add(this.btRemove);
            this.Controls.Add(this.btSettings);
            this.Controls.Add(this.pbIcon);
            this.Controls.Add(this.lbDescription);
            this.Controls.Add(this.lbName);
            this.Controls.Add(this.groupBox1);
            this.Name = "PluginItem";
            this.Size = new System.Drawing.Size(475, 60);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);
        }

        private Possible.UI.Forms.Label lbName;
        private Possible.UI.Forms.Label lbDescription;
        private Possible.UI.Forms.PictureBox pbIcon;
        private Possible.UI.Forms.Button btSettings;
        private Possible.UI.Forms.Button btRemove;
        private Possible.UI.Forms.Button btDeactivate;
        private Possible.UI.Forms.Button btActivate;
        private Possible.UI.Forms.GroupBox groupBox1;
    }
}
