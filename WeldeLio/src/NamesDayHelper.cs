/*
 * Looks up the name days of a first name and lets the user pick one from a list. The constructor
 * fills the list and sets Resoult, so the caller can skip the dialog when nothing was found. The
 * OK button, Enter or a double-click on the list copies the selection into selectedItem and closes
 * with DialogResult.OK. Anuluj closes through the button's DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Lists the name days of a first name (NamesDays) and gives back the one picked.
    /// </summary>
    public class NamesDayHelper : Possible.UI.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Possible.UI.Forms.Label lTitle;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.ListBox listDays;
        private Possible.UI.Forms.Button btOk;
        private Possible.UI.Forms.Button btCancel;

        /// <summary>
        /// True when the first name has at least one name day; the caller reads it before showing
        /// the dialog.
        /// </summary>
        public bool Resoult;
        /// <summary>
        /// The name day picked by the user, or null when the dialog was cancelled.
        /// </summary>
        public Data.NamesDays selectedItem;

        public NamesDayHelper(string forename)
        {
            InitializeComponent();
            lTitle.Text = "Imieniny: " + forename;
            // An empty name is not looked up, and it counts as no match, as a null or empty result
            // does.
            Data.NamesDays[] days = forename.Length > 0 ? Data.NamesDays.FindByName(forename) : null;
            Resoult = days != null && days.Length > 0;
            if (Resoult)
            {
                listDays.DataSource = days;
                // ListValue supplies the text shown for each day.
                listDays.DisplayMember = "ListValue";
            }
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            selectedItem = listDays.SelectedItem as Data.NamesDays;
            // With nothing selected, the dialog stays open and DialogResult is left unchanged.
            if (selectedItem != null)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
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
            this.lTitle = new Possible.UI.Forms.Label();
            this.label1 = new Possible.UI.Forms.Label();
            this.listDays = new Possible.UI.Forms.ListBox();
            this.btOk = new Possible.UI.Forms.Button();
            this.btCancel = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // lTitle
            // 
            this.lTitle.AutoSize = true;
            this.lTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lTitle.Location = new System.Drawing.Point(9, 9);
            this.lTitle.Name = "lTitle";
            this.lTitle.Text = "Imieniny";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 30);
            this.label1.Name = "label1";
            this.label1.Text = "Wybierz dzień imienin (dzień-miesiąc):";
            // 
            // listDays
            // 
            this.listDays.FormattingEnabled = true;
            this.listDays.Location = new System.Drawing.Point(12, 48);
            this.listDays.Name = "listDays";
            this.listDays.Size = new System.Drawing.Size(230, 160);
            this.listDays.TabIndex = 0;
            this.listDays.DoubleClick += new System.EventHandler(this.btOk_Click);
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(86, 216);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 28);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "Wybierz";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(167, 216);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 28);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Anuluj";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // NamesDayHelper
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(254, 254);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.listDays);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "NamesDayHelper";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Imieniny";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
