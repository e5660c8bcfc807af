namespace WeldeLio
{
    partial class SynchronizationPocketPC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SynchronizationPocketPC));
            this.tableLayoutPanel1 = new Possible.UI.Forms.TableLayoutPanel();
            this.label1 = new Possible.UI.Forms.Label();
            this.pictureBox1 = new Possible.UI.Forms.PictureBox();
            this.bSynchronize = new Possible.UI.Forms.Button();
            this.lSynchr = new Possible.UI.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pictureBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.bSynchronize, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lSynchr, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 146F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 143F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53.7931F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.10345F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.41379F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(440, 394);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Location = new System.Drawing.Point(45, 289);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(350, 38);
            this.label1.TabIndex = 1;
            this.label1.Text = "Aby rozpocząć synchronizację z telefonem, naciśnij przycisk synchronizuj.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pictureBox1.Image = global::WeldeLio.Properties.Resources.synchronizacja;
            this.pictureBox1.Location = new System.Drawing.Point(156, 149);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(128, 137);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // bSynchronize
            // 
            this.bSynchronize.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.bSynchronize.Image = global::WeldeLio.Properties.Resources.network_workgroup;
            this.bSynchronize.Location = new System.Drawing.Point(95, 348);
            this.bSynchronize.Name = "bSynchronize";
            this.bSynchronize.Size = new System.Drawing.Size(250, 29);
            this.bSynchronize.Skin = null;
            this.bSynchronize.Special = null;
            this.bSynchronize.TabIndex = 2;
            this.bSynchronize.Text = "Synchronizuj";
            this.bSynchronize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bSynchronize.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bSynchronize.UseSkinning = false;
            this.bSynchronize.UseVisualStyleBackColor = true;
            this.bSynchronize.Click += new System.EventHandler(this.bSynchronize_Click);
            // 
            // lSynchr
            // 
            this.lSynchr.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lSynchr.Location = new System.Drawing.Point(3, 0);
            this.lSynchr.Name = "lSynchr";
            this.lSynchr.Size = new System.Drawing.Size(434, 146);
            this.lSynchr.TabIndex = 4;
            this.lSynchr.Text = resources.GetString("lSynchr.Text");
            // 
            // SynchronizationPocketPC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SynchronizationPocketPC";
            this.Size = new System.Drawing.Size(440, 408);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel1;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.Button bSynchronize;
        private Possible.UI.Forms.PictureBox pictureBox1;
        private Possible.UI.Forms.Label lSynchr;
    }
}
