/*
 * Asks for a folder name. Ok copies the text box into FolderName, sets DialogResult to OK and
 * closes the form. An empty box only shows a message and leaves the dialog open.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace WeldeLio {
    /// <summary>
    /// Asks for a folder name. FolderName is set and DialogResult becomes OK only when the box is
    /// not empty.
    /// </summary>
    public class AttachmentFolderName : Form {

        private IContainer components;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.TextBox tbNameFolder;
        private Possible.UI.Forms.Button button1;

        private string _folderName;


        /// <summary>
        /// Stays null until Ok succeeds unless the caller set it, so a cancelled dialog returns
        /// whatever value it held before.
        /// </summary>
        public string FolderName {
            get { return _folderName; }
            set { _folderName = value; }
        }


        public AttachmentFolderName() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            label1 = new Possible.UI.Forms.Label();
            tbNameFolder = new Possible.UI.Forms.TextBox();
            button1 = new Possible.UI.Forms.Button();
            SuspendLayout();

            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(4, 26);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(46, 13);
            label1.TabIndex = 0;
            label1.Text = "Katalog:";

            tbNameFolder.Location = new System.Drawing.Point(56, 23);
            tbNameFolder.Name = "tbNameFolder";
            tbNameFolder.Size = new System.Drawing.Size(296, 20);
            tbNameFolder.TabIndex = 1;

            button1.Location = new System.Drawing.Point(145, 50);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(75, 23);
            button1.Skin = null;
            button1.Special = null;
            button1.TabIndex = 2;
            button1.Text = "Ok";
            button1.UseSkinning = false;
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(button1_Click);

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(364, 84);
            Controls.Add(button1);
            Controls.Add(tbNameFolder);
            Controls.Add(label1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AttachmentFolderName";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Wybierz nazwę katalogu";
            ResumeLayout(false);
            PerformLayout();
        }

        private void button1_Click(object sender, EventArgs e) {
            // Only an empty box is rejected. The text is not trimmed, so spaces alone pass.
            if(tbNameFolder.Text.Length > 0) {
                FolderName = tbNameFolder.Text;
                this.DialogResult = DialogResult.OK;
                // The explicit Close also ends the form when it was opened with Show instead of
                // ShowDialog.
                Close();
            }
            else {
                MessageBox.Show("Wpisz nazwę katalogu, który chcesz utworzyć.");
            }

        }
    }
}
