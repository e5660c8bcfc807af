/*
 * A Windows Forms dialog for managing the fund catalogue and how one policy's money is split
 * across those funds. The constructor stores the policy number, builds the controls, then fills
 * both lists. The upper group lists the funds assigned to the policy and shows their percentage
 * total. Its add and edit buttons open FundEdit with the share still free, 100 minus the other
 * assignments. The lower group edits the catalogue itself. Every handler re-queries the data after
 * its modal dialog or delete instead of patching the lists in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Possible.UI.Forms;
using Form = System.Windows.Forms.Form;
using TableLayoutPanel = Possible.UI.Forms.TableLayoutPanel;
using GroupBox = Possible.UI.Forms.GroupBox;
using ListBox = Possible.UI.Forms.ListBox;
using Label = Possible.UI.Forms.Label;
using Button = Possible.UI.Forms.Button;

namespace WeldeLio.AppModules.Customer.Policies
{
    public class PolicyFunds : Form
    {
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel2;
        private ListBox lbChoosedFunds;
        private Label label1;
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel3;
        private Button btDelFund;
        private Button btAddFund;
        private Button btEditFund;
        private TableLayoutPanel tableLayoutPanel4;
        private ListBox lbFunds;
        private Label label2;
        private TableLayoutPanel tableLayoutPanel5;
        private Button btDel;
        private Button btAdd;
        private Button btEdit;
        private System.Windows.Forms.Label lbPercent;
        /// <summary>
        /// Key for every assigned-fund query; it is set once, in the constructor.
        /// </summary>
        private string policyNumber;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PolicyFunds));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.lbChoosedFunds = new ListBox();
            this.label1 = new Label();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.btDelFund = new Button();
            this.btAddFund = new Button();
            this.btEditFund = new Button();
            this.lbPercent = new System.Windows.Forms.Label();
            this.groupBox2 = new GroupBox();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.lbFunds = new ListBox();
            this.label2 = new Label();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.btDel = new Button();
            this.btAdd = new Button();
            this.btEdit = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            base.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 51.81347f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 48.18653f));
            this.tableLayoutPanel1.Size = new Size(361, 386);
            this.tableLayoutPanel1.TabIndex = 0;
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(355, 193);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Przypisywanie";
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 62.6087f));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 37.3913f));
            this.tableLayoutPanel2.Controls.Add(this.lbChoosedFunds, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lbPercent, 1, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(3, 0x10);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 17.09402f));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 82.90598f));
            this.tableLayoutPanel2.Size = new Size(349, 0xae);
            this.tableLayoutPanel2.TabIndex = 0;
            this.lbChoosedFunds.Dock = DockStyle.Fill;
            this.lbChoosedFunds.FormattingEnabled = true;
            this.lbChoosedFunds.Location = new Point(3, 0x20);
            this.lbChoosedFunds.Name = "lbChoosedFunds";
            this.lbChoosedFunds.Size = new Size(0xd4, 0x86);
            this.lbChoosedFunds.TabIndex = 0;
            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x63, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Wybrane fundusze:";
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel3.Controls.Add(this.btDelFund, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.btAddFund, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btEditFund, 0, 1);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(0xdd, 0x20);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel3.Size = new Size(0x7d, 0x8b);
            this.tableLayoutPanel3.TabIndex = 2;
            this.btDelFund.Anchor = AnchorStyles.None;
            this.btDelFund.Image = Properties.Resources.list_remove;
            this.btDelFund.ImageAlign = ContentAlignment.TopCenter;
            this.btDelFund.Location = new Point(0x25, 0x60);
            this.btDelFund.Name = "btDelFund";
            this.btDelFund.Size = new Size(0x33, 0x26);
            this.btDelFund.Skin = null;
            this.btDelFund.Special = null;
            this.btDelFund.TabIndex = 5;
            this.btDelFund.Text = "Usuń";
            this.btDelFund.TextAlign = ContentAlignment.BottomCenter;
            this.btDelFund.UseSkinning = false;
            this.btDelFund.UseVisualStyleBackColor = true;
            this.btDelFund.Click += new EventHandler(this.btDelFund_Click);
            this.btAddFund.Anchor = AnchorStyles.None;
            this.btAddFund.Image = Properties.Resources.list_add;
            this.btAddFund.ImageAlign = ContentAlignment.TopCenter;
            this.btAddFund.Location = new Point(0x25, 3);
            this.btAddFund.Name = "btAddFund";
            this.btAddFund.Size = new Size(0x33, 40);
            this.btAddFund.Skin = null;
            this.btAddFund.Special = null;
            this.btAddFund.TabIndex = 3;
            this.btAddFund.Text = "Dodaj";
            this.btAddFund.TextAlign = ContentAlignment.BottomCenter;
            this.btAddFund.UseSkinning = false;
            this.btAddFund.UseVisualStyleBackColor = true;
            this.btAddFund.Click += new EventHandler(this.btAddFund_Click);
            this.btEditFund.Anchor = AnchorStyles.None;
            this.btEditFund.Image = Properties.Resources.edit_find_replace;
            this.btEditFund.ImageAlign = ContentAlignment.TopCenter;
            this.btEditFund.Location = new Point(0x25, 0x31);
            this.btEditFund.Name = "btEditFund";
            this.btEditFund.Size = new Size(0x33, 40);
            this.btEditFund.Skin = null;
            this.btEditFund.Special = null;
            this.btEditFund.TabIndex = 4;
            this.btEditFund.Text = "Edytuj";
            this.btEditFund.TextAlign = ContentAlignment.BottomCenter;
            this.btEditFund.UseSkinning = false;
            this.btEditFund.UseVisualStyleBackColor = true;
            this.btEditFund.Click += new EventHandler(this.btEditFund_Click);
            this.lbPercent.Anchor = AnchorStyles.Left;
            this.lbPercent.AutoSize = true;
            this.lbPercent.Location = new Point(0xdd, 8);
            this.lbPercent.Name = "lbPercent";
            this.lbPercent.Size = new Size(0, 13);
            this.lbPercent.TabIndex = 3;
            this.groupBox2.Controls.Add(this.tableLayoutPanel4);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(3, 0xca);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(355, 181);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Edycja";
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 62.6087f));
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 37.3913f));
            this.tableLayoutPanel4.Controls.Add(this.lbFunds, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 1, 1);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(3, 0x10);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 17.09402f));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 82.90598f));
            this.tableLayoutPanel4.Size = new Size(349, 0xa2);
            this.tableLayoutPanel4.TabIndex = 1;
            this.lbFunds.Dock = DockStyle.Fill;
            this.lbFunds.FormattingEnabled = true;
            this.lbFunds.Location = new Point(3, 30);
            this.lbFunds.Name = "lbFunds";
            this.lbFunds.Size = new Size(0xd4, 0x79);
            this.lbFunds.TabIndex = 0;
            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 7);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x4d, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Lista funduszy:";
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel5.Controls.Add(this.btDel, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.btAdd, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.btEdit, 0, 1);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new Point(0xdd, 30);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 3;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel5.Size = new Size(0x7d, 0x81);
            this.tableLayoutPanel5.TabIndex = 2;
            this.btDel.Anchor = AnchorStyles.None;
            this.btDel.Image = Properties.Resources.list_remove;
            this.btDel.ImageAlign = ContentAlignment.TopCenter;
            this.btDel.Location = new Point(0x25, 0x59);
            this.btDel.Name = "btDel";
            this.btDel.Size = new Size(0x33, 0x25);
            this.btDel.Skin = null;
            this.btDel.Special = null;
            this.btDel.TabIndex = 5;
            this.btDel.Text = "Usuń";
            this.btDel.TextAlign = ContentAlignment.BottomCenter;
            this.btDel.UseSkinning = false;
            this.btDel.UseVisualStyleBackColor = true;
            this.btDel.Click += new EventHandler(this.btDel_Click);
            this.btAdd.Anchor = AnchorStyles.None;
            this.btAdd.Image = Properties.Resources.list_add;
            this.btAdd.ImageAlign = ContentAlignment.TopCenter;
            this.btAdd.Location = new Point(0x25, 3);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new Size(0x33, 0x24);
            this.btAdd.Skin = null;
            this.btAdd.Special = null;
            this.btAdd.TabIndex = 3;
            this.btAdd.Text = "Dodaj";
            this.btAdd.TextAlign = ContentAlignment.BottomCenter;
            this.btAdd.UseSkinning = false;
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new EventHandler(this.btAdd_Click);
            this.btEdit.Anchor = AnchorStyles.None;
            this.btEdit.Image = Properties.Resources.edit_find_replace;
            this.btEdit.ImageAlign = ContentAlignment.TopCenter;
            this.btEdit.Location = new Point(0x25, 0x2e);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new Size(0x33, 0x24);
            this.btEdit.Skin = null;
            this.btEdit.Special = null;
            this.btEdit.TabIndex = 4;
            this.btEdit.Text = "Edytuj";
            this.btEdit.TextAlign = ContentAlignment.BottomCenter;
            this.btEdit.UseSkinning = false;
            this.btEdit.UseVisualStyleBackColor = true;
            this.btEdit.Click += new EventHandler(this.btEdit_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(361, 386);
            base.Controls.Add(this.tableLayoutPanel1);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "PolicyFunds";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Fundusze";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        public PolicyFunds(string policyNumber)
        {
            this.policyNumber = policyNumber;
            // Must run before the refresh calls, because they set properties on list boxes that
            // this call creates.
            InitializeComponent();
            refreshFunds();
            refreshChoosenFunds();
        }

        private void refreshFunds()
        {
            // Display and value members are set before DataSource so the binding uses them from
            // the start.
            lbFunds.DisplayMember = "Name";
            lbFunds.ValueMember = "Id";
            lbFunds.DataSource = WeldeLio.Data.Funds.FindAll();
        }

        private void refreshChoosenFunds()
        {
            lbChoosedFunds.DisplayMember = "ListValue";

            WeldeLio.Data.PolicyFunds[] funds = WeldeLio.Data.PolicyFunds.FindByPolicyNumber(policyNumber);
            // Sums the assigned percentages for the label, shown with two decimals: for example,
            // 40 and 25.5 give 65.50.
            float value = 0;
            foreach (WeldeLio.Data.PolicyFunds fund in funds)
            {
                value += fund.Percent;
            }
            lbPercent.Text = string.Format("Suma: {0:F2} %", value);
            lbChoosedFunds.DataSource = funds;
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // Opens FundEdit with a fund id of -1 and an empty policy number. The catalogue is
            // reloaded after the dialog closes, whether or not anything was saved.
            FundEdit fundEdit = new FundEdit(false, -1, "", 0);
            fundEdit.ShowDialog();
            refreshFunds();
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            if (lbFunds.SelectedIndex != -1)
            {
                FundEdit fundEdit = new FundEdit((WeldeLio.Data.Funds)lbFunds.SelectedItem, "", false);
                fundEdit.ShowDialog();
                refreshFunds();
            }
        }

        private void btDel_Click(object sender, EventArgs e)
        {
            if (lbFunds.SelectedIndex != -1)
            {
                WeldeLio.Data.Funds fund = (WeldeLio.Data.Funds)lbFunds.SelectedItem;
                // A fund is deleted only when no policy assignment refers to it; otherwise the
                // click does nothing and shows no message.
                if (WeldeLio.Data.PolicyFunds.FindByFundId(fund.Id).Length == 0)
                {
                    fund.Delete();
                    refreshFunds();
                }
            }
        }

        private void btAddFund_Click(object sender, EventArgs e)
        {
            if (lbFunds.SelectedIndex != -1)
            {
                float value = 0;
                WeldeLio.Data.PolicyFunds[] funds = WeldeLio.Data.PolicyFunds.FindByPolicyNumber(policyNumber);
                foreach (WeldeLio.Data.PolicyFunds fund in funds)
                {
                    value += fund.Percent;
                }
                // Passes the unassigned share as the limit: with 40 and 25.5 already assigned,
                // 34.5 is offered. It goes negative if the assignments already exceed 100.
                FundEdit fundEdit = new FundEdit(true, ((WeldeLio.Data.Funds)lbFunds.SelectedItem).Id, policyNumber, 100 - value);
                fundEdit.ShowDialog();
                refreshChoosenFunds();
            }
        }

        private void btEditFund_Click(object sender, EventArgs e)
        {
            if (lbChoosedFunds.SelectedIndex != -1)
            {
                WeldeLio.Data.PolicyFunds[] funds = WeldeLio.Data.PolicyFunds.FindByPolicyNumber(policyNumber);

                WeldeLio.Data.PolicyFunds fd = (WeldeLio.Data.PolicyFunds)lbChoosedFunds.SelectedItem;
                float value = 0;
                foreach (WeldeLio.Data.PolicyFunds fund in funds)
                {
                    // Leaves out the allocation being edited so its own share counts as available.
                    // With 40 (selected) and 25.5, the limit is 100 − 25.5 = 74.5.
                    if (fund.Id != fd.Id)
                    {
                        value += fund.Percent;
                    }
                }

                FundEdit fundEdit = new FundEdit(fd, policyNumber, 100 - value);
                fundEdit.ShowDialog();
                refreshChoosenFunds();
            }
        }

        private void btDelFund_Click(object sender, EventArgs e)
        {
            if (lbChoosedFunds.SelectedIndex != -1)
            {
                ((WeldeLio.Data.PolicyFunds)lbChoosedFunds.SelectedItem).Delete();
            }
            // Runs even when nothing is selected, so the list and the total are reloaded on every
            // click.
            refreshChoosenFunds();
        }
    }
}
