/*
 * Lets the user split an insurance premium into 1, 2, 3, 4 or 12 installments, edit each one and
 * save them under a check record. When checkId is not -1 the constructor loads the stored check
 * and its installments. The count chosen in cbCount drives SetupRows, which builds one CheckItem
 * row per installment, either from the stored installments or from an even split with due dates
 * spread over twelve months. Saving runs in an ActiveRecord transaction that writes the check,
 * deletes its installments and recreates them from the rows through CollectData. lastCount and
 * firstLoad make sure a count change on a saved check is confirmed before the shown values are
 * discarded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Possible.UI.Forms;
using Castle.ActiveRecord;
using System.Resources;
using WeldeLio.Properties;
using WeldeLio.Data;
using System.IO;
using System.Drawing.Imaging;
using OpenNETCF.Desktop.Communication;
using DotNetOpenMail;


namespace WeldeLio.AppModules
{
    public class Checks : System.Windows.Forms.Form
    {
        #region Controls
        private System.ComponentModel.IContainer components;
        private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel1;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.Panel panel1;
        private Possible.UI.Forms.Button btClose;
        private Possible.UI.Forms.Button btSave;
        private System.Windows.Forms.TableLayoutPanel panelInstal;
        private Possible.UI.Forms.ComboBox cbCount;

        #endregion
        /// <summary>
        /// -1 means no saved check yet; btSave_Click sets it to the Id of the check it saved.
        /// </summary>
        public int checkId;
        /// <summary>
        /// Installment count currently shown, used to put the previous choice back when the user
        /// cancels a count change.
        /// </summary>
        private int lastCount;
        /// <summary>
        /// Stays true until the first selection change has been handled, so the initial selection
        /// never asks for confirmation.
        /// </summary>
        private bool firstLoad = true;

        private Data.Checks check;
        /// <summary>
        /// Loaded once in the constructor and never replaced, so choosing the stored count again
        /// brings back the stored rows.
        /// </summary>
        Data.CheckInstallments[] installments;
        Data.Checks.CheckInsuranceTypeNames CheckInsuranceType;
        decimal CheckTotalValue;
        DateTime StartDate;
        Data.Customer cust;
        double provi;
        string policyNumber;


        #region Constructors
        public Checks(Data.Customer cust, string policyNumber, double provi, int checkId, Data.Checks.CheckInsuranceTypeNames type, decimal value, DateTime start)
        {
            this.cust = cust;
            this.provi = provi;
            this.policyNumber = policyNumber;

            InitializeComponent();
            CheckInsuranceType = type;
            CheckTotalValue = value;
            StartDate = start;
            this.checkId = checkId;
            if (checkId != -1)
            {
                check = Data.Checks.Find(checkId);
                installments = Data.CheckInstallments.FindByCheck(checkId);
                lastCount = installments.Length;
                // Maps the stored count back to its combo item name, e.g. 4 rows gives
                // "Kwartalna"; a count that is not a Type value gives a null name.
                cbCount.Text = Enum.GetName(typeof(Type), installments.Length);
            }
            else
            {
                cbCount.SelectedIndex = 0;
            }
            // Builds the rows for the count now selected in cbCount.
            SetInstalments();
        }



        #endregion
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Checks));
            this.tableLayoutPanel1 = new Possible.UI.Forms.TableLayoutPanel();
            this.label1 = new Possible.UI.Forms.Label();
            this.panel1 = new Possible.UI.Forms.Panel();
            this.btClose = new Possible.UI.Forms.Button();
            this.btSave = new Possible.UI.Forms.Button();
            this.panelInstal = new System.Windows.Forms.TableLayoutPanel();
            this.cbCount = new Possible.UI.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelInstal, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbCount, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(847, 457);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Składka:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btClose);
            this.panel1.Controls.Add(this.btSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(60, 398);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 56);
            this.panel1.TabIndex = 1;
            // 
            // btClose
            // 
            this.btClose.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btClose.Location = new System.Drawing.Point(245, 6);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(76, 44);
            this.btClose.Skin = null;
            this.btClose.Special = null;
            this.btClose.TabIndex = 66;
            this.btClose.Text = "Zamknij";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseSkinning = false;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btSave
            // 
            this.btSave.Image = ((System.Drawing.Image)(resources.GetObject("btSave.Image")));
            this.btSave.Location = new System.Drawing.Point(146, 6);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(82, 43);
            this.btSave.Skin = null;
            this.btSave.Special = null;
            this.btSave.TabIndex = 65;
            this.btSave.Text = "Zapisz";
            this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSave.UseSkinning = false;
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // panelInstal
            // 
            this.panelInstal.ColumnCount = 1;
            this.panelInstal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelInstal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInstal.Location = new System.Drawing.Point(60, 28);
            this.panelInstal.Name = "panelInstal";
            this.panelInstal.RowCount = 12;
            this.panelInstal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelInstal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelInstal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelInstal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelInstal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelInstal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelInstal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelInstal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelInstal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelInstal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelInstal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelInstal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelInstal.Size = new System.Drawing.Size(784, 364);
            this.panelInstal.TabIndex = 2;
            // 
            // cbCount
            // 
            this.cbCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCount.FormattingEnabled = true;
            this.cbCount.Items.AddRange(new object[] {
            "Roczna",
            "Półroczna",
            "Czteromiesięczna",
            "Kwartalna",
            "Miesięczna"});
            this.cbCount.Location = new System.Drawing.Point(60, 3);
            this.cbCount.Name = "cbCount";
            this.cbCount.Size = new System.Drawing.Size(181, 21);
            this.cbCount.TabIndex = 3;
            this.cbCount.SelectedIndexChanged += new System.EventHandler(this.cbCount_SelectedIndexChanged);
            // 
            // Checks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(847, 457);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Checks";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rachunki";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }



        #endregion
        /// <summary>
        /// Each value is the number of installments per year, and the names match cbCount's items,
        /// so parsing the combo text yields the count and GetName turns a count back into item
        /// text.
        /// </summary>
        enum Type
        {
            Roczna = 1,
            Kwartalna = 4,
            Półroczna = 2,
            Czteromiesięczna = 3,
            Miesięczna = 12
        }

        private Type GetType()
        {
            // Empty text defaults to annual; text that is not a Type name makes Enum.Parse throw.
            if (cbCount.Text != "")
                return (Type)Enum.Parse(typeof(Type), cbCount.Text);
            else
                return Type.Roczna;
        }

        private void SetupRows(int rowCount)
        {
            DateTime date = StartDate;
            panelInstal.SuspendLayout();
            // Walks backward so the remaining indexes stay valid while each disposed child leaves
            // the collection.
            for (int c = panelInstal.Controls.Count - 1; c >= 0; c--)
                panelInstal.Controls[c].Dispose();
            panelInstal.Controls.Clear();
            decimal value = 0;
            // Months between due dates, e.g. 4 installments gives 3 and 12 gives 1.
            int si = 12 / rowCount;

            // Rounded to whole units, so the parts may not add up to the total, e.g. 1000 over 3
            // gives 333 each, 999 in all.
            if (CheckTotalValue > 0)
                value = Math.Round(CheckTotalValue / rowCount, 0);

            for (int i = 0; i < rowCount; i++)
            {
                // Stored values are used only when their count equals the requested one; otherwise
                // fresh rows are generated.
                if (installments != null && installments.Length == rowCount)
                {
                    panelInstal.Controls.Add(new Possible.UI.Forms.CheckItem(installments[i].Height, installments[i].Paid, installments[i].PayDate, new CheckItemReporting(rowCount, i + 1, cust, provi, Convert.ToDouble(value), policyNumber).CallHandler, installments[i].MadeDate), 0, i);
                }
                else
                {
                    // Each due date is the day before the period start, e.g. a March 1 start,
                    // quarterly, gives Feb 28 or 29, May 31, Aug 31 and Nov 30.
                    panelInstal.Controls.Add(new Possible.UI.Forms.CheckItem(Convert.ToDouble(value), false, date.AddDays(-1), new CheckItemReporting(rowCount, i + 1, cust, provi, Convert.ToDouble(value), policyNumber).CallHandler, DateTime.Today), 0, i);
                    date = date.AddMonths(si);
                }
            }
            // Grows the form by one 30-pixel row per installment, e.g. 12 rows gives 510.
            this.Height = 150 + rowCount * 30;
            panelInstal.ResumeLayout();
        }

        private Data.CheckInstallments[] CollectData()
        {
            Data.CheckInstallments[] installments;

            // Sized from the current combo choice, so the panel must hold exactly that many
            // CheckItem rows, as SetupRows builds them.
            installments = new Data.CheckInstallments[GetCount()];

            int count = 0;
            foreach (Control c in panelInstal.Controls)
            {
                if (c is Possible.UI.Forms.CheckItem)
                {
                    Possible.UI.Forms.CheckItem item = (Possible.UI.Forms.CheckItem)c;
                    Data.CheckInstallments installment;

                    installment = new Data.CheckInstallments();
                    installment.PayDate = item.To;
                    installment.Paid = item.Paid;
                    installment.Height = item.Height;
                    installment.MadeDate = item.MadeDate;
                    // Numbers installments from 1 in panel order, which is the order SetupRows
                    // added them.
                    installment.IndexNum = count + 1;
                    installments[count] = installment;

                    count++;
                }
            }

            return installments;
        }

        private int GetCount()
        {
            switch (GetType())
            { 
                case Type.Czteromiesięczna:
                    return 3;
                case Type.Kwartalna: return 4;
                case Type.Miesięczna: return 12;
                case Type.Półroczna: return 2;
                case Type.Roczna: return 1;
                default:
                    return 0;
            }
        }
        private void SetInstalments()
        {
            SetupRows(GetCount());
        }


        #region OnBtSaveClick
        private void btSave_Click(object sender, EventArgs e)
        {           
            try
            {
                // Everything below is rolled back on dispose unless VoteCommit runs first.
                using (TransactionScope tx = new TransactionScope(OnDispose.Rollback))
                {
                if (check != null && checkId != -1)
                {
                    check.Count = GetCount();
                    check.Update();
                }
                else
                {
                    check = new Data.Checks();
                    check.Count = GetCount();
                    check.CheckInsuranceType = CheckInsuranceType;
                    check.Create();
                }

                // Existing installments are deleted and all rows recreated, so edits, removals and
                // count changes are saved the same way.
                foreach (Data.CheckInstallments i in Data.CheckInstallments.FindByCheck(check.Id))
                    i.Delete();

                foreach (Data.CheckInstallments i in CollectData())
                {
                    i.CheckId = check.Id;
                    i.Create();
                }
                tx.VoteCommit();
                }

                // Kept so a later save from this form updates the same check instead of creating
                // another one.
                checkId = check.Id;
            }
            catch (Exception ex)
            {
                Logging.Error("Save checks error", ex);
                MessageBox.Show("Wystąpił błąd podczas zapisywania rachunków. Proszę spróbować ponownie");
            }

            // Closes the form whether or not the save succeeded.
            Close();
        }
        #endregion

        #region OnBtCloseClick
        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        private void cbCount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCount.SelectedIndex > -1)
            {
                if (checkId != -1 && firstLoad == false)
                {
                    // Asks only when the count actually changed on a saved check; on Cancel the
                    // handler is detached while restoring the old text, so the restore does not
                    // run this logic again.
                    if (lastCount != (int)Enum.Parse(typeof(Type), cbCount.Text) && MessageBox.Show("Zmieniono ilość rat, wpisane dotychczas wartości zostaną utracone, kontynuować?", "Uwaga", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
                    {
                        cbCount.SelectedIndexChanged -= cbCount_SelectedIndexChanged;
                        cbCount.Text = Enum.GetName(typeof(Type), lastCount);
                        cbCount.SelectedIndexChanged += cbCount_SelectedIndexChanged;
                        return;
                    }
                }

                firstLoad = false;
                // Because Type values equal the installment counts, the parsed value is the new
                // count.
                lastCount = (int)Enum.Parse(typeof(Type), cbCount.Text);

                SetInstalments();
            }
        }

    }
}
