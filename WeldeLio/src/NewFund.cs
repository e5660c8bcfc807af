/*
 * A Windows Forms dialog that creates or edits an investment fund record for a customer. The
 * caller sets UserId, and for an edit also Id and IsNew, before showing it. The save button checks
 * the customer, reads both text boxes through CollectData, then builds and saves an InvestmentFund
 * and closes. The delete button asks for confirmation, removes the record by Id, calls the
 * DeleteFund callback, and then closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WeldeLio {
	public class NewFund : Form {
		public int Index {
			get { return index; }
			set { index = value; }
		}
		public int UserId {
			get { return userId; }
			set { userId = value; }
		}
		public bool IsNew {
			get { return isNew; }
			set { isNew = value; }
		}
		public int Id {
			get { return id; }
			set { id = value; }
		}

		private string fundName;
		private string desc;
		private int index;
		/// <summary>
		/// -1 means not yet known: saving is refused while UserId is -1, and deleting does nothing
		/// while Id is -1.
		/// </summary>
		private int userId = -1;
		private int id = -1;
		private bool isNew;

		private System.ComponentModel.IContainer components;
		private Possible.UI.Forms.Label label21;
		private Possible.UI.Forms.Button btFundSave;
		private Possible.UI.Forms.Button btFundDel;
		private Possible.UI.Forms.Label label25;
		private Possible.UI.Forms.TextBox tbFundDescription;
		private Possible.UI.Forms.TextBox tbFundName;
		private Possible.UI.Forms.Button btCancel;

		public delegate void DeleteFundDelegate();
		public DeleteFundDelegate DeleteFund;
		public NewFund() {
			InitializeComponent();
			// Runs after InitializeComponent so that the controls it orders already exist.
			SMcMaster.TabOrderManager tm = new SMcMaster.TabOrderManager(this);
			tm.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AcrossFirst);
		}

		/// <summary>
		/// Only fills the text boxes; the caller sets UserId, Id and IsNew so that saving updates
		/// the existing fund.
		/// </summary>
		public NewFund(string fundName, string desc) {
			InitializeComponent();
			SMcMaster.TabOrderManager tm = new SMcMaster.TabOrderManager(this);
			tm.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AcrossFirst);
			// Replaces the default title set in InitializeComponent to mark edit mode.
			this.Text = "Edycja Funduszu";
			tbFundName.Text = fundName;
			tbFundDescription.Text = desc;
		}

		/// <summary>
		/// Save reads the fields filled here, so this must run first; false means the name box was
		/// empty.
		/// </summary>
		private bool CollectData() {
			fundName = tbFundName.Text;
			desc = tbFundDescription.Text;
			// A name made only of spaces still passes.
			if(String.IsNullOrEmpty(fundName)) {
				return false;
			}
			return true;
		}

		private void Save() {
			WeldeLio.Data.InvestmentFund fund = new WeldeLio.Data.InvestmentFund();
			fund.Name = fundName;
			fund.Description = desc;
			// btFundSave_Click has already made sure UserId is not -1 before this runs.
			fund.CustomerId = UserId;

			// A new fund, or one whose id is unknown, is saved without an id being assigned here.
			if(!IsNew && Id != -1) {
				fund.Id = Id;
			}

			fund.Save();
		}

		private void Delete() {
			try {
				// Nothing is deleted unless the user answers Yes.
				if(MessageBox.Show(WeldeLio.Properties.Resources.InvestmentFundDeleteConfirmation,
						"", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					if(Id != -1) {
						WeldeLio.Data.InvestmentFund.Find(Id).Delete();
						// Runs only after the record is deleted; the caller must assign it, and
						// anything it throws is reported by the catch below.
						DeleteFund();
					}
				}
			} catch(Exception) {
				MessageBox.Show("Błąd usuniecia funduszu");
			}
		}

		private void btFundSave_Click(object sender, EventArgs e) {
			// Checked before the text boxes are read, so a form with no customer never reaches
			// Save.
			if(UserId == -1) {
				MessageBox.Show(WeldeLio.Properties.Resources.CustomerDataSaveFirst
						,"", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			if(CollectData()) {
				Save();
			} else {
				MessageBox.Show("Nie zostala podana nazwa funduszu!");
				return;
			}
			// Reached only after a save; the missing-name and missing-customer cases
			// keep the form open.
			base.Close();

		}

		private void btFundDel_Click(object sender, EventArgs e) {
			Delete();
			// Closes whether the user confirmed, declined, or the delete failed and was reported.
			base.Close();
		}


		private void btCancel_Click(object sender, EventArgs e) {
			base.Close();
		}

		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires the three button handlers.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewFund));
			this.label21 = new Possible.UI.Forms.Label();
			this.btFundSave = new Possible.UI.Forms.Button();
			this.btFundDel = new Possible.UI.Forms.Button();
			this.label25 = new Possible.UI.Forms.Label();
			this.tbFundDescription = new Possible.UI.Forms.TextBox();
			this.tbFundName = new Possible.UI.Forms.TextBox();
			this.btCancel = new Possible.UI.Forms.Button();
			this.SuspendLayout();
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(24, 37);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(89, 13);
			this.label21.TabIndex = 71;
			this.label21.Text = "Nazwa funduszu:";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btFundSave
			// 
			this.btFundSave.Image = ((System.Drawing.Image)(resources.GetObject("btFundSave.Image")));
			this.btFundSave.Location = new System.Drawing.Point(140, 167);
			this.btFundSave.Name = "btFundSave";
			this.btFundSave.Size = new System.Drawing.Size(58, 44);
			this.btFundSave.Skin = null;
			this.btFundSave.Special = null;
			this.btFundSave.TabIndex = 75;
			this.btFundSave.Text = "Zapisz";
			this.btFundSave.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btFundSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btFundSave.UseSkinning = false;
			this.btFundSave.UseVisualStyleBackColor = true;
			this.btFundSave.Click += new System.EventHandler(this.btFundSave_Click);
			// 
			// btFundDel
			// 
			this.btFundDel.Image = ((System.Drawing.Image)(resources.GetObject("btFundDel.Image")));
			this.btFundDel.Location = new System.Drawing.Point(239, 167);
			this.btFundDel.Name = "btFundDel";
			this.btFundDel.Size = new System.Drawing.Size(58, 44);
			this.btFundDel.Skin = null;
			this.btFundDel.Special = null;
			this.btFundDel.TabIndex = 76;
			this.btFundDel.Text = "Usuń";
			this.btFundDel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btFundDel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btFundDel.UseSkinning = false;
			this.btFundDel.UseVisualStyleBackColor = true;
			this.btFundDel.Click += new System.EventHandler(this.btFundDel_Click);
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(24, 80);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(31, 13);
			this.label25.TabIndex = 72;
			this.label25.Text = "Opis:";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbFundDescription
			// 
			this.tbFundDescription.Location = new System.Drawing.Point(140, 77);
			this.tbFundDescription.Multiline = true;
			this.tbFundDescription.Name = "tbFundDescription";
			this.tbFundDescription.Size = new System.Drawing.Size(259, 71);
			this.tbFundDescription.TabIndex = 74;
			// 
			// tbFundName
			// 
			this.tbFundName.Location = new System.Drawing.Point(140, 34);
			this.tbFundName.Name = "tbFundName";
			this.tbFundName.Size = new System.Drawing.Size(259, 20);
			this.tbFundName.TabIndex = 73;
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Image = global::WeldeLio.Properties.Resources.system_log_out;
			this.btCancel.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btCancel.Location = new System.Drawing.Point(341, 167);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(58, 44);
			this.btCancel.Skin = null;
			this.btCancel.Special = null;
			this.btCancel.TabIndex = 90;
			this.btCancel.Text = "Anuluj";
			this.btCancel.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btCancel.UseSkinning = false;
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// NewFund
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(413, 241);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.btFundSave);
			this.Controls.Add(this.btFundDel);
			this.Controls.Add(this.label25);
			this.Controls.Add(this.tbFundDescription);
			this.Controls.Add(this.tbFundName);
			this.Name = "NewFund";
			this.Text = "Nowy Fundusz";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
