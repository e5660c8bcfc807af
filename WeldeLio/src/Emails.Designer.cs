namespace WeldeLio
{
    partial class Emails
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Emails));
            this.tableLayoutPanel1 = new Possible.UI.Forms.TableLayoutPanel();
            this.dgvMaster = new Possible.UI.Forms.DataGridView();
            this.colMailIdMaster = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBody = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSentDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReady = new Possible.UI.Forms.Button();
            this.dgvChild = new Possible.UI.Forms.DataGridView();
            this.colMailRecipientId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMailIdChild = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colToId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnDeleteEmails = new Possible.UI.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChild)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel1.Controls.Add(this.dgvMaster, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgvChild, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnDeleteEmails, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnReady, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(618, 368);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // dgvMaster
            // 
            this.dgvMaster.AllowUserToAddRows = false;
            this.dgvMaster.AllowUserToDeleteRows = false;
            this.dgvMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaster.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMailIdMaster,
            this.colBody,
            this.colSubject,
            this.colSender,
            this.colSentDate});
            this.dgvMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMaster.Location = new System.Drawing.Point(3, 3);
            this.dgvMaster.MultiSelect = false;
            this.dgvMaster.Name = "dgvMaster";
            this.dgvMaster.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvMaster.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMaster.Size = new System.Drawing.Size(564, 157);
            this.dgvMaster.TabIndex = 4;
            this.dgvMaster.SelectionChanged += new System.EventHandler(this.dgvMaster_SelectionChanged);
            // 
            // colMailIdMaster
            // 
            this.colMailIdMaster.DataPropertyName = "ID";
            this.colMailIdMaster.HeaderText = "MailId";
            this.colMailIdMaster.Name = "colMailIdMaster";
            this.colMailIdMaster.ReadOnly = true;
            this.colMailIdMaster.Visible = false;
            // 
            // colBody
            // 
            this.colBody.DataPropertyName = "Body";
            this.colBody.HeaderText = "Body";
            this.colBody.Name = "colBody";
            this.colBody.ReadOnly = true;
            this.colBody.Visible = false;
            // 
            // colSubject
            // 
            this.colSubject.DataPropertyName = "Subject";
            this.colSubject.HeaderText = "Tytuł";
            this.colSubject.Name = "colSubject";
            this.colSubject.ReadOnly = true;
            this.colSubject.Width = 180;
            // 
            // colSender
            // 
            this.colSender.DataPropertyName = "Sender";
            this.colSender.HeaderText = "Nadawca";
            this.colSender.Name = "colSender";
            this.colSender.ReadOnly = true;
            this.colSender.Width = 180;
            // 
            // colSentDate
            // 
            this.colSentDate.DataPropertyName = "SentDate";
            this.colSentDate.HeaderText = "Data wysłania";
            this.colSentDate.Name = "colSentDate";
            this.colSentDate.ReadOnly = true;
            this.colSentDate.Width = 150;
            // 
            // btnReady
            // 
            this.btnReady.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableLayoutPanel1.SetColumnSpan(this.btnReady, 2);
            this.btnReady.Image = global::WeldeLio.Properties.Resources.go_down;
            this.btnReady.Location = new System.Drawing.Point(238, 329);
            this.btnReady.Name = "btnReady";
            this.btnReady.Size = new System.Drawing.Size(142, 35);
            this.btnReady.Skin = null;
            this.btnReady.Special = null;
            this.btnReady.TabIndex = 2;
            this.btnReady.Text = "Gotowe";
            this.btnReady.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReady.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnReady.UseSkinning = false;
            this.btnReady.UseVisualStyleBackColor = true;
            this.btnReady.Click += new System.EventHandler(this.btnReady_Click);
            // 
            // dgvChild
            // 
            this.dgvChild.AllowUserToAddRows = false;
            this.dgvChild.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChild.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMailRecipientId,
            this.colMailIdChild,
            this.colToId,
            this.colAddress,
            this.colStatus});
            this.dgvChild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChild.Location = new System.Drawing.Point(3, 166);
            this.dgvChild.MultiSelect = false;
            this.dgvChild.Name = "dgvChild";
            this.dgvChild.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvChild.Size = new System.Drawing.Size(564, 157);
            this.dgvChild.TabIndex = 5;
            // 
            // colMailRecipientId
            // 
            this.colMailRecipientId.DataPropertyName = "ID";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colMailRecipientId.DefaultCellStyle = dataGridViewCellStyle1;
            this.colMailRecipientId.HeaderText = "MailRecipientId";
            this.colMailRecipientId.Name = "colMailRecipientId";
            this.colMailRecipientId.ReadOnly = true;
            this.colMailRecipientId.Visible = false;
            // 
            // colMailIdChild
            // 
            this.colMailIdChild.DataPropertyName = "MailId";
            this.colMailIdChild.HeaderText = "MailId";
            this.colMailIdChild.Name = "colMailIdChild";
            this.colMailIdChild.ReadOnly = true;
            this.colMailIdChild.Visible = false;
            // 
            // colToId
            // 
            this.colToId.DataPropertyName = "ToId";
            this.colToId.HeaderText = "ToId";
            this.colToId.Name = "colToId";
            this.colToId.ReadOnly = true;
            this.colToId.Visible = false;
            // 
            // colAddress
            // 
            this.colAddress.DataPropertyName = "Address";
            this.colAddress.HeaderText = "Odbiorca";
            this.colAddress.Name = "colAddress";
            this.colAddress.ReadOnly = true;
            this.colAddress.Width = 410;
            // 
            // colStatus
            // 
            this.colStatus.DataPropertyName = "Status";
            this.colStatus.HeaderText = "Wysłane";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            // 
            // btnDeleteEmails
            // 
            this.btnDeleteEmails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeleteEmails.Image = global::WeldeLio.Properties.Resources.edit_cut;
            this.btnDeleteEmails.Location = new System.Drawing.Point(573, 3);
            this.btnDeleteEmails.Name = "btnDeleteEmails";
            this.tableLayoutPanel1.SetRowSpan(this.btnDeleteEmails, 2);
            this.btnDeleteEmails.Size = new System.Drawing.Size(42, 320);
            this.btnDeleteEmails.Skin = null;
            this.btnDeleteEmails.Special = null;
            this.btnDeleteEmails.TabIndex = 6;
            this.btnDeleteEmails.UseSkinning = false;
            this.btnDeleteEmails.UseVisualStyleBackColor = true;
            this.btnDeleteEmails.Click += new System.EventHandler(this.btnDeleteEmails_Click);
            // 
            // Emails
            // 
            this.AcceptButton = this.btnReady;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 368);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Emails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Archiwum wiadomości";
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChild)).EndInit();
            this.ResumeLayout(false);
        }

        private Possible.UI.Forms.Button btnReady;
        private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel1;
        private Possible.UI.Forms.DataGridView dgvMaster;
        private Possible.UI.Forms.DataGridView dgvChild;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMailRecipientId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMailIdChild;
        private System.Windows.Forms.DataGridViewTextBoxColumn colToId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colStatus;
        private Possible.UI.Forms.Button btnDeleteEmails;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMailIdMaster;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBody;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSender;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSentDate;
    }
}
