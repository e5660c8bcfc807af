namespace WeldeLio
{
    partial class Login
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.label2 = new Possible.UI.Forms.Label();
            this.tbPassword = new Possible.UI.Forms.TextBox();
            this.btLogin = new Possible.UI.Forms.Button();
            this.pictureBox1 = new Possible.UI.Forms.PictureBox();
            this.btClose = new Possible.UI.Forms.Button();
            this.lbInformation = new Possible.UI.Forms.Label();
            this.bRemember = new Possible.UI.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(72, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Hasło:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(110, 76);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(166, 20);
            this.tbPassword.TabIndex = 2;
            this.tbPassword.UseSystemPasswordChar = true;
            this.tbPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPassword_KeyPress);
            // 
            // btLogin
            // 
            this.btLogin.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btLogin.Image = ((System.Drawing.Image)(resources.GetObject("btLogin.Image")));
            this.btLogin.Location = new System.Drawing.Point(75, 102);
            this.btLogin.Name = "btLogin";
            this.btLogin.Size = new System.Drawing.Size(201, 35);
            this.btLogin.Skin = null;
            this.btLogin.Special = null;
            this.btLogin.TabIndex = 3;
            this.btLogin.Text = "Zaloguj";
            this.btLogin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btLogin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btLogin.UseSkinning = false;
            this.btLogin.UseVisualStyleBackColor = true;
            this.btLogin.Click += new System.EventHandler(this.btLogin_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(75, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(201, 34);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.Location = new System.Drawing.Point(75, 143);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(92, 31);
            this.btClose.Skin = null;
            this.btClose.Special = null;
            this.btClose.TabIndex = 4;
            this.btClose.Text = "Zakończ";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseSkinning = false;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // lbInformation
            // 
            this.lbInformation.Location = new System.Drawing.Point(3, 62);
            this.lbInformation.Name = "lbInformation";
            this.lbInformation.Size = new System.Drawing.Size(326, 11);
            this.lbInformation.TabIndex = 10;
            this.lbInformation.Text = "Information Area";
            this.lbInformation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bRemember
            // 
            this.bRemember.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bRemember.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.bRemember.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bRemember.Location = new System.Drawing.Point(173, 143);
            this.bRemember.Name = "bRemember";
            this.bRemember.Size = new System.Drawing.Size(103, 31);
            this.bRemember.Skin = null;
            this.bRemember.Special = null;
            this.bRemember.TabIndex = 11;
            this.bRemember.Text = "Przypomnij";
            this.bRemember.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bRemember.UseSkinning = false;
            this.bRemember.UseVisualStyleBackColor = true;
            this.bRemember.Click += new System.EventHandler(this.bRemember_Click);
            // 
            // Login
            // 
            this.AcceptButton = this.btLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(350, 190);
            this.Controls.Add(this.bRemember);
            this.Controls.Add(this.lbInformation);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.btLogin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Polisa Pro - Logowanie";
            this.Shown += new System.EventHandler(this.Login_Shown);
            this.Activated += new System.EventHandler(this.Login_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Possible.UI.Forms.Label label2;
        private Possible.UI.Forms.TextBox tbPassword;
        private Possible.UI.Forms.Button btLogin;
        private Possible.UI.Forms.PictureBox pictureBox1;
        private Possible.UI.Forms.Button btClose;
        private Possible.UI.Forms.Label lbInformation;
        private Possible.UI.Forms.Button bRemember;
    }
}
