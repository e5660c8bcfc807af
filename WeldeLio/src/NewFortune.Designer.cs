namespace WeldeLio
{
    partial class NewFortune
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFortune));
            this.label4 = new System.Windows.Forms.Label();
            this.dtFrom = new System.Windows.Forms.DateTimePicker();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btPolicyDelete = new Possible.UI.Forms.Button();
            this.btPolicySave = new Possible.UI.Forms.Button();
            this.cbChecks = new Possible.UI.Forms.ComboBox();
            this.btChecks = new Possible.UI.Forms.Button();
            this.btRaport = new Possible.UI.Forms.Button();
            this.label12 = new Possible.UI.Forms.Label();
            this.cbInsuranceCompany = new Possible.UI.Forms.ComboBox();
            this.cbCurrency = new Possible.UI.Forms.ComboBox();
            this.btInsuranceCompanies = new Possible.UI.Forms.Button();
            this.label13 = new Possible.UI.Forms.Label();
            this.tbProvisionHeight = new Possible.UI.Forms.TextBox();
            this.tbHeight = new Possible.UI.Forms.TextBox();
            this.label16 = new Possible.UI.Forms.Label();
            this.tbDesc = new Possible.UI.Forms.TextBox();
            this.label11 = new Possible.UI.Forms.Label();
            this.btInsuranceType = new Possible.UI.Forms.Button();
            this.tbCollection = new Possible.UI.Forms.TextBox();
            this.tbPolicyNumber = new Possible.UI.Forms.TextBox();
            this.label3 = new Possible.UI.Forms.Label();
            this.label1 = new Possible.UI.Forms.Label();
            this.tbProvision = new Possible.UI.Forms.TextBox();
            this.label29 = new Possible.UI.Forms.Label();
            this.btExit = new Possible.UI.Forms.Button();
            this.dtTo = new System.Windows.Forms.DateTimePicker();
            this.dtCreatedOn = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(54, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 99;
            this.label4.Text = "Ważna od:";
            // 
            // dtFrom
            // 
            this.dtFrom.Location = new System.Drawing.Point(122, 38);
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.Size = new System.Drawing.Size(129, 20);
            this.dtFrom.TabIndex = 2;
            this.dtFrom.ValueChanged += new System.EventHandler(this.dtFrom_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(263, 42);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 13);
            this.label10.TabIndex = 97;
            this.label10.Text = "Ważna do:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 98;
            this.label2.Text = "Suma ubezpieczenia:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 13);
            this.label5.TabIndex = 104;
            this.label5.Text = "Składka całościowa:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(35, 119);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 13);
            this.label8.TabIndex = 108;
            this.label8.Text = "Ubezpieczyciel:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(85, 164);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(31, 13);
            this.label7.TabIndex = 120;
            this.label7.Text = "Opis:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(59, 211);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 13);
            this.label9.TabIndex = 122;
            this.label9.Text = "Rachunki:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btPolicyDelete
            // 
            this.btPolicyDelete.Image = ((System.Drawing.Image)(resources.GetObject("btPolicyDelete.Image")));
            this.btPolicyDelete.Location = new System.Drawing.Point(249, 251);
            this.btPolicyDelete.Name = "btPolicyDelete";
            this.btPolicyDelete.Size = new System.Drawing.Size(92, 34);
            this.btPolicyDelete.Skin = null;
            this.btPolicyDelete.Special = null;
            this.btPolicyDelete.TabIndex = 17;
            this.btPolicyDelete.Text = "Usuń";
            this.btPolicyDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPolicyDelete.UseSkinning = false;
            this.btPolicyDelete.UseVisualStyleBackColor = true;
            this.btPolicyDelete.Click += new System.EventHandler(this.btPolicyDelete_Click);
            // 
            // btPolicySave
            // 
            this.btPolicySave.Image = ((System.Drawing.Image)(resources.GetObject("btPolicySave.Image")));
            this.btPolicySave.Location = new System.Drawing.Point(131, 252);
            this.btPolicySave.Name = "btPolicySave";
            this.btPolicySave.Size = new System.Drawing.Size(98, 33);
            this.btPolicySave.Skin = null;
            this.btPolicySave.Special = null;
            this.btPolicySave.TabIndex = 16;
            this.btPolicySave.Text = "Zapisz";
            this.btPolicySave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btPolicySave.UseSkinning = false;
            this.btPolicySave.UseVisualStyleBackColor = true;
            this.btPolicySave.Click += new System.EventHandler(this.btPolicySave_Click);
            // 
            // cbChecks
            // 
            this.cbChecks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChecks.FormattingEnabled = true;
            this.cbChecks.Location = new System.Drawing.Point(122, 208);
            this.cbChecks.Name = "cbChecks";
            this.cbChecks.Size = new System.Drawing.Size(372, 21);
            this.cbChecks.TabIndex = 14;
            // 
            // btChecks
            // 
            this.btChecks.Image = ((System.Drawing.Image)(resources.GetObject("btChecks.Image")));
            this.btChecks.Location = new System.Drawing.Point(500, 206);
            this.btChecks.Name = "btChecks";
            this.btChecks.Size = new System.Drawing.Size(36, 23);
            this.btChecks.Skin = null;
            this.btChecks.Special = null;
            this.btChecks.TabIndex = 15;
            this.btChecks.UseSkinning = false;
            this.btChecks.UseVisualStyleBackColor = true;
            this.btChecks.Click += new System.EventHandler(this.btChecks_Click);
            // 
            // btRaport
            // 
            this.btRaport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btRaport.Location = new System.Drawing.Point(335, 114);
            this.btRaport.Name = "btRaport";
            this.btRaport.Size = new System.Drawing.Size(88, 22);
            this.btRaport.Skin = null;
            this.btRaport.Special = null;
            this.btRaport.TabIndex = 12;
            this.btRaport.Text = "Wydruk";
            this.btRaport.UseSkinning = false;
            this.btRaport.UseVisualStyleBackColor = true;
            this.btRaport.Click += new System.EventHandler(this.btRaport_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(535, 93);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 13);
            this.label12.TabIndex = 102;
            this.label12.Text = "zł";
            // 
            // cbInsuranceCompany
            // 
            this.cbInsuranceCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsuranceCompany.FormattingEnabled = true;
            this.cbInsuranceCompany.Location = new System.Drawing.Point(122, 116);
            this.cbInsuranceCompany.Name = "cbInsuranceCompany";
            this.cbInsuranceCompany.Size = new System.Drawing.Size(131, 21);
            this.cbInsuranceCompany.TabIndex = 10;
            // 
            // cbCurrency
            // 
            this.cbCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurrency.FormattingEnabled = true;
            this.cbCurrency.Location = new System.Drawing.Point(301, 64);
            this.cbCurrency.Name = "cbCurrency";
            this.cbCurrency.Size = new System.Drawing.Size(58, 21);
            this.cbCurrency.TabIndex = 5;
            // 
            // btInsuranceCompanies
            // 
            this.btInsuranceCompanies.Image = ((System.Drawing.Image)(resources.GetObject("btInsuranceCompanies.Image")));
            this.btInsuranceCompanies.Location = new System.Drawing.Point(268, 114);
            this.btInsuranceCompanies.Name = "btInsuranceCompanies";
            this.btInsuranceCompanies.Size = new System.Drawing.Size(36, 23);
            this.btInsuranceCompanies.Skin = null;
            this.btInsuranceCompanies.Special = null;
            this.btInsuranceCompanies.TabIndex = 11;
            this.btInsuranceCompanies.UseSkinning = false;
            this.btInsuranceCompanies.UseVisualStyleBackColor = true;
            this.btInsuranceCompanies.Click += new System.EventHandler(this.btInsuranceCompanies_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(220, 93);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 13);
            this.label13.TabIndex = 101;
            this.label13.Text = "Prowizja:";
            // 
            // tbProvisionHeight
            // 
            this.tbProvisionHeight.BackColor = System.Drawing.SystemColors.Window;
            this.tbProvisionHeight.Location = new System.Drawing.Point(447, 90);
            this.tbProvisionHeight.Name = "tbProvisionHeight";
            this.tbProvisionHeight.ReadOnly = true;
            this.tbProvisionHeight.Size = new System.Drawing.Size(82, 20);
            this.tbProvisionHeight.TabIndex = 9;
            this.tbProvisionHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbHeight
            // 
            this.tbHeight.Location = new System.Drawing.Point(122, 64);
            this.tbHeight.Name = "tbHeight";
            this.tbHeight.Size = new System.Drawing.Size(108, 20);
            this.tbHeight.TabIndex = 4;
            this.tbHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(344, 93);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(97, 13);
            this.label16.TabIndex = 100;
            this.label16.Text = "Wysokość prowizji:";
            // 
            // tbDesc
            // 
            this.tbDesc.Location = new System.Drawing.Point(122, 143);
            this.tbDesc.Multiline = true;
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.Size = new System.Drawing.Size(414, 59);
            this.tbDesc.TabIndex = 13;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(198, 93);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(16, 13);
            this.label11.TabIndex = 98;
            this.label11.Text = "zł";
            // 
            // btInsuranceType
            // 
            this.btInsuranceType.Image = ((System.Drawing.Image)(resources.GetObject("btInsuranceType.Image")));
            this.btInsuranceType.Location = new System.Drawing.Point(375, 62);
            this.btInsuranceType.Name = "btInsuranceType";
            this.btInsuranceType.Size = new System.Drawing.Size(36, 23);
            this.btInsuranceType.Skin = null;
            this.btInsuranceType.Special = null;
            this.btInsuranceType.TabIndex = 6;
            this.btInsuranceType.UseSkinning = false;
            this.btInsuranceType.UseVisualStyleBackColor = true;
            this.btInsuranceType.Click += new System.EventHandler(this.btInsuranceType_Click);
            // 
            // tbCollection
            // 
            this.tbCollection.ForeColor = System.Drawing.Color.Black;
            this.tbCollection.Location = new System.Drawing.Point(122, 90);
            this.tbCollection.Name = "tbCollection";
            this.tbCollection.Size = new System.Drawing.Size(68, 20);
            this.tbCollection.TabIndex = 7;
            this.tbCollection.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCollection.TextChanged += new System.EventHandler(this.tbCollection_TextChanged);
            // 
            // tbPolicyNumber
            // 
            this.tbPolicyNumber.BackColor = System.Drawing.SystemColors.Window;
            this.tbPolicyNumber.Location = new System.Drawing.Point(122, 8);
            this.tbPolicyNumber.MaxLength = 50;
            this.tbPolicyNumber.Name = "tbPolicyNumber";
            this.tbPolicyNumber.Size = new System.Drawing.Size(129, 20);
            this.tbPolicyNumber.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(322, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 13);
            this.label3.TabIndex = 99;
            this.label3.Text = "%";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(246, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 94;
            this.label1.Text = "Waluta:";
            // 
            // tbProvision
            // 
            this.tbProvision.Location = new System.Drawing.Point(275, 90);
            this.tbProvision.Name = "tbProvision";
            this.tbProvision.Size = new System.Drawing.Size(41, 20);
            this.tbProvision.TabIndex = 8;
            this.tbProvision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbProvision.TextChanged += new System.EventHandler(this.tbProvision_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(43, 11);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(70, 13);
            this.label29.TabIndex = 25;
            this.label29.Text = "Numer polisy:";
            // 
            // btExit
            // 
            this.btExit.Image = ((System.Drawing.Image)(resources.GetObject("btExit.Image")));
            this.btExit.Location = new System.Drawing.Point(360, 251);
            this.btExit.Name = "btExit";
            this.btExit.Size = new System.Drawing.Size(92, 34);
            this.btExit.Skin = null;
            this.btExit.Special = null;
            this.btExit.TabIndex = 17;
            this.btExit.Text = "Wyjscie";
            this.btExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btExit.UseSkinning = false;
            this.btExit.UseVisualStyleBackColor = true;
            this.btExit.Click += new System.EventHandler(this.btExit_Click);
            // 
            // dtTo
            // 
            this.dtTo.Location = new System.Drawing.Point(344, 38);
            this.dtTo.Name = "dtTo";
            this.dtTo.Size = new System.Drawing.Size(129, 20);
            this.dtTo.TabIndex = 123;
            // 
            // dtCreatedOn
            // 
            this.dtCreatedOn.Location = new System.Drawing.Point(344, 8);
            this.dtCreatedOn.Name = "dtCreatedOn";
            this.dtCreatedOn.Size = new System.Drawing.Size(129, 20);
            this.dtCreatedOn.TabIndex = 124;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(260, 12);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 13);
            this.label6.TabIndex = 125;
            this.label6.Text = "Data zawarcia:";
            // 
            // NewFortune
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 288);
            this.Controls.Add(this.dtCreatedOn);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dtTo);
            this.Controls.Add(this.btExit);
            this.Controls.Add(this.btPolicyDelete);
            this.Controls.Add(this.btPolicySave);
            this.Controls.Add(this.cbChecks);
            this.Controls.Add(this.btChecks);
            this.Controls.Add(this.btRaport);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbInsuranceCompany);
            this.Controls.Add(this.cbCurrency);
            this.Controls.Add(this.btInsuranceCompanies);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbProvisionHeight);
            this.Controls.Add(this.tbHeight);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbDesc);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btInsuranceType);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbCollection);
            this.Controls.Add(this.tbPolicyNumber);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbProvision);
            this.Controls.Add(this.dtFrom);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(564, 324);
            this.MinimumSize = new System.Drawing.Size(564, 324);
            this.Name = "NewFortune";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NewFortune";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Possible.UI.Forms.Label label29;
        private Possible.UI.Forms.TextBox tbPolicyNumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtFrom;
        private System.Windows.Forms.Label label10;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.Button btInsuranceType;
        private Possible.UI.Forms.TextBox tbHeight;
        private Possible.UI.Forms.ComboBox cbCurrency;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private Possible.UI.Forms.TextBox tbProvision;
        private Possible.UI.Forms.Label label3;
        private Possible.UI.Forms.TextBox tbCollection;
        private Possible.UI.Forms.Label label11;
        private Possible.UI.Forms.Label label16;
        private Possible.UI.Forms.TextBox tbProvisionHeight;
        private Possible.UI.Forms.Label label13;
        private Possible.UI.Forms.Label label12;
        private Possible.UI.Forms.Button btInsuranceCompanies;
        private Possible.UI.Forms.ComboBox cbInsuranceCompany;
        private Possible.UI.Forms.Button btRaport;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private Possible.UI.Forms.TextBox tbDesc;
        private System.Windows.Forms.Label label9;
        private Possible.UI.Forms.ComboBox cbChecks;
        private Possible.UI.Forms.Button btChecks;
        private Possible.UI.Forms.Button btPolicySave;
        private Possible.UI.Forms.Button btPolicyDelete;
        private Possible.UI.Forms.Button btExit;
        private System.Windows.Forms.DateTimePicker dtTo;
        private System.Windows.Forms.DateTimePicker dtCreatedOn;
        private System.Windows.Forms.Label label6;
    }
}
