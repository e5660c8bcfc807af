/*
 * Lets the user manage which customers are linked to one policy number as Uposazeni records, each
 * with a percent. A caller sets PolicyNumber and then calls Prepare, which builds the controls and
 * fills both lists. Adding or double-clicking opens the modal UposazeniPercent dialog, and
 * deleting removes a record; after each, the upper list is reloaded from storage.
 */
using System;
using WeldeLio.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WeldeLio.AppModules.Customer.Policies {
	public class PolicyUposazeni : System.Windows.Forms.Form {

		private System.ComponentModel.IContainer components;
		private Possible.UI.Forms.Button btAddUposazony;
		private Possible.UI.Forms.Button btDelUposazony;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListBox cbUposazeni;
		private Possible.UI.Forms.ListBox cbClients;
		private Possible.UI.Forms.Button bNewPerson;
		public string PolicyNumber;

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PolicyUposazeni));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btDelUposazony = new Possible.UI.Forms.Button();
			this.btAddUposazony = new Possible.UI.Forms.Button();
			this.cbUposazeni = new System.Windows.Forms.ListBox();
			this.cbClients = new Possible.UI.Forms.ListBox();
			this.bNewPerson = new Possible.UI.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 130);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Klienci:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(11, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "Uposażeni:";
			// 
			// btDelUposazony
			// 
			this.btDelUposazony.Image = global::WeldeLio.Properties.Resources.list_remove;
			this.btDelUposazony.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btDelUposazony.Location = new System.Drawing.Point(155, 250);
			this.btDelUposazony.Name = "btDelUposazony";
			this.btDelUposazony.Size = new System.Drawing.Size(102, 23);
			this.btDelUposazony.Skin = null;
			this.btDelUposazony.Special = null;
			this.btDelUposazony.TabIndex = 5;
			this.btDelUposazony.Text = "Usuń z listy";
			this.btDelUposazony.UseSkinning = false;
			this.btDelUposazony.UseVisualStyleBackColor = true;
			this.btDelUposazony.Click += new System.EventHandler(this.btDelUposazony_Click);
			// 
			// btAddUposazony
			// 
			this.btAddUposazony.Image = global::WeldeLio.Properties.Resources.list_add;
			this.btAddUposazony.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btAddUposazony.Location = new System.Drawing.Point(26, 249);
			this.btAddUposazony.Name = "btAddUposazony";
			this.btAddUposazony.Size = new System.Drawing.Size(115, 23);
			this.btAddUposazony.Skin = null;
			this.btAddUposazony.Special = null;
			this.btAddUposazony.TabIndex = 2;
			this.btAddUposazony.Text = "Dodaj do listy";
			this.btAddUposazony.UseSkinning = false;
			this.btAddUposazony.UseVisualStyleBackColor = true;
			this.btAddUposazony.Click += new System.EventHandler(this.btAddUposazony_Click);
			// 
			// cbUposazeni
			// 
			this.cbUposazeni.FormattingEnabled = true;
			this.cbUposazeni.Location = new System.Drawing.Point(12, 27);
			this.cbUposazeni.Name = "cbUposazeni";
			this.cbUposazeni.Size = new System.Drawing.Size(265, 95);
			this.cbUposazeni.TabIndex = 8;
			this.cbUposazeni.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.cbUposazeni_MouseDoubleClick);
			// 
			// cbClients
			// 
			this.cbClients.FormattingEnabled = true;
			this.cbClients.Location = new System.Drawing.Point(11, 150);
			this.cbClients.Name = "cbClients";
			this.cbClients.Size = new System.Drawing.Size(267, 95);
			this.cbClients.TabIndex = 9;
			// 
			// bNewPerson
			// 
			this.bNewPerson.Image = global::WeldeLio.Properties.Resources.list_add;
			this.bNewPerson.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.bNewPerson.Location = new System.Drawing.Point(62, 282);
			this.bNewPerson.Name = "bNewPerson";
			this.bNewPerson.Size = new System.Drawing.Size(154, 23);
			this.bNewPerson.Skin = null;
			this.bNewPerson.Special = null;
			this.bNewPerson.TabIndex = 10;
			this.bNewPerson.Text = "Dodaj nowego klienta";
			this.bNewPerson.UseSkinning = false;
			this.bNewPerson.UseVisualStyleBackColor = true;
			this.bNewPerson.Click += new System.EventHandler(this.bNewPerson_Click);
			// 
			// PolicyUposazeni
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(288, 322);
			this.Controls.Add(this.bNewPerson);
			this.Controls.Add(this.cbClients);
			this.Controls.Add(this.cbUposazeni);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btDelUposazony);
			this.Controls.Add(this.btAddUposazony);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PolicyUposazeni";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Uposażeni";
			this.Load += new System.EventHandler(this.PolicyUposazeni_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Controls are built here, not in the constructor, so PolicyNumber must be set before this
		/// call.
		/// </summary>
		public void Prepare() {
			InitializeComponent();
			Policy.Find( PolicyNumber);
			WeldeLio.Data.Customer[] customerList = WeldeLio.Data.Customer.FindAll(true);
				cbClients.DataSource = customerList;
				cbClients.ValueMember = "Id";
				cbClients.DisplayMember = "ListValue";
			refreshUposazeni();	
		}

		/// <summary>
		/// Each record with CustomerId above zero is shown as its Customer, with the record's
		/// Percent copied onto uposazonyPercent; records with zero or less are deleted while
		/// reading.
		/// </summary>
		private void refreshUposazeni() {
    	cbUposazeni.Items.Clear();
			Uposazeni[] uposaz=Uposazeni.FindByPolicyNumber(PolicyNumber);
			if( uposaz!=null && uposaz.Length>0) {
				foreach( Uposazeni u in uposaz) {
					if( u.CustomerId>0) {
						WeldeLio.Data.Customer customer=WeldeLio.Data.Customer.Find( u.CustomerId);
						customer.uposazonyPercent=u.Percent;
						cbUposazeni.Items.Add( customer);
					} else {
						u.Delete();
					}
				}
			}
			cbUposazeni.ValueMember = "Id";
			cbUposazeni.DisplayMember = "ListValueUposazeni";
		}

		public PolicyUposazeni()	{
		}

		/// <summary>
		/// Does nothing without a selected client; the dialog is modal, so the reload runs after it
		/// closes.
		/// </summary>
		private void btAddUposazony_Click(object sender, System.EventArgs e) {
			if( cbClients.SelectedIndex!=-1) {
				WeldeLio.Data.Customer customer=(WeldeLio.Data.Customer)cbClients.SelectedItem;
				UposazeniPercent percentFrm=new UposazeniPercent(customer.Id, PolicyNumber);
				percentFrm.ShowDialog();
				refreshUposazeni();
				cbClients.Focus();
			}
		}

		private void btDelUposazony_Click(object sender, System.EventArgs e) {
			if( cbUposazeni.SelectedIndex!=-1) {
				// Relies on the selected item being a Customer whose Id identifies the record.
				Uposazeni.DeleteByPolicyAndCustomer( PolicyNumber, ((WeldeLio.Data.Customer)(cbUposazeni.SelectedItem)).Id);
				refreshUposazeni();	
				cbUposazeni.Focus();
		  }
		}

		private void bNewPerson_Click(object sender, EventArgs e) {
			// The dialog is given the client list box itself.
			NewCustomer f=new NewCustomer( cbClients);
			f.ShowDialog();
		}

		private void cbUposazeni_MouseDoubleClick(object sender, MouseEventArgs e) {
			if( cbUposazeni.SelectedIndex!=-1) {
				UposazeniPercent percentFrm=new UposazeniPercent( ((WeldeLio.Data.Customer)cbUposazeni.SelectedItem).Id, PolicyNumber);
				percentFrm.ShowDialog();
				refreshUposazeni();
			}
		}

		private void PolicyUposazeni_Load(object sender, EventArgs e) {

		}
	}
}
