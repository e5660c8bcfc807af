namespace WeldeLio {
    using System;
    using System.Windows.Forms;

    public class Contact : Possible.UI.Forms.PossibleUserControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Button sendMessage;
        private System.Windows.Forms.RichTextBox messageBody;
        private Label label3;
        private Label labelPostep;
        private System.Windows.Forms.ComboBox topicsList;
        private Possible.UI.Forms.PictureBox pictureBox1;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.Label label2;
        private System.Windows.Forms.ContextMenuStrip cmsAttachments;
        private System.Windows.Forms.ToolStripMenuItem tsmiAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private Possible.UI.Forms.ListView lvAttachments;
        private System.Windows.Forms.Button bAdd;

        public Contact() {
            InitializeComponent();
        }

        private System.Collections.Generic.List<Attachment> lista = new System.Collections.Generic.List<Attachment>();

        private void sendMessage_Click(object sender, EventArgs e) {
            try {
                string foreName = Data.Settings.Get("ForeName");
                string lastName = Data.Settings.Get("LastName");
                string email = Data.Settings.Get("Email");

                if (foreName == null || foreName.Length <= 0 || lastName == null || lastName.Length <= 0 || email == null || email.Length <= 0) {
                    MessageBox.Show("Aby zgłosić uwagę, należy wcześniej uzupełnić swoje dane - Imię, Nazwisko oraz Email w Ustawienia->Dane agenta i spróbować ponownie", "Błąd",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DotNetOpenMail.EmailMessage emailMessage = new DotNetOpenMail.EmailMessage();
                emailMessage.FromAddress = new DotNetOpenMail.EmailAddress("support@helpdesk.example");
                emailMessage.AddToAddress(new DotNetOpenMail.EmailAddress("support@helpdesk.example"));
                if (email.Length > 2 && email.Contains("@")) {
                    emailMessage.AddToAddress(new DotNetOpenMail.EmailAddress(email));
                    emailMessage.AddCustomHeader("Reply-To", email);
                }
                string subject = string.Format("Uwaga od: {0} {1} " +
                    "Temat: {2} " +
                    "Adres kontaktowy:  {3} " +
                    "Wersja: {4}, " +
                    "Zarejestrowany: {5} "
                    , Data.Settings.Get("ForeName"), Data.Settings.Get("LastName"), topicsList.Text,
                    Data.Settings.Get("Email"), Program.VERSION, WeldeLioMain.IsAgentRegistered);
                emailMessage.Subject = subject;

                emailMessage.TextPart = new DotNetOpenMail.TextAttachment(messageBody.Text);

                DotNetOpenMail.SmtpServer smtpserver = new DotNetOpenMail.SmtpServer(Data.Settings.Get("MailServer"), MailUtil.GetPortNumber());
                smtpserver.SmtpAuthToken = new DotNetOpenMail.SmtpAuth.SmtpAuthToken(Data.Settings.Get("MailLogin"), Data.Settings.Get("MailPassword"));

                emailMessage.ContentType = "utf-8";
                emailMessage.HeaderCharSet = System.Text.Encoding.UTF8;
                emailMessage.TextPart.CharSet = System.Text.Encoding.UTF8;
                Attachment[] tablicaz = lista.ToArray();
                foreach (Attachment x in tablicaz) {
                    System.IO.FileInfo filez = new System.IO.FileInfo(x.File);
                    emailMessage.AddMixedAttachment(new DotNetOpenMail.FileAttachment(filez));
                }
                labelPostep.Text += " Trwa wysyłanie wiadomości, proszę czekać";
                if (emailMessage.Send(smtpserver)) {
                    MessageBox.Show("Uwaga została wysłana, dziękujemy");
                    topicsList.SelectedIndex = 0;
                    messageBody.Text = "";
                    ((Form)Parent).Close();
                } else {
                    labelPostep.Text = "Wystąpił błąd podczas wysyłania wiadomości, prosimy spróbować później";
                }
            } catch(Exception ex) {
                MessageBox.Show("Wystąpił błąd podczas wysyłania wiadomości. Sprawdź czy komputer jest podłączony do internetu");
                Logging.Error("SendContactMessage error", ex);
            }
        }

        private class Attachment {
            private string FileName;
            private string Path;

            public string File {
                get { return this.Path; }
            }

            private int _Id;

            public int Id {
                get {
                    return _Id;
                }
            }

            private static int globId = 0;

            public Attachment(string FileName, string Path) {
                this.FileName = FileName;
                this.Path = Path;

                globId = globId + 1;
                _Id = globId;
            }

            public Attachment(string FileName) {
                this.FileName = FileName;
                this.Path = FileName;
            }
        }

        public void AddAttachment(string istr) {
            string[] tmp = istr.Split('\\', '/');
            string filename = tmp[tmp.Length - 1];
            Attachment at = new Attachment(filename, istr);

            System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
            item.Text = filename;
            item.Name = at.Id.ToString();

            lvAttachments.Items.Add(item);
            lista.Add(at);
        }

        private void DeleteAttachment(System.Windows.Forms.ListViewItem lv) {
            int id = Int32.Parse(lv.Name);
            Attachment attachment = null;
            foreach (Attachment x in lista.ToArray()) {
                if (x.Id == id) {
                    attachment = x;
                    break;
                }
            }
            lvAttachments.Items.Remove(lv);
            lista.Remove(attachment);
        }

        private void tsmiAdd_Click(object sender, EventArgs e) {
            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            ofd.Multiselect = false;
            ofd.ReadOnlyChecked = true;
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                AddAttachment(ofd.FileName);
            }
        }

        private void tsmiDelete_Click(object sender, EventArgs e) {
            System.Windows.Forms.ListViewItem lvi = lvAttachments.GetItemAt(MouseClickPoint.X, MouseClickPoint.Y);
            if (lvi != null) {
                DeleteAttachment(lvi);
            }
        }

        private System.Drawing.Point MouseClickPoint = new System.Drawing.Point();

        private void lvAttachments_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            MouseClickPoint.X = e.X;
            MouseClickPoint.Y = e.Y;
        }

        private void Contact_Load(object sender, EventArgs e) {
            topicsList.SelectedIndex = 0;
        }

        private void bAdd_Click(object sender, EventArgs e) {
            tsmiAdd_Click(null, null);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Contact));
            this.sendMessage = new System.Windows.Forms.Button();
            this.messageBody = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labelPostep = new System.Windows.Forms.Label();
            this.topicsList = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new Possible.UI.Forms.PictureBox();
            this.label1 = new Possible.UI.Forms.Label();
            this.label2 = new Possible.UI.Forms.Label();
            this.cmsAttachments = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.lvAttachments = new Possible.UI.Forms.ListView();
            this.bAdd = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.cmsAttachments.SuspendLayout();
            this.SuspendLayout();
            // 
            // sendMessage
            // 
            this.sendMessage.Image = global::WeldeLio.Properties.Resources.gnome_stock_mail_new;
            this.sendMessage.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.sendMessage.Location = new System.Drawing.Point(197, 435);
            this.sendMessage.Name = "sendMessage";
            this.sendMessage.Size = new System.Drawing.Size(66, 45);
            this.sendMessage.TabIndex = 5;
            this.sendMessage.Text = "Wyślij";
            this.sendMessage.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sendMessage.UseVisualStyleBackColor = true;
            this.sendMessage.Click += new System.EventHandler(this.sendMessage_Click);
            // 
            // messageBody
            // 
            this.messageBody.Location = new System.Drawing.Point(42, 124);
            this.messageBody.Name = "messageBody";
            this.messageBody.Size = new System.Drawing.Size(378, 210);
            this.messageBody.TabIndex = 4;
            this.messageBody.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(39, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Temat:";
            // 
            // labelPostep
            // 
            this.labelPostep.AutoSize = true;
            this.labelPostep.Location = new System.Drawing.Point(41, 484);
            this.labelPostep.Name = "labelPostep";
            this.labelPostep.Size = new System.Drawing.Size(0, 13);
            this.labelPostep.TabIndex = 8;
            // 
            // topicsList
            // 
            this.topicsList.FormattingEnabled = true;
            this.topicsList.Items.AddRange(new object[] {
            "Przydałaby się funkcja",
            "Sugestie, propozycje zmian",
            "W programie brakuje wydruku",
            "Problemy z programem",
            "Inne"});
            this.topicsList.Location = new System.Drawing.Point(107, 97);
            this.topicsList.Name = "topicsList";
            this.topicsList.Size = new System.Drawing.Size(313, 21);
            this.topicsList.TabIndex = 9;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WeldeLio.Properties.Resources.format_indent_more_big;
            this.pictureBox1.Location = new System.Drawing.Point(42, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(64, 64);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(125, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(295, 70);
            this.label1.TabIndex = 11;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(41, 339);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Załączniki:";
            // 
            // cmsAttachments
            // 
            this.cmsAttachments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAdd,
            this.tsmiDelete});
            this.cmsAttachments.Name = "cmsAttachments";
            this.cmsAttachments.Size = new System.Drawing.Size(106, 48);
            // 
            // tsmiAdd
            // 
            this.tsmiAdd.Name = "tsmiAdd";
            this.tsmiAdd.Size = new System.Drawing.Size(105, 22);
            this.tsmiAdd.Text = "Dodaj";
            this.tsmiAdd.Click += new System.EventHandler(this.tsmiAdd_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(105, 22);
            this.tsmiDelete.Text = "Usuń";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // lvAttachments
            // 
            this.lvAttachments.ContextMenuStrip = this.cmsAttachments;
            this.lvAttachments.Location = new System.Drawing.Point(44, 356);
            this.lvAttachments.Name = "lvAttachments";
            this.lvAttachments.Size = new System.Drawing.Size(313, 73);
            this.lvAttachments.TabIndex = 15;
            this.lvAttachments.UseCompatibleStateImageBehavior = false;
            this.lvAttachments.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvAttachments_MouseDown);
            // 
            // bAdd
            // 
            this.bAdd.Location = new System.Drawing.Point(363, 356);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(57, 23);
            this.bAdd.TabIndex = 16;
            this.bAdd.Text = "Dodaj";
            this.bAdd.UseVisualStyleBackColor = true;
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // Contact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bAdd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lvAttachments);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.topicsList);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.messageBody);
            this.Controls.Add(this.sendMessage);
            this.Controls.Add(this.labelPostep);
            this.Name = "Contact";
            this.Size = new System.Drawing.Size(459, 495);
            this.Load += new System.EventHandler(this.Contact_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.cmsAttachments.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
