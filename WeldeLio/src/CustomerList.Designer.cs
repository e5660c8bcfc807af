namespace WeldeLio
{
  partial class CustomerList
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerList));
      this.toolBarList = new Possible.UI.Forms.ToolBar();
      this.tbbNew = new System.Windows.Forms.ToolBarButton();
      this.tbbDelete = new System.Windows.Forms.ToolBarButton();
      this.tbExport = new System.Windows.Forms.ToolBarButton();
      this.tbImport = new System.Windows.Forms.ToolBarButton();
      this.tbbNear = new System.Windows.Forms.ToolBarButton();
      this.tbbReport = new System.Windows.Forms.ToolBarButton();
      this.tbbImportNet = new System.Windows.Forms.ToolBarButton();
      this.tbbSnailLabel = new System.Windows.Forms.ToolBarButton();
      this.Icons22 = new System.Windows.Forms.ImageList(this.components);
      this.tableControls = new Possible.UI.Forms.TableLayoutPanel();
      this.panelFilter = new Possible.UI.Forms.Panel();
      this.btColumn = new Possible.UI.Forms.Button();
      this.btCategory = new Possible.UI.Forms.Button();
      this.fontChange = new Possible.UI.Forms.Button();
      this.panel1 = new System.Windows.Forms.Panel();
      this.btSearch = new Possible.UI.Forms.Button();
      this.label1 = new Possible.UI.Forms.Label();
      this.btReset = new Possible.UI.Forms.Button();
      this.tbSearch = new Possible.UI.Forms.TextBox();
      this.BSetFilter = new Possible.UI.Forms.Button();
      this.statusStrip1 = new Possible.UI.Forms.StatusStrip();
      this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
      this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
      this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
      this.lbRecordsLoaded = new System.Windows.Forms.ToolStripStatusLabel();
      this.dvgcFontDialog = new System.Windows.Forms.FontDialog();
      this.splitMain = new System.Windows.Forms.SplitContainer();
      this.dgvClients = new Possible.UI.Forms.RichDataGridView();
      this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.zmianaKategoriiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.dodajDoMailinguToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.zadzwońToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolTipHelp = new System.Windows.Forms.ToolTip(this.components);
      this.toolTipPhone = new System.Windows.Forms.ToolTip(this.components);
      this.customerSummary = new WeldeLio.AppModules.Customer.CustomerSummary.CustomerSummary();
      this.tableControls.SuspendLayout();
      this.panelFilter.SuspendLayout();
      this.panel1.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      this.splitMain.Panel1.SuspendLayout();
      this.splitMain.Panel2.SuspendLayout();
      this.splitMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvClients)).BeginInit();
      this.cMenu.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolBarList
      // 
      this.toolBarList.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
      this.toolBarList.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbNew,
            this.tbbDelete,
            this.tbExport,
            this.tbImport,
            this.tbbNear,
            this.tbbReport,
            this.tbbImportNet,
            this.tbbSnailLabel});
      this.toolBarList.DropDownArrows = true;
      this.toolBarList.ImageList = this.Icons22;
      this.toolBarList.Location = new System.Drawing.Point(0, 0);
      this.toolBarList.Margin = new System.Windows.Forms.Padding(0);
      this.toolBarList.Name = "toolBarList";
      this.toolBarList.ShowToolTips = true;
      this.toolBarList.Size = new System.Drawing.Size(1152, 34);
      this.toolBarList.TabIndex = 0;
      this.toolBarList.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
      this.toolBarList.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarList_ButtonClick);
      // 
      // tbbNew
      // 
      this.tbbNew.ImageKey = "contact-new.png";
      this.tbbNew.Name = "tbbNew";
      this.tbbNew.Text = "Nowy";
      this.tbbNew.ToolTipText = "Naciśnij aby dodać nowego klienta";
      // 
      // tbbDelete
      // 
      this.tbbDelete.ImageKey = "edit-cut.png";
      this.tbbDelete.Name = "tbbDelete";
      this.tbbDelete.Text = "Usuń";
      this.tbbDelete.ToolTipText = "Usunięcie klienta";
      // 
      // tbExport
      // 
      this.tbExport.ImageKey = "mail-forward.png";
      this.tbExport.Name = "tbExport";
      this.tbExport.Text = "Eksport";
      this.tbExport.ToolTipText = "Eksport danych klientów do pliku";
      this.tbExport.Visible = false;
      // 
      // tbImport
      // 
      this.tbImport.ImageKey = "mail-reply-sender.png";
      this.tbImport.Name = "tbImport";
      this.tbImport.Text = "Import";
      this.tbImport.ToolTipText = "Import danych klientów z pliku";
      this.tbImport.Visible = false;
      // 
      // tbbNear
      // 
      this.tbbNear.ImageKey = "system-users.png";
      this.tbbNear.Name = "tbbNear";
      this.tbbNear.Text = "Klienci w pobliżu";
      // 
      // tbbReport
      // 
      this.tbbReport.ImageIndex = 4;
      this.tbbReport.Name = "tbbReport";
      this.tbbReport.Text = "Wydruk listy klientów";
      this.tbbReport.ToolTipText = "Funkcja drukowania listy klientów do pliku PDF lub Excela";
      // 
      // tbbImportNet
      // 
      this.tbbImportNet.ImageIndex = 6;
      this.tbbImportNet.Name = "tbbImportNet";
      this.tbbImportNet.Text = "Importuj z internetu";
      this.tbbImportNet.Visible = false;
      // 
      // tbbSnailLabel
      // 
      this.tbbSnailLabel.ImageIndex = 2;
      this.tbbSnailLabel.Name = "tbbSnailLabel";
      this.tbbSnailLabel.Text = "Wydruk etykiet pocztowych";
      // 
      // Icons22
      // 
      this.Icons22.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("Icons22.ImageStream")));
      this.Icons22.TransparentColor = System.Drawing.Color.Transparent;
      this.Icons22.Images.SetKeyName(0, "edit-cut.png");
      this.Icons22.Images.SetKeyName(1, "contact-new.png");
      this.Icons22.Images.SetKeyName(2, "mail-forward.png");
      this.Icons22.Images.SetKeyName(3, "mail-reply-sender.png");
      this.Icons22.Images.SetKeyName(4, "editcopy.png");
      this.Icons22.Images.SetKeyName(5, "system-users.png");
      this.Icons22.Images.SetKeyName(6, "document-save.png");
      // 
      // tableControls
      // 
      this.tableControls.ColumnCount = 1;
      this.tableControls.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableControls.Controls.Add(this.panelFilter, 0, 0);
      this.tableControls.Controls.Add(this.statusStrip1, 0, 3);
      this.tableControls.Controls.Add(this.splitMain, 0, 2);
      this.tableControls.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableControls.Location = new System.Drawing.Point(0, 34);
      this.tableControls.Margin = new System.Windows.Forms.Padding(0);
      this.tableControls.Name = "tableControls";
      this.tableControls.RowCount = 4;
      this.tableControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableControls.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.tableControls.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
      this.tableControls.Size = new System.Drawing.Size(1152, 477);
      this.tableControls.TabIndex = 1;
      // 
      // panelFilter
      // 
      this.panelFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.panelFilter.Controls.Add(this.btColumn);
      this.panelFilter.Controls.Add(this.btCategory);
      this.panelFilter.Controls.Add(this.fontChange);
      this.panelFilter.Controls.Add(this.panel1);
      this.panelFilter.Controls.Add(this.BSetFilter);
      this.panelFilter.Location = new System.Drawing.Point(3, 3);
      this.panelFilter.Name = "panelFilter";
      this.panelFilter.Size = new System.Drawing.Size(1146, 33);
      this.panelFilter.TabIndex = 7;
      // 
      // btColumn
      // 
      this.btColumn.BackColor = System.Drawing.Color.Silver;
      this.btColumn.Location = new System.Drawing.Point(630, 4);
      this.btColumn.Name = "btColumn";
      this.btColumn.Size = new System.Drawing.Size(75, 22);
      this.btColumn.Skin = null;
      this.btColumn.Special = null;
      this.btColumn.TabIndex = 22;
      this.btColumn.Text = "Kolumny";
      this.btColumn.UseSkinning = false;
      this.btColumn.UseVisualStyleBackColor = false;
      this.btColumn.Click += new System.EventHandler(this.btColumn_Click);
      // 
      // btCategory
      // 
      this.btCategory.BackColor = System.Drawing.Color.Silver;
      this.btCategory.Location = new System.Drawing.Point(549, 4);
      this.btCategory.Name = "btCategory";
      this.btCategory.Size = new System.Drawing.Size(75, 22);
      this.btCategory.Skin = null;
      this.btCategory.Special = null;
      this.btCategory.TabIndex = 21;
      this.btCategory.Text = "Kategorie";
      this.btCategory.UseSkinning = false;
      this.btCategory.UseVisualStyleBackColor = false;
      this.btCategory.Click += new System.EventHandler(this.btCategory_Click);
      // 
      // fontChange
      // 
      this.fontChange.BackColor = System.Drawing.Color.Silver;
      this.fontChange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.fontChange.Location = new System.Drawing.Point(711, 4);
      this.fontChange.Name = "fontChange";
      this.fontChange.Size = new System.Drawing.Size(75, 22);
      this.fontChange.Skin = null;
      this.fontChange.Special = null;
      this.fontChange.TabIndex = 12;
      this.fontChange.Text = "Czcionka";
      this.toolTipHelp.SetToolTip(this.fontChange, "Kliknij, aby wybrać czcionkę, która zostanie użyta do wyświetlania listy klientów");
      this.fontChange.UseSkinning = false;
      this.fontChange.UseVisualStyleBackColor = false;
      this.fontChange.Click += new System.EventHandler(this.fontChange_Click);
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.Lavender;
      this.panel1.Controls.Add(this.btSearch);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.btReset);
      this.panel1.Controls.Add(this.tbSearch);
      this.panel1.Location = new System.Drawing.Point(120, 3);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(349, 26);
      this.panel1.TabIndex = 19;
      this.toolTipHelp.SetToolTip(this.panel1, "Filtr prosty - umożliwia szybkie wyszukiwanie klientów.  Wpisz szukany tekst - np" +
              " część nazwiska i naciśnij przycisk szukaj.");
      // 
      // btSearch
      // 
      this.btSearch.BackColor = System.Drawing.Color.DarkSeaGreen;
      this.btSearch.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btSearch.FlatAppearance.BorderColor = System.Drawing.Color.Green;
      this.btSearch.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.btSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Navy;
      this.btSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.btSearch.ForeColor = System.Drawing.Color.White;
      this.btSearch.Location = new System.Drawing.Point(195, 1);
      this.btSearch.Name = "btSearch";
      this.btSearch.Size = new System.Drawing.Size(75, 23);
      this.btSearch.Skin = null;
      this.btSearch.Special = null;
      this.btSearch.TabIndex = 14;
      this.btSearch.Text = "Szukaj";
      this.btSearch.UseSkinning = false;
      this.btSearch.UseVisualStyleBackColor = false;
      this.btSearch.Click += new System.EventHandler(this.btSearch_Click);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(4, 6);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(57, 13);
      this.label1.TabIndex = 17;
      this.label1.Text = "Filtr prosty:";
      // 
      // btReset
      // 
      this.btReset.Location = new System.Drawing.Point(272, 1);
      this.btReset.Name = "btReset";
      this.btReset.Size = new System.Drawing.Size(75, 23);
      this.btReset.Skin = null;
      this.btReset.Special = null;
      this.btReset.TabIndex = 16;
      this.btReset.Text = "Wyczyść";
      this.btReset.UseSkinning = false;
      this.btReset.UseVisualStyleBackColor = true;
      this.btReset.Click += new System.EventHandler(this.btReset_Click);
      // 
      // tbSearch
      // 
      this.tbSearch.Location = new System.Drawing.Point(70, 3);
      this.tbSearch.Name = "tbSearch";
      this.tbSearch.Size = new System.Drawing.Size(123, 20);
      this.tbSearch.TabIndex = 13;
      this.tbSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbSearch_KeyUp);
      // 
      // BSetFilter
      // 
      this.BSetFilter.Location = new System.Drawing.Point(4, 3);
      this.BSetFilter.Name = "BSetFilter";
      this.BSetFilter.Size = new System.Drawing.Size(113, 25);
      this.BSetFilter.Skin = null;
      this.BSetFilter.Special = null;
      this.BSetFilter.TabIndex = 10;
      this.BSetFilter.Text = "Filtr zaawansowany";
      this.toolTipHelp.SetToolTip(this.BSetFilter, "Filtr zaawansowany - umożliwia zaawansowane wyszukiwanie informacji o klientach");
      this.BSetFilter.UseSkinning = false;
      this.BSetFilter.UseVisualStyleBackColor = true;
      this.BSetFilter.Click += new System.EventHandler(this.BSetFilter_Click);
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar,
            this.toolStripStatusLabel2,
            this.lbRecordsLoaded});
      this.statusStrip1.Location = new System.Drawing.Point(0, 455);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(1152, 22);
      this.statusStrip1.TabIndex = 3;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // toolStripStatusLabel1
      // 
      this.toolStripStatusLabel1.Margin = new System.Windows.Forms.Padding(6, 3, 2, 2);
      this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      this.toolStripStatusLabel1.Size = new System.Drawing.Size(64, 17);
      this.toolStripStatusLabel1.Text = "Ładowanie";
      // 
      // toolStripProgressBar
      // 
      this.toolStripProgressBar.Name = "toolStripProgressBar";
      this.toolStripProgressBar.Size = new System.Drawing.Size(100, 16);
      // 
      // toolStripStatusLabel2
      // 
      this.toolStripStatusLabel2.Margin = new System.Windows.Forms.Padding(6, 3, 0, 2);
      this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
      this.toolStripStatusLabel2.Size = new System.Drawing.Size(131, 17);
      this.toolStripStatusLabel2.Text = "Załadowano rekordów: ";
      // 
      // lbRecordsLoaded
      // 
      this.lbRecordsLoaded.Name = "lbRecordsLoaded";
      this.lbRecordsLoaded.Size = new System.Drawing.Size(13, 17);
      this.lbRecordsLoaded.Text = "0";
      // 
      // splitMain
      // 
      this.splitMain.BackColor = System.Drawing.Color.RoyalBlue;
      this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitMain.Location = new System.Drawing.Point(3, 42);
      this.splitMain.Name = "splitMain";
      this.splitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitMain.Panel1
      // 
      this.splitMain.Panel1.Controls.Add(this.dgvClients);
      // 
      // splitMain.Panel2
      // 
      this.splitMain.Panel2.Controls.Add(this.customerSummary);
      this.splitMain.Panel2MinSize = 50;
      this.splitMain.Size = new System.Drawing.Size(1146, 407);
      this.splitMain.SplitterDistance = 347;
      this.splitMain.SplitterWidth = 10;
      this.splitMain.TabIndex = 9;
      this.toolTipHelp.SetToolTip(this.splitMain, "Kliknij dwukrotnie niebieski pasek, aby zmienić położenie.\r\nNaciśnij lewym przycis" +
              "kiem myszy i przeciągnij\r\naby zmienić rozmiar.");
      this.splitMain.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.splitMain_SplitterMoving);
      this.splitMain.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.splitMain_MouseDoubleClick);
      this.splitMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitMain_SplitterMoved);
      // 
      // dgvClients
      // 
      this.dgvClients.AllowUserToAddRows = false;
      this.dgvClients.AllowUserToDeleteRows = false;
      this.dgvClients.AllowUserToOrderColumns = true;
      this.dgvClients.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvClients.ContextMenuStrip = this.cMenu;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.DodgerBlue;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.dgvClients.DefaultCellStyle = dataGridViewCellStyle1;
      this.dgvClients.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvClients.Location = new System.Drawing.Point(0, 0);
      this.dgvClients.Margin = new System.Windows.Forms.Padding(0);
      this.dgvClients.MultiSelect = false;
      this.dgvClients.Name = "dgvClients";
      this.dgvClients.RowHeadersVisible = false;
      this.dgvClients.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvClients.Size = new System.Drawing.Size(1146, 347);
      this.dgvClients.TabIndex = 4;
      this.dgvClients.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvClients_CellDoubleClick);
      this.dgvClients.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvClients_ColumnHeaderMouseClick);
      this.dgvClients.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dgvClients_MouseClick);
      this.dgvClients.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvClients_CellMouseMove);
      this.dgvClients.RowHeightChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvClients_RowHeightChanged);
      this.dgvClients.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvClients_CellEndEdit);
      this.dgvClients.MouseLeave += new System.EventHandler(this.dgvClients_MouseLeave);
      this.dgvClients.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvClients_CellEndEdit);
      this.dgvClients.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvClients_KeyDown);
      this.dgvClients.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvClients_DataBindingComplete);
      this.dgvClients.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvClients_KeyPress);
      this.dgvClients.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvClients_ColumnWidthChanged);
      this.dgvClients.SelectionChanged += new System.EventHandler(this.dgvClients_SelectionChanged);
      this.dgvClients.Click += new System.EventHandler(this.dgvClients_Click);
      // 
      // cMenu
      // 
      this.cMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zmianaKategoriiToolStripMenuItem,
            this.dodajDoMailinguToolStripMenuItem,
            this.zadzwońToolStripMenuItem});
      this.cMenu.Name = "cMenu";
      this.cMenu.Size = new System.Drawing.Size(173, 70);
      // 
      // zmianaKategoriiToolStripMenuItem
      // 
      this.zmianaKategoriiToolStripMenuItem.Name = "zmianaKategoriiToolStripMenuItem";
      this.zmianaKategoriiToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
      this.zmianaKategoriiToolStripMenuItem.Text = "Zmiana kategorii";
      this.zmianaKategoriiToolStripMenuItem.Click += new System.EventHandler(this.zmianaKategoriiToolStripMenuItem_Click);
      // 
      // dodajDoMailinguToolStripMenuItem
      // 
      this.dodajDoMailinguToolStripMenuItem.Name = "dodajDoMailinguToolStripMenuItem";
      this.dodajDoMailinguToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
      this.dodajDoMailinguToolStripMenuItem.Text = "Dodaj do mailingu";
      this.dodajDoMailinguToolStripMenuItem.Click += new System.EventHandler(this.dodajDoMailinguToolStripMenuItem_Click);
      // 
      // zadzwońToolStripMenuItem
      // 
      this.zadzwońToolStripMenuItem.Name = "zadzwońToolStripMenuItem";
      this.zadzwońToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
      this.zadzwońToolStripMenuItem.Text = "Zadzwoń";
      this.zadzwońToolStripMenuItem.Click += new System.EventHandler(this.zadzwońToolStripMenuItem_Click);
      // 
      // toolTipHelp
      // 
      this.toolTipHelp.IsBalloon = true;
      this.toolTipHelp.ToolTipTitle = "Pomoc";
      // 
      // customerSummary
      // 
      this.customerSummary.Dock = System.Windows.Forms.DockStyle.Fill;
      this.customerSummary.Location = new System.Drawing.Point(0, 0);
      this.customerSummary.Name = "customerSummary";
      this.customerSummary.Size = new System.Drawing.Size(1146, 50);
      this.customerSummary.TabIndex = 9;
      // 
      // CustomerList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableControls);
      this.Controls.Add(this.toolBarList);
      this.Name = "CustomerList";
      this.Size = new System.Drawing.Size(1152, 511);
      this.VisibleChanged += new System.EventHandler(this.CustomerList_VisibleChanged);
      this.Load += new System.EventHandler(this.CustomerList_Load);
      this.Leave += new System.EventHandler(this.CustomerList_Leave);
      this.tableControls.ResumeLayout(false);
      this.tableControls.PerformLayout();
      this.panelFilter.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.splitMain.Panel1.ResumeLayout(false);
      this.splitMain.Panel2.ResumeLayout(false);
      this.splitMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvClients)).EndInit();
      this.cMenu.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private Possible.UI.Forms.ToolBar toolBarList;
    private System.Windows.Forms.ToolBarButton tbbNew;
    private System.Windows.Forms.ToolBarButton tbbDelete;
    private Possible.UI.Forms.TableLayoutPanel tableControls;
    private Possible.UI.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
    public Possible.UI.Forms.RichDataGridView dgvClients;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
    private System.Windows.Forms.ToolStripStatusLabel lbRecordsLoaded;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
    internal Possible.UI.Forms.Button BSetFilter;
    internal Possible.UI.Forms.Panel panelFilter;
    private Possible.UI.Forms.Button fontChange;
    private System.Windows.Forms.FontDialog dvgcFontDialog;
    private Possible.UI.Forms.Button btSearch;
    private Possible.UI.Forms.TextBox tbSearch;
    private System.Windows.Forms.ToolBarButton tbExport;
    private System.Windows.Forms.ToolBarButton tbImport;
    private Possible.UI.Forms.Button btReset;
    private Possible.UI.Forms.Label label1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.ImageList Icons22;
    private System.Windows.Forms.ToolBarButton tbbReport;
    private System.Windows.Forms.SplitContainer splitMain;
    private System.Windows.Forms.ToolBarButton tbbNear;
    private System.Windows.Forms.ContextMenuStrip cMenu;
    private System.Windows.Forms.ToolStripMenuItem zmianaKategoriiToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem dodajDoMailinguToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem zadzwońToolStripMenuItem;
    private System.Windows.Forms.ToolBarButton tbbImportNet;
    private WeldeLio.AppModules.Customer.CustomerSummary.CustomerSummary customerSummary;
    private System.Windows.Forms.ToolTip toolTipHelp;
    private System.Windows.Forms.ToolTip toolTipPhone;
    private Possible.UI.Forms.Button btColumn;
    private Possible.UI.Forms.Button btCategory;
    private System.Windows.Forms.ToolBarButton tbbSnailLabel;
  }
}
