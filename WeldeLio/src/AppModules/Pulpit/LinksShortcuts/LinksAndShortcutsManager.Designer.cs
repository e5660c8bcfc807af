namespace WeldeLio.AppModules.Pulpit.LinksShortcuts
{
    partial class LinksAndShortcutsManager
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new Possible.UI.Forms.TableLayoutPanel();
            this.lHeader = new Possible.UI.Forms.Label();
            this.lvLinks = new Possible.UI.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chUrl = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lName = new Possible.UI.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lUrl = new Possible.UI.Forms.Label();
            this.tbUrl = new System.Windows.Forms.TextBox();
            this.bBrowse = new Possible.UI.Forms.Button();
            this.bAdd = new Possible.UI.Forms.Button();
            this.bDelete = new Possible.UI.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lHeader, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lvLinks, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(446, 129);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lHeader
            // 
            this.lHeader.AutoSize = true;
            this.lHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lHeader.Location = new System.Drawing.Point(3, 3);
            this.lHeader.Margin = new System.Windows.Forms.Padding(3);
            this.lHeader.Name = "lHeader";
            this.lHeader.Size = new System.Drawing.Size(103, 13);
            this.lHeader.TabIndex = 0;
            this.lHeader.Text = "Linki i skróty";
            // 
            // lvLinks
            // 
            this.lvLinks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chUrl});
            this.lvLinks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvLinks.FullRowSelect = true;
            this.lvLinks.HideSelection = false;
            this.lvLinks.Location = new System.Drawing.Point(3, 23);
            this.lvLinks.MultiSelect = false;
            this.lvLinks.Name = "lvLinks";
            this.lvLinks.Size = new System.Drawing.Size(440, 47);
            this.lvLinks.TabIndex = 1;
            this.lvLinks.UseCompatibleStateImageBehavior = false;
            this.lvLinks.View = System.Windows.Forms.View.Details;
            this.lvLinks.DoubleClick += new System.EventHandler(this.lvLinks_DoubleClick);
            // 
            // chName
            // 
            this.chName.Text = "Nazwa";
            this.chName.Width = 140;
            // 
            // chUrl
            // 
            this.chUrl.Text = "Adres";
            this.chUrl.Width = 280;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lName);
            this.panel1.Controls.Add(this.tbName);
            this.panel1.Controls.Add(this.lUrl);
            this.panel1.Controls.Add(this.tbUrl);
            this.panel1.Controls.Add(this.bBrowse);
            this.panel1.Controls.Add(this.bAdd);
            this.panel1.Controls.Add(this.bDelete);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 73);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(446, 56);
            this.panel1.TabIndex = 2;
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Location = new System.Drawing.Point(3, 7);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(43, 13);
            this.lName.TabIndex = 0;
            this.lName.Text = "Nazwa:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(52, 4);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(120, 20);
            this.tbName.TabIndex = 1;
            // 
            // lUrl
            // 
            this.lUrl.AutoSize = true;
            this.lUrl.Location = new System.Drawing.Point(178, 7);
            this.lUrl.Name = "lUrl";
            this.lUrl.Size = new System.Drawing.Size(37, 13);
            this.lUrl.TabIndex = 2;
            this.lUrl.Text = "Adres:";
            // 
            // tbUrl
            // 
            this.tbUrl.Location = new System.Drawing.Point(221, 4);
            this.tbUrl.Name = "tbUrl";
            this.tbUrl.Size = new System.Drawing.Size(185, 20);
            this.tbUrl.TabIndex = 3;
            // 
            // bBrowse
            // 
            this.bBrowse.Location = new System.Drawing.Point(410, 3);
            this.bBrowse.Name = "bBrowse";
            this.bBrowse.Size = new System.Drawing.Size(30, 22);
            this.bBrowse.TabIndex = 4;
            this.bBrowse.Text = "...";
            this.bBrowse.UseVisualStyleBackColor = true;
            this.bBrowse.Click += new System.EventHandler(this.bBrowse_Click);
            // 
            // bAdd
            // 
            this.bAdd.Location = new System.Drawing.Point(284, 29);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(75, 23);
            this.bAdd.TabIndex = 5;
            this.bAdd.Text = "Dodaj";
            this.bAdd.UseVisualStyleBackColor = true;
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bDelete
            // 
            this.bDelete.Location = new System.Drawing.Point(365, 29);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(75, 23);
            this.bDelete.TabIndex = 6;
            this.bDelete.Text = "Usuń";
            this.bDelete.UseVisualStyleBackColor = true;
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Title = "Wybierz plik lub program";
            // 
            // LinksAndShortcutsManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "LinksAndShortcutsManager";
            this.Size = new System.Drawing.Size(446, 129);
            this.Load += new System.EventHandler(this.LinksAndShortcutsManager_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel1;
        private Possible.UI.Forms.Label lHeader;
        private Possible.UI.Forms.ListView lvLinks;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chUrl;
        private System.Windows.Forms.Panel panel1;
        private Possible.UI.Forms.Label lName;
        private System.Windows.Forms.TextBox tbName;
        private Possible.UI.Forms.Label lUrl;
        private System.Windows.Forms.TextBox tbUrl;
        private Possible.UI.Forms.Button bBrowse;
        private Possible.UI.Forms.Button bAdd;
        private Possible.UI.Forms.Button bDelete;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
