/*
 * A modal dialog that collects a file path, a title and a description for a new customer
 * attachment. The browse button fills the path from a file picker and proposes a title. The OK
 * button copies the trimmed entries into the public fields and ends the dialog with
 * DialogResult.OK. Cancel, or Escape through CancelButton, ends it with DialogResult.Cancel and
 * leaves the fields empty, so callers read fileName, title and desc only after ShowDialog returns
 * OK.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WeldeLio.AppModules.Customer.Attachments
{
    /// <summary>
    /// Picks a file to attach to the customer, with its title and description.
    /// </summary>
    public class AddFile : Possible.UI.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.Label label2;
        private Possible.UI.Forms.Label label3;
        private Possible.UI.Forms.TextBox tbFile;
        private Possible.UI.Forms.Button btBrowse;
        private Possible.UI.Forms.TextBox tbTitle;
        private Possible.UI.Forms.TextBox tbDesc;
        private Possible.UI.Forms.Button btOk;
        private Possible.UI.Forms.Button btCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialog;

        /// <summary>
        /// What the user entered; all stay empty when the dialog is cancelled.
        /// </summary>
        public string fileName = "";
        public string title = "";
        public string desc = "";

        public AddFile()
        {
            InitializeComponent();
        }

        private void btBrowse_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                tbFile.Text = openFileDialog.FileName;
                // A title is proposed only when the box is empty, so a typed title survives;
                // picking report.pdf gives "report", and a second pick keeps it.
                if (tbTitle.Text.Length == 0)
                    tbTitle.Text = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            fileName = tbFile.Text.Trim();
            title = tbTitle.Text.Trim();
            desc = tbDesc.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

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
            this.label1 = new Possible.UI.Forms.Label();
            this.label2 = new Possible.UI.Forms.Label();
            this.label3 = new Possible.UI.Forms.Label();
            this.tbFile = new Possible.UI.Forms.TextBox();
            this.btBrowse = new Possible.UI.Forms.Button();
            this.tbTitle = new Possible.UI.Forms.TextBox();
            this.tbDesc = new Possible.UI.Forms.TextBox();
            this.btOk = new Possible.UI.Forms.Button();
            this.btCancel = new Possible.UI.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Plik:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 43);
            this.label2.Name = "label2";
            this.label2.Text = "Tytuł:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 71);
            this.label3.Name = "label3";
            this.label3.Text = "Opis:";
            // 
            // tbFile
            // 
            this.tbFile.Location = new System.Drawing.Point(60, 12);
            this.tbFile.Name = "tbFile";
            this.tbFile.Size = new System.Drawing.Size(270, 20);
            this.tbFile.TabIndex = 0;
            // 
            // btBrowse
            // 
            this.btBrowse.Location = new System.Drawing.Point(336, 10);
            this.btBrowse.Name = "btBrowse";
            this.btBrowse.Size = new System.Drawing.Size(30, 23);
            this.btBrowse.TabIndex = 1;
            this.btBrowse.Text = "...";
            this.btBrowse.UseVisualStyleBackColor = true;
            this.btBrowse.Click += new System.EventHandler(this.btBrowse_Click);
            // 
            // tbTitle
            // 
            this.tbTitle.Location = new System.Drawing.Point(60, 40);
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.Size = new System.Drawing.Size(306, 20);
            this.tbTitle.TabIndex = 2;
            // 
            // tbDesc
            // 
            this.tbDesc.Location = new System.Drawing.Point(60, 68);
            this.tbDesc.Multiline = true;
            this.tbDesc.Name = "tbDesc";
            this.tbDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbDesc.Size = new System.Drawing.Size(306, 70);
            this.tbDesc.TabIndex = 3;
            // 
            // btOk
            // 
            this.btOk.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btOk.Location = new System.Drawing.Point(180, 146);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(90, 30);
            this.btOk.TabIndex = 4;
            this.btOk.Text = "Dodaj";
            this.btOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btCancel.Location = new System.Drawing.Point(276, 146);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(90, 30);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Anuluj";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Title = "Wybierz plik";
            // 
            // AddFile
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(378, 186);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.tbDesc);
            this.Controls.Add(this.tbTitle);
            this.Controls.Add(this.btBrowse);
            this.Controls.Add(this.tbFile);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AddFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nowy załącznik";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
