namespace WeldeLio
{
    partial class InsurancePolicyYearEdit
    {
        private System.ComponentModel.IContainer components = null;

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
            this.nudYear = new Possible.UI.Forms.NumericUpDown();
            this.label2 = new Possible.UI.Forms.Label();
            this.cbCollectionType = new Possible.UI.Forms.ComboBox();
            this.label3 = new Possible.UI.Forms.Label();
            this.tbCollection = new Possible.UI.Forms.MoneyTextBox();
            this.label4 = new Possible.UI.Forms.Label();
            this.cbPayType = new Possible.UI.Forms.ComboBox();
            this.label5 = new Possible.UI.Forms.Label();
            this.tbInsuranceHeight = new Possible.UI.Forms.MoneyTextBox();
            this.label6 = new Possible.UI.Forms.Label();
            this.tbPolicyValue = new Possible.UI.Forms.MoneyTextBox();
            this.label7 = new Possible.UI.Forms.Label();
            this.tbDrawingsValue = new Possible.UI.Forms.MoneyTextBox();
            this.btSave = new Possible.UI.Forms.Button();
            this.btDelete = new Possible.UI.Forms.Button();
            this.btCancel = new Possible.UI.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rok:";
            // 
            // nudYear
            // 
            this.nudYear.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.nudYear.Minimum = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.nudYear.Value = new decimal(new int[] {
            2008,
            0,
            0,
            0});
            this.nudYear.Location = new System.Drawing.Point(130, 12);
            this.nudYear.Name = "nudYear";
            this.nudYear.Size = new System.Drawing.Size(70, 20);
            this.nudYear.TabIndex = 1;
            this.nudYear.ValueChanged += new System.EventHandler(this.nudYear_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Rodzaj składki:";
            // 
            // cbCollectionType
            // 
            this.cbCollectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCollectionType.FormattingEnabled = true;
            this.cbCollectionType.Location = new System.Drawing.Point(130, 38);
            this.cbCollectionType.Name = "cbCollectionType";
            this.cbCollectionType.Size = new System.Drawing.Size(160, 21);
            this.cbCollectionType.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Składka:";
            // 
            // tbCollection
            // 
            this.tbCollection.Location = new System.Drawing.Point(130, 65);
            this.tbCollection.Name = "tbCollection";
            this.tbCollection.Size = new System.Drawing.Size(100, 20);
            this.tbCollection.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Rodzaj płatności:";
            // 
            // cbPayType
            // 
            this.cbPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPayType.FormattingEnabled = true;
            this.cbPayType.Location = new System.Drawing.Point(130, 91);
            this.cbPayType.Name = "cbPayType";
            this.cbPayType.Size = new System.Drawing.Size(160, 21);
            this.cbPayType.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(108, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Suma ubezpieczenia:";
            // 
            // tbInsuranceHeight
            // 
            this.tbInsuranceHeight.Location = new System.Drawing.Point(130, 118);
            this.tbInsuranceHeight.Name = "tbInsuranceHeight";
            this.tbInsuranceHeight.Size = new System.Drawing.Size(100, 20);
            this.tbInsuranceHeight.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Wartość polisy:";
            // 
            // tbPolicyValue
            // 
            this.tbPolicyValue.Location = new System.Drawing.Point(130, 144);
            this.tbPolicyValue.Name = "tbPolicyValue";
            this.tbPolicyValue.Size = new System.Drawing.Size(100, 20);
            this.tbPolicyValue.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 173);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Wartość wykupu:";
            // 
            // tbDrawingsValue
            // 
            this.tbDrawingsValue.Location = new System.Drawing.Point(130, 170);
            this.tbDrawingsValue.Name = "tbDrawingsValue";
            this.tbDrawingsValue.Size = new System.Drawing.Size(100, 20);
            this.tbDrawingsValue.TabIndex = 13;
            // 
            // btSave
            // 
            this.btSave.Image = global::WeldeLio.Properties.Resources.floppy_unmount;
            this.btSave.Location = new System.Drawing.Point(9, 202);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(90, 31);
            this.btSave.Skin = null;
            this.btSave.Special = null;
            this.btSave.TabIndex = 14;
            this.btSave.Text = "Zapisz";
            this.btSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btSave.UseSkinning = false;
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btDelete
            // 
            this.btDelete.Image = global::WeldeLio.Properties.Resources.edit_cut;
            this.btDelete.Location = new System.Drawing.Point(105, 202);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(90, 31);
            this.btDelete.Skin = null;
            this.btDelete.Special = null;
            this.btDelete.TabIndex = 15;
            this.btDelete.Text = "Usuń";
            this.btDelete.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btDelete.UseSkinning = false;
            this.btDelete.UseVisualStyleBackColor = true;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btCancel.Location = new System.Drawing.Point(201, 202);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(90, 31);
            this.btCancel.Skin = null;
            this.btCancel.Special = null;
            this.btCancel.TabIndex = 16;
            this.btCancel.Text = "Zamknij";
            this.btCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseSkinning = false;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // InsurancePolicyYearEdit
            // 
            this.AcceptButton = this.btSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(302, 245);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btDelete);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.tbDrawingsValue);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbPolicyValue);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbInsuranceHeight);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbPayType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbCollection);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbCollectionType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nudYear);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "InsurancePolicyYearEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Rok polisy";
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.NumericUpDown nudYear;
        private Possible.UI.Forms.Label label2;
        private Possible.UI.Forms.ComboBox cbCollectionType;
        private Possible.UI.Forms.Label label3;
        private Possible.UI.Forms.MoneyTextBox tbCollection;
        private Possible.UI.Forms.Label label4;
        private Possible.UI.Forms.ComboBox cbPayType;
        private Possible.UI.Forms.Label label5;
        private Possible.UI.Forms.MoneyTextBox tbInsuranceHeight;
        private Possible.UI.Forms.Label label6;
        private Possible.UI.Forms.MoneyTextBox tbPolicyValue;
        private Possible.UI.Forms.Label label7;
        private Possible.UI.Forms.MoneyTextBox tbDrawingsValue;
        private Possible.UI.Forms.Button btSave;
        private Possible.UI.Forms.Button btDelete;
        private Possible.UI.Forms.Button btCancel;
    }
}
