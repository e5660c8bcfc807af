namespace WeldeLio.AppModules.Settings.CsvImport
{
    partial class InteligentImport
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btCustomersImport = new Possible.UI.Forms.Button();
            this.pbIcon = new Possible.UI.Forms.PictureBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.BCustomersImport = new Possible.UI.Forms.Button();
            this.bCustomersAndPoliciesLife = new Possible.UI.Forms.Button();
            this.button1 = new Possible.UI.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SuspendLayout();
            this.btCustomersImport.Location = new System.Drawing.Point(81, 30);
            this.btCustomersImport.Name = "btCustomersImport";
            this.btCustomersImport.Size = new System.Drawing.Size(438, 49);
            this.btCustomersImport.Skin = null;
            this.btCustomersImport.Special = null;
            this.btCustomersImport.TabIndex = 0;
            this.btCustomersImport.Text = "Import klientów";
            this.btCustomersImport.UseSkinning = false;
            this.btCustomersImport.UseVisualStyleBackColor = true;
            this.btCustomersImport.Click += new System.EventHandler(this.btCustomersImport_Click);
            // 
            // pbIcon
            // 
            this.pbIcon.Image = global::WeldeLio.Properties.Resources.contact_new;
            this.pbIcon.Location = new System.Drawing.Point(10, 15);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(36, 35);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIcon.TabIndex = 3;
            this.pbIcon.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(70, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(474, 34);
            this.label1.TabIndex = 2;
            this.label1.Text = "W tym miejscu możesz dokonać importu danych z pliku Csv do programu AgentUbezpiec" +
                "zeniowy";
            // 
            // BCustomersImport
            // 
            this.BCustomersImport.Location = new System.Drawing.Point(62, 102);
            this.BCustomersImport.Name = "BCustomersImport";
            this.BCustomersImport.Size = new System.Drawing.Size(401, 41);
            this.BCustomersImport.Skin = null;
            this.BCustomersImport.Special = null;
            this.BCustomersImport.TabIndex = 4;
            this.BCustomersImport.Text = "Import klientów";
            this.BCustomersImport.UseSkinning = false;
            this.BCustomersImport.UseVisualStyleBackColor = true;
            // 
            // bCustomersAndPoliciesLife
            // 
            this.bCustomersAndPoliciesLife.Location = new System.Drawing.Point(62, 149);
            this.bCustomersAndPoliciesLife.Name = "bCustomersAndPoliciesLife";
            this.bCustomersAndPoliciesLife.Size = new System.Drawing.Size(401, 41);
            this.bCustomersAndPoliciesLife.Skin = null;
            this.bCustomersAndPoliciesLife.Special = null;
            this.bCustomersAndPoliciesLife.TabIndex = 5;
            this.bCustomersAndPoliciesLife.Text = "Import klientów oraz polis życie";
            this.bCustomersAndPoliciesLife.UseSkinning = false;
            this.bCustomersAndPoliciesLife.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(81, 85);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(438, 49);
            this.button1.Skin = null;
            this.button1.Special = null;
            this.button1.TabIndex = 1;
            this.button1.Text = "Import polis życiowych";
            this.button1.UseSkinning = false;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            // 
            // InteligentImport
            // 
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btCustomersImport);
            this.Name = "InteligentImport";
            this.Size = new System.Drawing.Size(585, 281);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Possible.UI.Forms.PictureBox pbIcon;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.Button BCustomersImport;
        private Possible.UI.Forms.Button bCustomersAndPoliciesLife;
        private Possible.UI.Forms.Button btCustomersImport;
        private Possible.UI.Forms.Button button1;
    }
}
