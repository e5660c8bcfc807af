/*
 * Displays and edits a company customer's fields. Load fills the text boxes and the category combo
 * from the customer record given to the constructor. SaveCustomerData writes them back, creating a
 * category when the combo text matches none. CheckChanges compares the boxes with a record.
 * LoadCategories sets the category array and the combo's data source together, and saving relies
 * on the two staying aligned. The category button opens a CategoryList dialog and reloads
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using OpenNETCF;
using Possible.UI.Forms;
using WeldeLio.Data;

namespace WeldeLio.AppModules.Customer
{
    public class CustomerDataCompany : CustomerDataMain
    {
        /// <summary>
        /// Record read by the Load handler. It is set once in the constructor.
        /// </summary>
        WeldeLio.Data.Customer user;
        CustomerData cdata;
        /// <summary>
        /// Null until LoadCategories first runs. SaveCustomerData reads its Length, so the Load
        /// handler must have run before saving.
        /// </summary>
        Categories[] categories;

        private System.ComponentModel.IContainer components = null;
        private Possible.UI.Forms.TextBox tbNIP;
        private Possible.UI.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox tbOther;
        private Possible.UI.Forms.Label label32;
        private Possible.UI.Forms.Label label2;
        private Possible.UI.Forms.TextBox tbPesel;
        private Possible.UI.Forms.TextBox tbWWW;
        private Possible.UI.Forms.LinkLabel llEmail;
        private Possible.UI.Forms.LinkLabel linkWWW;
        private Possible.UI.Forms.TextBox tbCompanyName;
        private Possible.UI.Forms.TableLayoutPanel tableClients;
        private Possible.UI.Forms.Label label8;
        private Possible.UI.Forms.Label label1;
        private Possible.UI.Forms.SplitContainer splitContainer6;
        private Possible.UI.Forms.ComboBox cbCategory;
        private Possible.UI.Forms.Button btCategory;
        private Possible.UI.Forms.TextBox tbEmail;

        public void LoadCategories()
        {
            // This array replaces the one SaveCustomerData indexes, so always reload through here.
            categories = Categories.FindAll();
            cbCategory.DataSource = categories;
            cbCategory.DisplayMember = "Name";
        }

        /// <summary>
        /// InitializeComponent comes first so the tab order manager has the created controls to
        /// order. Storing the ref parameter keeps the reference it holds now, so a later
        /// reassignment of the caller's variable is not seen here.
        /// </summary>
        public CustomerDataCompany( ref WeldeLio.Data.Customer _user, CustomerData _cdata )
        {
            InitializeComponent();

            // make sure TabOrder is initialized
           new SMcMaster.TabOrderManager(this).SetTabOrder(SMcMaster.TabOrderManager.TabScheme.AcrossFirst);

           this.user = _user;
           this.cdata = _cdata;
        }

        /// <summary>
        /// NIP is validated on its trimmed text but stored untrimmed, and an empty box skips
        /// validation. Choosing OK in the dialog saves the invalid value anyway.
        /// </summary>
        public override void SaveCustomerData( ref WeldeLio.Data.Customer cs )
        {
            Logging.Debug("[customerdata] Saving customer data");
            
            // sprawdzenie numeru nip
            if( tbNIP.Text.Trim().Length>0 && !WeldeLio.Data.Customer.ValidateNIP(tbNIP.Text.Trim()) )
            {
                // Cancel returns before any field of cs is touched, so the record stays unchanged
                // and no saved message appears.
                if( DialogResult.Cancel == MessageBox.Show( "Kontynuować zapisywanie danych?", "Podano nieprawidłowy numer NIP", MessageBoxButtons.OKCancel, MessageBoxIcon.Error ) )
                    return;
            }

            cs.CompanyName = tbCompanyName.Text;
            cs.Other = tbOther.Text;
            cs.Email = tbEmail.Text;
            cs.WWW = tbWWW.Text;
            cs.Pesel = tbPesel.Text;
            cs.Nip = tbNIP.Text;
            // A company record always clears the personal-name fields.
            cs.FirstName = "";
            cs.LastName = "";
            cs.Occupation = "";

            // Stays true when the combo text matches no loaded category name by exact comparison,
            // and then a category with that name is created. With no categories loaded, a new one
            // is always created.
            bool match = true;
            // Example: with loaded names "A" and "B" and combo text "B", the loop stops at i = 1
            // with match false. The id then comes from the selected index.
            for (int i = 0; i < categories.Length; i++)
            {
                if (categories[i].Name == cbCategory.Text)
                {
                    match = false;
                    break;
                }                
            }

            if (match == true)
            {
                Categories cat = new Categories();
                cat.Name = cbCategory.Text;
                cat.Visible = 1;
                cat.Save();
                // Id is read only after Save, which assigns it.
                cs.CategoryId = cat.Id;
                // Reloading keeps the combo and the array in step after the insert.
                LoadCategories();
                cbCategory.SelectedItem = cat;
            }
            else
            {
                // Indexing by SelectedIndex relies on the combo's data source being this same
                // array, so positions line up.
                cs.CategoryId = categories[cbCategory.SelectedIndex].Id;
            }

            // Sent through the shared CustomerData only after every field and the category id are
            // written.
            cdata.Message("Dane klienta zostały zapisane");
        }

        /// <summary>
        /// LoadCategories runs first so the combo has its items before its Text is set from the
        /// customer's category.
        /// </summary>
        private void CustomerDataCompany_Load( object sender, EventArgs e )
        {
            Logging.Debug("[customerdata] Loading combos");

            LoadCategories();

            tbPesel.Text = this.user.Pesel;
            tbOther.Text = this.user.Other;
            tbEmail.Text = this.user.Email;
            tbWWW.Text = this.user.WWW;
            // A CategoryId of -1 means no category. An unknown id leaves the combo as it was.
            if (this.user != null && this.user.CategoryId != -1)
            {
                WeldeLio.Data.Categories cat = WeldeLio.Data.Categories.Find(this.user.CategoryId);
                if (cat != null)
                    cbCategory.Text = cat.Name;
            }

            tbCompanyName.Text = this.user.CompanyName;
            tbNIP.Text = this.user.Nip;
        }

        /// <summary>
        /// ShowDialog blocks until the list is closed, so the reload sees whatever was added or
        /// removed there.
        /// </summary>
        private void btCategory_Click( object sender, EventArgs e )
        {
            CategoryList fs = new CategoryList();
            fs.ShowDialog();
            // Reload after the dialog so categories changed there appear.
            LoadCategories();
        }

        /// <summary>
        /// The category is not compared, so changing only the category reports no changes.
        /// </summary>
        public override bool CheckChanges( WeldeLio.Data.Customer cs )
        {
            // Comparison is exact and untrimmed. Example: a record with Nip "123" and the box
            // showing "123 " counts as changed.
            bool changes = false;

            changes = (
                   cs.CompanyName != tbCompanyName.Text
                || cs.Other != tbOther.Text
                || cs.Email != tbEmail.Text
                || cs.WWW != tbWWW.Text
                || cs.Pesel != tbPesel.Text
                || cs.Nip != tbNIP.Text
            );

            return changes;
        }

        /// <summary>
        /// The designer components are released only on an explicit dispose. The base class is
        /// disposed in every case.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a table of 4 columns and 3 rows. Company name and NIP are on row 0, the
        /// Regon-labelled tbPesel and WWW on row 1, and the category combo-and-button pair and
        /// email on row 2. The multiline notes box sits in a group below. It also wires the button
        /// click and the Load event that drives CustomerDataCompany_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerDataCompany));
            this.tbNIP = new Possible.UI.Forms.TextBox();
            this.groupBox4 = new Possible.UI.Forms.GroupBox();
            this.tbOther = new System.Windows.Forms.TextBox();
            this.label32 = new Possible.UI.Forms.Label();
            this.label2 = new Possible.UI.Forms.Label();
            this.tbPesel = new Possible.UI.Forms.TextBox();
            this.tbWWW = new Possible.UI.Forms.TextBox();
            this.llEmail = new Possible.UI.Forms.LinkLabel();
            this.linkWWW = new Possible.UI.Forms.LinkLabel();
            this.tbCompanyName = new Possible.UI.Forms.TextBox();
            this.tableClients = new Possible.UI.Forms.TableLayoutPanel();
            this.label8 = new Possible.UI.Forms.Label();
            this.label1 = new Possible.UI.Forms.Label();
            this.splitContainer6 = new Possible.UI.Forms.SplitContainer();
            this.cbCategory = new Possible.UI.Forms.ComboBox();
            this.btCategory = new Possible.UI.Forms.Button();
            this.tbEmail = new Possible.UI.Forms.TextBox();
            this.groupBox4.SuspendLayout();
            this.tableClients.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbNIP
            // 
            this.tbNIP.Location = new System.Drawing.Point(315, 9);
            this.tbNIP.MaxLength = 20;
            this.tbNIP.Name = "tbNIP";
            this.tbNIP.Size = new System.Drawing.Size(153, 20);
            this.tbNIP.TabIndex = 4;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tbOther);
            this.groupBox4.Location = new System.Drawing.Point(3, 90);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(471, 149);
            this.groupBox4.TabIndex = 45;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Dodatkowe informacje";
            // 
            // tbOther
            // 
            this.tbOther.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbOther.Location = new System.Drawing.Point(3, 16);
            this.tbOther.Multiline = true;
            this.tbOther.Name = "tbOther";
            this.tbOther.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbOther.Size = new System.Drawing.Size(465, 127);
            this.tbOther.TabIndex = 0;
            // 
            // label32
            // 
            this.label32.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(251, 12);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(28, 13);
            this.label32.TabIndex = 15;
            this.label32.Text = "NIP:";
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 26);
            this.label2.TabIndex = 35;
            this.label2.Text = "Regon:";
            // 
            // tbPesel
            // 
            this.tbPesel.Location = new System.Drawing.Point(92, 35);
            this.tbPesel.MaxLength = 11;
            this.tbPesel.Name = "tbPesel";
            this.tbPesel.Size = new System.Drawing.Size(153, 20);
            this.tbPesel.TabIndex = 3;
            // 
            // tbWWW
            // 
            this.tbWWW.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbWWW.Location = new System.Drawing.Point(315, 35);
            this.tbWWW.MaxLength = 80;
            this.tbWWW.Name = "tbWWW";
            this.tbWWW.Size = new System.Drawing.Size(152, 20);
            this.tbWWW.TabIndex = 38;
            // 
            // llEmail
            // 
            this.llEmail.AutoSize = true;
            this.llEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llEmail.Location = new System.Drawing.Point(251, 58);
            this.llEmail.Name = "llEmail";
            this.llEmail.Size = new System.Drawing.Size(58, 27);
            this.llEmail.TabIndex = 45;
            this.llEmail.TabStop = true;
            this.llEmail.Text = "Email:";
            this.llEmail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkWWW
            // 
            this.linkWWW.AutoSize = true;
            this.linkWWW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkWWW.Location = new System.Drawing.Point(251, 32);
            this.linkWWW.Name = "linkWWW";
            this.linkWWW.Size = new System.Drawing.Size(58, 26);
            this.linkWWW.TabIndex = 46;
            this.linkWWW.TabStop = true;
            this.linkWWW.Text = "WWW:";
            this.linkWWW.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCompanyName
            // 
            this.tbCompanyName.Location = new System.Drawing.Point(92, 9);
            this.tbCompanyName.MaxLength = 50;
            this.tbCompanyName.Name = "tbCompanyName";
            this.tbCompanyName.Size = new System.Drawing.Size(153, 20);
            this.tbCompanyName.TabIndex = 1;
            // 
            // tableClients
            // 
            this.tableClients.ColumnCount = 4;
            this.tableClients.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableClients.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 159F));
            this.tableClients.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableClients.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 324F));
            this.tableClients.Controls.Add(this.label8, 0, 2);
            this.tableClients.Controls.Add(this.label1, 0, 0);
            this.tableClients.Controls.Add(this.tbCompanyName, 1, 0);
            this.tableClients.Controls.Add(this.splitContainer6, 1, 2);
            this.tableClients.Controls.Add(this.label32, 2, 0);
            this.tableClients.Controls.Add(this.tbNIP, 3, 0);
            this.tableClients.Controls.Add(this.tbEmail, 3, 2);
            this.tableClients.Controls.Add(this.llEmail, 2, 2);
            this.tableClients.Controls.Add(this.tbWWW, 3, 1);
            this.tableClients.Controls.Add(this.label2, 0, 1);
            this.tableClients.Controls.Add(this.tbPesel, 1, 1);
            this.tableClients.Controls.Add(this.linkWWW, 2, 1);
            this.tableClients.Location = new System.Drawing.Point(3, 3);
            this.tableClients.Name = "tableClients";
            this.tableClients.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.tableClients.RowCount = 3;
            this.tableClients.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableClients.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableClients.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableClients.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableClients.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableClients.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableClients.Size = new System.Drawing.Size(471, 85);
            this.tableClients.TabIndex = 44;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Left;
            this.label8.Location = new System.Drawing.Point(3, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 27);
            this.label8.TabIndex = 4;
            this.label8.Text = "Kategoria:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nazwa firmy:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // splitContainer6
            // 
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(89, 58);
            this.splitContainer6.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Panel1.Controls.Add(this.cbCategory);
            this.splitContainer6.Panel2.Controls.Add(this.btCategory);
            this.splitContainer6.Size = new System.Drawing.Size(156, 27);
            this.splitContainer6.SplitterDistance = 112;
            this.splitContainer6.SplitterWidth = 2;
            this.splitContainer6.TabIndex = 29;
            this.splitContainer6.TabStop = false;
            // 
            // cbCategory
            // 
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategory.FormattingEnabled = true;
            this.cbCategory.Location = new System.Drawing.Point(3, 3);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(109, 21);
            this.cbCategory.TabIndex = 5;
            // 
            // btCategory
            // 
            this.btCategory.Image = ((System.Drawing.Image)(resources.GetObject("btCategory.Image")));
            this.btCategory.Location = new System.Drawing.Point(2, 0);
            this.btCategory.Name = "btCategory";
            this.btCategory.Size = new System.Drawing.Size(36, 27);
            this.btCategory.Skin = null;
            this.btCategory.Special = null;
            this.btCategory.TabIndex = 6;
            this.btCategory.UseSkinning = false;
            this.btCategory.UseVisualStyleBackColor = true;
            this.btCategory.Click += new System.EventHandler(this.btCategory_Click);
            // 
            // tbEmail
            // 
            this.tbEmail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tbEmail.Location = new System.Drawing.Point(315, 61);
            this.tbEmail.MaxLength = 80;
            this.tbEmail.Name = "tbEmail";
            this.tbEmail.Size = new System.Drawing.Size(150, 20);
            this.tbEmail.TabIndex = 16;
            // 
            // CustomerDataCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.tableClients);
            this.Name = "CustomerDataCompany";
            this.Size = new System.Drawing.Size(478, 323);
            this.Load += new System.EventHandler(this.CustomerDataCompany_Load);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tableClients.ResumeLayout(false);
            this.tableClients.PerformLayout();
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
