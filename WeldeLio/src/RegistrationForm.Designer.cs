namespace WeldeLio
{
    partial class RegistrationForm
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
            this.lbInfo = new System.Windows.Forms.Label();
            this.lbForeName = new System.Windows.Forms.Label();
            this.tbForeName = new System.Windows.Forms.TextBox();
            this.lbLastName = new System.Windows.Forms.Label();
            this.tbLastName = new System.Windows.Forms.TextBox();
            this.lbEmail = new System.Windows.Forms.Label();
            this.tbEmail = new System.Windows.Forms.TextBox();
            this.lbPhone = new System.Windows.Forms.Label();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.lbStatus = new System.Windows.Forms.Label();
            this.bRegister = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Location = new System.Drawing.Point(12, 9);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(408, 30);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "Rejestracja jest bezpłatna. Wpisz swoje dane i kliknij Zarejestruj.";
            // 
            // lbForeName
            // 
            this.lbForeName.Location = new System.Drawing.Point(12, 50);
            this.lbForeName.Name = "lbForeName";
            this.lbForeName.Size = new System.Drawing.Size(100, 13);
            this.lbForeName.TabIndex = 1;
            this.lbForeName.Text = "Imię:";
            // 
            // tbForeName
            // 
            this.tbForeName.Location = new System.Drawing.Point(120, 47);
            this.tbForeName.Name = "tbForeName";
            this.tbForeName.Size = new System.Drawing.Size(300, 20);
            this.tbForeName.TabIndex = 2;
            // 
            // lbLastName
            // 
            this.lbLastName.Location = new System.Drawing.Point(12, 76);
            this.lbLastName.Name = "lbLastName";
            this.lbLastName.Size = new System.Drawing.Size(100, 13);
            this.lbLastName.TabIndex = 3;
            this.lbLastName.Text = "Nazwisko:";
            // 
            // tbLastName
            // 
            this.tbLastName.Location = new System.Drawing.Point(120, 73);
            this.tbLastName.Name = "tbLastName";
            this.tbLastName.Size = new System.Drawing.Size(300, 20);
            this.tbLastName.TabIndex = 4;
            // 
            // lbEmail
            // 
            this.lbEmail.Location = new System.Drawing.Point(12, 102);
            this.lbEmail.Name = "lbEmail";
            this.lbEmail.Size = new System.Drawing.Size(100, 13);
            this.lbEmail.TabIndex = 5;
            this.lbEmail.Text = "E-mail:";
            // 
            // tbEmail
            // 
            this.tbEmail.Location = new System.Drawing.Point(120, 99);
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(300, 20);
            this.tbEmail.TabIndex = 6;
            // 
            // lbPhone
            // 
            this.lbPhone.Location = new System.Drawing.Point(12, 128);
            this.lbPhone.Name = "lbPhone";
            this.lbPhone.Size = new System.Drawing.Size(100, 13);
            this.lbPhone.TabIndex = 7;
            this.lbPhone.Text = "Telefon:";
            // 
            // tbPhone
            // 
            this.tbPhone.Location = new System.Drawing.Point(120, 125);
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.Size = new System.Drawing.Size(300, 20);
            this.tbPhone.TabIndex = 8;
            // 
            // lbStatus
            // 
            this.lbStatus.Location = new System.Drawing.Point(12, 155);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(408, 30);
            this.lbStatus.TabIndex = 9;
            // 
            // bRegister
            // 
            this.bRegister.Location = new System.Drawing.Point(264, 195);
            this.bRegister.Name = "bRegister";
            this.bRegister.Size = new System.Drawing.Size(75, 23);
            this.bRegister.TabIndex = 10;
            this.bRegister.Text = "Zarejestruj";
            this.bRegister.UseVisualStyleBackColor = true;
            this.bRegister.Click += new System.EventHandler(this.bRegister_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(345, 195);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 11;
            this.bCancel.Text = "Anuluj";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // RegistrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 230);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bRegister);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.tbPhone);
            this.Controls.Add(this.lbPhone);
            this.Controls.Add(this.tbEmail);
            this.Controls.Add(this.lbEmail);
            this.Controls.Add(this.tbLastName);
            this.Controls.Add(this.lbLastName);
            this.Controls.Add(this.tbForeName);
            this.Controls.Add(this.lbForeName);
            this.Controls.Add(this.lbInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rejestracja programu";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RegistrationForm_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Label lbForeName;
        private System.Windows.Forms.TextBox tbForeName;
        private System.Windows.Forms.Label lbLastName;
        private System.Windows.Forms.TextBox tbLastName;
        private System.Windows.Forms.Label lbEmail;
        private System.Windows.Forms.TextBox tbEmail;
        private System.Windows.Forms.Label lbPhone;
        private System.Windows.Forms.TextBox tbPhone;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Button bRegister;
        private System.Windows.Forms.Button bCancel;
    }
}
