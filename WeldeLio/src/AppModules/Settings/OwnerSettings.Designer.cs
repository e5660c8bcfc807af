namespace WeldeLio.AppModules.Settings
{
    partial class OwnerSettings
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lbForeName = new System.Windows.Forms.Label();
            this.tbForeName = new System.Windows.Forms.TextBox();
            this.lbLastName = new System.Windows.Forms.Label();
            this.tbLastName = new System.Windows.Forms.TextBox();
            this.lbCompany = new System.Windows.Forms.Label();
            this.tbCompany = new System.Windows.Forms.TextBox();
            this.lbStreet = new System.Windows.Forms.Label();
            this.tbStreet = new System.Windows.Forms.TextBox();
            this.lbPostCode = new System.Windows.Forms.Label();
            this.tbPostCode = new System.Windows.Forms.TextBox();
            this.lbCity = new System.Windows.Forms.Label();
            this.tbCity = new System.Windows.Forms.TextBox();
            this.lbNip = new System.Windows.Forms.Label();
            this.tbNip = new System.Windows.Forms.TextBox();
            this.lbPhone = new System.Windows.Forms.Label();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.lbEmail = new System.Windows.Forms.Label();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.lbBank = new System.Windows.Forms.Label();
            this.tbBank = new System.Windows.Forms.TextBox();
            this.lbAccountNumber = new System.Windows.Forms.Label();
            this.tbAccountNumber = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.cbPasswordAsk = new System.Windows.Forms.CheckBox();
            this.btSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbForeName
            // 
            this.lbForeName.Location = new System.Drawing.Point(10, 13);
            this.lbForeName.Name = "lbForeName";
            this.lbForeName.Size = new System.Drawing.Size(130, 13);
            this.lbForeName.TabIndex = 0;
            this.lbForeName.Text = "Imię:";
            // 
            // tbForeName
            // 
            this.tbForeName.Location = new System.Drawing.Point(150, 10);
            this.tbForeName.Name = "tbForeName";
            this.tbForeName.Size = new System.Drawing.Size(300, 20);
            this.tbForeName.TabIndex = 1;
            // 
            // lbLastName
            // 
            this.lbLastName.Location = new System.Drawing.Point(10, 39);
            this.lbLastName.Name = "lbLastName";
            this.lbLastName.Size = new System.Drawing.Size(130, 13);
            this.lbLastName.TabIndex = 2;
            this.lbLastName.Text = "Nazwisko:";
            // 
            // tbLastName
            // 
            this.tbLastName.Location = new System.Drawing.Point(150, 36);
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.Size = new System.Drawing.Size(300, 20);
            this.tbLastName.TabIndex = 3;
            // 
            // lbCompany
            // 
            this.lbCompany.Location = new System.Drawing.Point(10, 65);
            this.lbCompany.Name = "lbCompany";
            this.lbCompany.Size = new System.Drawing.Size(130, 13);
            this.lbCompany.TabIndex = 4;
            this.lbCompany.Text = "Firma:";
            // 
            // tbCompany
            // 
            this.tbCompany.Location = new System.Drawing.Point(150, 62);
            this.tbCompany.Name = "tbCompany";
            this.tbCompany.Size = new System.Drawing.Size(300, 20);
            this.tbCompany.TabIndex = 5;
            // 
            // lbStreet
            // 
            this.lbStreet.Location = new System.Drawing.Point(10, 91);
            this.lbStreet.Name = "lbStreet";
            this.lbStreet.Size = new System.Drawing.Size(130, 13);
            this.lbStreet.TabIndex = 6;
            this.lbStreet.Text = "Ulica:";
            // 
            // tbStreet
            // 
            this.tbStreet.Location = new System.Drawing.Point(150, 88);
            this.tbStreet.Name = "tbStreet";
            this.tbStreet.Size = new System.Drawing.Size(300, 20);
            this.tbStreet.TabIndex = 7;
            // 
            // lbPostCode
            // 
            this.lbPostCode.Location = new System.Drawing.Point(10, 117);
            this.lbPostCode.Name = "lbPostCode";
            this.lbPostCode.Size = new System.Drawing.Size(130, 13);
            this.lbPostCode.TabIndex = 8;
            this.lbPostCode.Text = "Kod pocztowy:";
            // 
            // tbPostCode
            // 
            this.tbPostCode.Location = new System.Drawing.Point(150, 114);
            this.tbPostCode.Name = "tbPostCode";
            this.tbPostCode.Size = new System.Drawing.Size(300, 20);
            this.tbPostCode.TabIndex = 9;
            // 
            // lbCity
            // 
            this.lbCity.Location = new System.Drawing.Point(10, 143);
            this.lbCity.Name = "lbCity";
            this.lbCity.Size = new System.Drawing.Size(130, 13);
            this.lbCity.TabIndex = 10;
            this.lbCity.Text = "Miejscowość:";
            // 
            // tbCity
            // 
            this.tbCity.Location = new System.Drawing.Point(150, 140);
            this.tbCity.Name = "tbCity";
            this.tbCity.Size = new System.Drawing.Size(300, 20);
            this.tbCity.TabIndex = 11;
            // 
            // lbNip
            // 
            this.lbNip.Location = new System.Drawing.Point(10, 169);
            this.lbNip.Name = "lbNip";
            this.lbNip.Size = new System.Drawing.Size(130, 13);
            this.lbNip.TabIndex = 12;
            this.lbNip.Text = "NIP:";
            // 
            // tbNip
            // 
            this.tbNip.Location = new System.Drawing.Point(150, 166);
            this.tbNip.Name = "tbNip";
            this.tbNip.Size = new System.Drawing.Size(300, 20);
            this.tbNip.TabIndex = 13;
            // 
            // lbPhone
            // 
            this.lbPhone.Location = new System.Drawing.Point(10, 195);
            this.lbPhone.Name = "lbPhone";
            this.lbPhone.Size = new System.Drawing.Size(130, 13);
            this.lbPhone.TabIndex = 14;
            this.lbPhone.Text = "Telefon:";
            // 
            // tbPhone
            // 
            this.tbPhone.Location = new System.Drawing.Point(150, 192);
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new System.Drawing.Size(300, 20);
            this.tbPhone.TabIndex = 15;
            // 
            // lbEmail
            // 
            this.lbEmail.Location = new System.Drawing.Point(10, 221);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Size = new System.Drawing.Size(130, 13);
            this.lbEmail.TabIndex = 16;
            this.lbEmail.Text = "E-mail:";
            // 
            // tbEmail
            // 
            this.tbEmail.Location = new System.Drawing.Point(150, 218);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(300, 20);
            this.tbEmail.TabIndex = 17;
            // 
            // lbBank
            // 
            this.lbBank.Location = new System.Drawing.Point(10, 247);
            this.lbBank.Name = "lbBank";
            this.lbBank.Size = new System.Drawing.Size(130, 13);
            this.lbBank.TabIndex = 18;
            this.lbBank.Text = "Bank:";
            // 
            // tbBank
            // 
            this.tbBank.Location = new System.Drawing.Point(150, 244);
            this.tbBank.Name = "tbBank";
            this.tbBank.Size = new System.Drawing.Size(300, 20);
            this.tbBank.TabIndex = 19;
            // 
            // lbAccountNumber
            // 
            this.lbAccountNumber.Location = new System.Drawing.Point(10, 273);
            this.lbAccountNumber.Name = "lbAccountNumber";
            this.lbAccountNumber.Size = new System.Drawing.Size(130, 13);
            this.lbAccountNumber.TabIndex = 20;
            this.lbAccountNumber.Text = "Numer konta:";
            // 
            // tbAccountNumber
            // 
            this.tbAccountNumber.Location = new System.Drawing.Point(150, 270);
            this.tbAccountNumber.Name = "tbAccountNumber";
            this.tbAccountNumber.Size = new System.Drawing.Size(300, 20);
            this.tbAccountNumber.TabIndex = 21;
            // 
            // lbPassword
            // 
            this.lbPassword.Location = new System.Drawing.Point(10, 299);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(130, 13);
            this.lbPassword.TabIndex = 22;
            this.lbPassword.Text = "Hasło właściciela:";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(150, 296);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.UseSystemPasswordChar = true;
            this.tbPassword.Size = new System.Drawing.Size(300, 20);
            this.tbPassword.TabIndex = 23;
            // 
            // cbPasswordAsk
            // 
            this.cbPasswordAsk.Location = new System.Drawing.Point(150, 322);
            this.cbPasswordAsk.Name = "cbPasswordAsk";
            this.cbPasswordAsk.Size = new System.Drawing.Size(300, 20);
            this.cbPasswordAsk.TabIndex = 24;
            this.cbPasswordAsk.Text = "Pytaj o hasło przy uruchomieniu programu";
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(375, 352);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 23);
            this.btSave.TabIndex = 25;
            this.btSave.Text = "Zapisz";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // OwnerSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.cbPasswordAsk);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lbPassword);
            this.Controls.Add(this.tbAccountNumber);
            this.Controls.Add(this.lbAccountNumber);
            this.Controls.Add(this.tbBank);
            this.Controls.Add(this.lbBank);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.lbEmail);
            this.Controls.Add(this.tbPhone);
            this.Controls.Add(this.lbPhone);
            this.Controls.Add(this.tbNip);
            this.Controls.Add(this.lbNip);
            this.Controls.Add(this.tbCity);
            this.Controls.Add(this.lbCity);
            this.Controls.Add(this.tbPostCode);
            this.Controls.Add(this.lbPostCode);
            this.Controls.Add(this.tbStreet);
            this.Controls.Add(this.lbStreet);
            this.Controls.Add(this.tbCompany);
            this.Controls.Add(this.lbCompany);
            this.Controls.Add(this.tbLastName);
            this.Controls.Add(this.lbLastName);
            this.Controls.Add(this.tbForeName);
            this.Controls.Add(this.lbForeName);
            this.Name = "OwnerSettings";
            this.Size = new System.Drawing.Size(470, 400);
            this.Load += new System.EventHandler(this.OwnerSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbForeName;
        private System.Windows.Forms.TextBox tbForeName;
        private System.Windows.Forms.Label lbLastName;
        private System.Windows.Forms.TextBox tbLastName;
        private System.Windows.Forms.Label lbCompany;
        private System.Windows.Forms.TextBox tbCompany;
        private System.Windows.Forms.Label lbStreet;
        private System.Windows.Forms.TextBox tbStreet;
        private System.Windows.Forms.Label lbPostCode;
        private System.Windows.Forms.TextBox tbPostCode;
        private System.Windows.Forms.Label lbCity;
        private System.Windows.Forms.TextBox tbCity;
        private System.Windows.Forms.Label lbNip;
        private System.Windows.Forms.TextBox tbNip;
        private System.Windows.Forms.Label lbPhone;
        private System.Windows.Forms.TextBox tbPhone;
        private System.Windows.Forms.Label lbEmail;
        private System.Windows.Forms.TextBox tbEmail;
        private System.Windows.Forms.Label lbBank;
        private System.Windows.Forms.TextBox tbBank;
        private System.Windows.Forms.Label lbAccountNumber;
        private System.Windows.Forms.TextBox tbAccountNumber;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.CheckBox cbPasswordAsk;
        private System.Windows.Forms.Button btSave;
    }
}
