/*
 * Lets the user name a customer's .jpg attachment. Ok trims and checks the typed name and creates
 * attachments\<CustomerId> under the startup path if needed. It then builds the full path and sets
 * DialogResult to OK only when no file exists there, which ends a modal ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace WeldeLio {
    /// <summary>
    /// Picks a name for a customer's .jpg attachment under attachments\&lt;CustomerId&gt;. The
    /// caller reads FilePath and FileName after the dialog closes.
    /// </summary>
    public class AttachmentFileName : Form {

        /// <summary>
        /// Full target path, for example StartupPath\attachments\7\scan.jpg for customer 7 and name
        /// "scan". It is assigned even when the name is then rejected as taken.
        /// </summary>
        public string FilePath;
        public string FileName;
        /// <summary>
        /// Used only as the name of the customer's subfolder.
        /// </summary>
        private int CustomerId;

        private IContainer components;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.TextBox tbName;
        private Possible.UI.Forms.Button btOk;

        public AttachmentFileName(int customerId) {
            CustomerId = customerId;
            InitializeComponent();
        }

        private void btOk_Click(object sender, EventArgs e) {

            // At least 4 characters are required after trimming. For example, "scan" passes and "
            // ab " fails.
            if(tbName.Text.Trim().Length < 4) {
                MessageBox.Show("Nazwa pliku musi być dłuższa niż 3 znaki!");
                return;
            }

            // The trimmed text is stored, so " scan " is saved as scan.
            string fileName = tbName.Text.Trim();

            FileName = fileName;

            // The customer folder is created even if the name is then rejected as taken.
            if(!Directory.Exists(String.Format("{0}\\attachments\\{1}",Application.StartupPath,CustomerId))) {
                Directory.CreateDirectory(String.Format("{0}\\attachments\\{1}", Application.StartupPath, CustomerId));
            }

            // .jpg is always added, so a typed "scan.jpg" gives scan.jpg.jpg.
            FilePath = String.Format("{0}\\attachments\\{1}\\{2}.jpg",Application.StartupPath, CustomerId, fileName);

            // A name that already exists keeps the dialog open, so no file is overwritten.
            // FileName still holds the rejected name.
            if(!File.Exists(FilePath)) {
                // Assigning DialogResult on a form shown with ShowDialog closes it.
                DialogResult = DialogResult.OK;
            }
            else {
                MessageBox.Show("Jest już plik o takiej nazwie. Wprowadź inną nazwę dla pliku!");
            }
 
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AttachmentFileName));
            label1 = new Possible.UI.Forms.Label();
            tbName = new Possible.UI.Forms.TextBox();
            btOk = new Possible.UI.Forms.Button();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new Point(5, 20);
            label1.Name = "label1";
            label1.Size = new Size(43, 13);
            label1.TabIndex = 0;
            label1.Text = "Nazwa:";

            tbName.Location = new Point(54, 17);
            tbName.Name = "tbName";
            tbName.Size = new Size(273, 20);
            tbName.TabIndex = 1;

            btOk.Location = new Point(132, 43);
            btOk.Name = "btOk";
            btOk.Size = new Size(75, 23);
            btOk.Skin = null;
            btOk.Special = null;
            btOk.TabIndex = 2;
            btOk.Text = "Ok";
            btOk.UseSkinning = false;
            btOk.UseVisualStyleBackColor = true;
            btOk.Click += new EventHandler(btOk_Click);

            AcceptButton = btOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(339, 76);
            Controls.Add(btOk);
            Controls.Add(tbName);
            Controls.Add(label1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "AttachmentFileName";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Wybierz nazwę pliku";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
