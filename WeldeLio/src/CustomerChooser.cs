/*
 * Shows every customer except the one on the card, narrows the list by a typed filter and, on
 * Dodaj or a double click, writes one Data.Relationship from the card's customer to the chosen
 * one, then closes with OK. The caller must set UserId and Type before showing the form, because
 * the Load handler reads them to choose the title, hide the relation-type row for recommendations
 * and build the candidate list. The relation text comes from the combo box, which holds
 * DependencyType names, or from RecomendationRelation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Picks another customer and links him to the customer of the card (Relationship): a family
    /// member or the customer who recommended him.
    /// </summary>
    public class CustomerChooser : Possible.UI.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.TextBox tbFilter;
        private Possible.UI.Forms.ListBox listCustomers;
        private Possible.UI.Forms.Label lRelation;
        private Possible.UI.Forms.ComboBox cbRelation;
        private Possible.UI.Forms.Button btRelationTypes;
        private Possible.UI.Forms.Button btAdd;
        private Possible.UI.Forms.Button btClose;

        /// <summary>
        /// What the chosen customer is to the customer of the card: a family member (the relation
        /// is named by the user) or the customer who recommended him.
        /// </summary>
        public enum CustomerChooserType { Relationship, Recomendations }

        /// <summary>
        /// The relation type written for a recommendation.
        /// </summary>
        public const string RecomendationRelation = "Polecający";

        /// <summary>
        /// The customer of the card; the chosen one becomes the second person of the relation.
        /// </summary>
        public int UserId;
        public CustomerChooserType Type;
        /// <summary>
        /// Candidates are loaded once at Load; the filter only rebuilds the list box from this
        /// array and does not query the data class again.
        /// </summary>
        private Data.Customer[] customers;

        public CustomerChooser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list is filled through the filter handler, which shows all candidates while the
        /// filter box is empty.
        /// </summary>
        private void CustomerChooser_Load(object sender, EventArgs e)
        {
            bool family = Type == CustomerChooserType.Relationship;
            Text = family ? "Dodaj członka rodziny" : "Dodaj klienta polecającego";
            lRelation.Visible = cbRelation.Visible = btRelationTypes.Visible = family;
            List<Data.Customer> list = new List<Data.Customer>();
            foreach (Data.Customer c in Data.Customer.FindAll(true))
                if (c.Id != UserId)
                    list.Add(c);
            customers = list.ToArray();
            LoadRelationTypes();
            tbFilter_TextChanged(null, null);
        }

        private void LoadRelationTypes()
        {
            cbRelation.Items.Clear();
            foreach (Data.DependencyType t in Data.DependencyType.FindAll())
                cbRelation.Items.Add(t.Name);
        }

        private void tbFilter_TextChanged(object sender, EventArgs e)
        {
            // Matching ignores case and surrounding spaces and finds the text anywhere, so ' kow '
            // becomes 'kow' and matches 'Jan Kowalski'. A null ListValue counts as empty, so that
            // customer shows only while the filter is empty.
            string filter = tbFilter.Text.Trim().ToLower();
            listCustomers.BeginUpdate();
            listCustomers.Items.Clear();
            foreach (Data.Customer c in customers)
                if (filter.Length == 0 || (c.ListValue ?? "").ToLower().Contains(filter))
                    listCustomers.Items.Add(c);
            listCustomers.DisplayMember = "ListValue";
            listCustomers.EndUpdate();
        }

        private void btRelationTypes_Click(object sender, EventArgs e)
        {
            // The typed relation is kept across the reload, since clearing the items can reset the
            // combo's text after the dictionary dialog closes.
            string text = cbRelation.Text;
            new CustomerDependencyList().ShowDialog();
            LoadRelationTypes();
            cbRelation.Text = text;
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            Data.Customer chosen = listCustomers.SelectedItem as Data.Customer;
            if (chosen == null)
            {
                MessageBox.Show("Wybierz klienta z listy.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A recommendation always uses the constant and ignores the combo box. A family
            // relation needs non-empty trimmed text, which may be typed freely rather than picked
            // from the list.
            string relation = Type == CustomerChooserType.Relationship ? cbRelation.Text.Trim() : RecomendationRelation;
            if (relation.Length == 0)
            {
                MessageBox.Show("Podaj rodzaj relacji.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Data.Relationship rel = new Data.Relationship();
            rel.FirstPerson = UserId;
            rel.SecondPerson = chosen.Id;
            rel.RelationType = relation;
            rel.Create();
            // OK tells the caller a relation was created; Zamknij closes with Cancel instead.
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
            this.tbFilter = new Possible.UI.Forms.TextBox();
            this.listCustomers = new Possible.UI.Forms.ListBox();
            this.lRelation = new Possible.UI.Forms.Label();
            this.cbRelation = new Possible.UI.Forms.ComboBox();
            this.btRelationTypes = new Possible.UI.Forms.Button();
            this.btAdd = new Possible.UI.Forms.Button();
            this.btClose = new Possible.UI.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Text = "Szukaj:";
            // 
            // tbFilter
            // 
            this.tbFilter.Location = new System.Drawing.Point(60, 9);
            this.tbFilter.Name = "tbFilter";
            this.tbFilter.Size = new System.Drawing.Size(300, 20);
            this.tbFilter.TabIndex = 0;
            this.tbFilter.TextChanged += new System.EventHandler(this.tbFilter_TextChanged);
            // 
            // listCustomers
            // 
            this.listCustomers.FormattingEnabled = true;
            this.listCustomers.Location = new System.Drawing.Point(12, 36);
            this.listCustomers.Name = "listCustomers";
            this.listCustomers.Size = new System.Drawing.Size(348, 225);
            this.listCustomers.TabIndex = 1;
            this.listCustomers.DoubleClick += new System.EventHandler(this.btAdd_Click);
            // 
            // lRelation
            // 
            this.lRelation.AutoSize = true;
            this.lRelation.Location = new System.Drawing.Point(9, 272);
            this.lRelation.Name = "lRelation";
            this.lRelation.Text = "Rodzaj relacji:";
            // 
            // cbRelation
            // 
            this.cbRelation.FormattingEnabled = true;
            this.cbRelation.Location = new System.Drawing.Point(100, 269);
            this.cbRelation.Name = "cbRelation";
            this.cbRelation.Size = new System.Drawing.Size(224, 21);
            this.cbRelation.TabIndex = 2;
            // 
            // btRelationTypes
            // 
            this.btRelationTypes.Location = new System.Drawing.Point(330, 268);
            this.btRelationTypes.Name = "btRelationTypes";
            this.btRelationTypes.Size = new System.Drawing.Size(30, 23);
            this.btRelationTypes.TabIndex = 3;
            this.btRelationTypes.Text = "...";
            this.btRelationTypes.UseVisualStyleBackColor = true;
            this.btRelationTypes.Click += new System.EventHandler(this.btRelationTypes_Click);
            // 
            // btAdd
            // 
            this.btAdd.Image = global::WeldeLio.Properties.Resources.list_add;
            this.btAdd.Location = new System.Drawing.Point(174, 300);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(90, 30);
            this.btAdd.TabIndex = 4;
            this.btAdd.Text = "Dodaj";
            this.btAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAdd.UseVisualStyleBackColor = true;
            this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btClose.Location = new System.Drawing.Point(270, 300);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(90, 30);
            this.btClose.TabIndex = 5;
            this.btClose.Text = "Zamknij";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            // 
            // CustomerChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(372, 340);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btRelationTypes);
            this.Controls.Add(this.cbRelation);
            this.Controls.Add(this.lRelation);
            this.Controls.Add(this.listCustomers);
            this.Controls.Add(this.tbFilter);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "CustomerChooser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wybierz klienta";
            this.Load += new System.EventHandler(this.CustomerChooser_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
