namespace WeldeLio
{
    partial class Attachments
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
            if (disposing)
            {
                tw.Finish();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Attachments));
            this.toolbarIcons = new System.Windows.Forms.ImageList(this.components);
            this.menuRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNewFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.lvFiles = new Possible.UI.Forms.ListView();
            this.tableLayoutPanel2 = new Possible.UI.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btScan = new Possible.UI.Forms.Button();
            this.btNew = new Possible.UI.Forms.Button();
            this.btChooseSource = new Possible.UI.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btClose = new Possible.UI.Forms.Button();
            this.label4 = new Possible.UI.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btOpenFolder = new Possible.UI.Forms.Button();
            this.tbPathFolder = new Possible.UI.Forms.TextBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.btUp = new Possible.UI.Forms.Button();
            this.btDown = new Possible.UI.Forms.Button();
            this.label5 = new Possible.UI.Forms.Label();
            this.lbPath = new Possible.UI.Forms.Label();
            this.menuRightClick.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolbarIcons
            // 
            this.toolbarIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolbarIcons.ImageStream")));
            this.toolbarIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.toolbarIcons.Images.SetKeyName(0, "mimetype-none.png");
            this.toolbarIcons.Images.SetKeyName(1, "mimetype-text.png");
            this.toolbarIcons.Images.SetKeyName(2, "mimetype-image.png");
            this.toolbarIcons.Images.SetKeyName(3, "mimetype-archive.png");
            this.toolbarIcons.Images.SetKeyName(4, "mimetype-exec.png");
            // 
            // menuRightClick
            // 
            this.menuRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpen,
            this.toolStripSeparator1,
            this.tsmiEdit,
            this.tsmiDelete,
            this.tsmiNewFolder});
            this.menuRightClick.Name = "menuRightClick";
            this.menuRightClick.Size = new System.Drawing.Size(142, 98);
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.Name = "tsmiOpen";
            this.tsmiOpen.Size = new System.Drawing.Size(141, 22);
            this.tsmiOpen.Text = "&Otwórz";
            this.tsmiOpen.Click += new System.EventHandler(this.tsmiOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(138, 6);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Size = new System.Drawing.Size(141, 22);
            this.tsmiEdit.Text = "&Edytuj";
            this.tsmiEdit.Click += new System.EventHandler(this.tsmiEdit_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(141, 22);
            this.tsmiDelete.Text = "&Usuń";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // tsmiNewFolder
            // 
            this.tsmiNewFolder.Name = "tsmiNewFolder";
            this.tsmiNewFolder.Size = new System.Drawing.Size(141, 22);
            this.tsmiNewFolder.Text = "Nowy Folder";
            this.tsmiNewFolder.Click += new System.EventHandler(this.tsmiNewFolder_Click);
            // 
            // lvFiles
            // 
            this.lvFiles.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.lvFiles.ContextMenuStrip = this.menuRightClick;
            this.lvFiles.LargeImageList = this.toolbarIcons;
            this.lvFiles.Location = new System.Drawing.Point(3, 3);
            this.lvFiles.MultiSelect = false;
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.ShowItemToolTips = true;
            this.lvFiles.Size = new System.Drawing.Size(619, 167);
            this.lvFiles.TabIndex = 0;
            this.lvFiles.UseCompatibleStateImageBehavior = false;
            this.lvFiles.SelectedIndexChanged += new System.EventHandler(this.lvFiles_SelectedIndexChanged);
            this.lvFiles.DoubleClick += new System.EventHandler(this.lvFiles_DoubleClick);
            this.lvFiles.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvFiles_MouseUp);
            this.lvFiles.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvFiles_MouseMove);
            this.lvFiles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvFiles_MouseDown);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.57027F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 86.42973F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.splitContainer2, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.splitContainer3, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lbPath, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 172);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(623, 133);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btScan);
            this.panel1.Controls.Add(this.btNew);
            this.panel1.Controls.Add(this.btChooseSource);
            this.panel1.Location = new System.Drawing.Point(87, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(491, 40);
            this.panel1.TabIndex = 37;
            // 
            // btScan
            // 
            this.btScan.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btScan.Image = global::WeldeLio.Properties.Resources.network_wired;
            this.btScan.Location = new System.Drawing.Point(171, 5);
            this.btScan.Name = "btScan";
            this.btScan.Size = new System.Drawing.Size(148, 31);
            this.btScan.Skin = null;
            this.btScan.Special = null;
            this.btScan.TabIndex = 38;
            this.btScan.Text = "Skanuj";
            this.btScan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btScan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btScan.UseSkinning = false;
            this.btScan.UseVisualStyleBackColor = true;
            this.btScan.Click += new System.EventHandler(this.button1_Click);
            // 
            // btNew
            // 
            this.btNew.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btNew.Image = global::WeldeLio.Properties.Resources.window_new;
            this.btNew.Location = new System.Drawing.Point(1, 5);
            this.btNew.Name = "btNew";
            this.btNew.Size = new System.Drawing.Size(148, 31);
            this.btNew.Skin = null;
            this.btNew.Special = null;
            this.btNew.TabIndex = 37;
            this.btNew.Text = "Nowy";
            this.btNew.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btNew.UseSkinning = false;
            this.btNew.UseVisualStyleBackColor = true;
            this.btNew.Click += new System.EventHandler(this.btNew_Click_1);
            // 
            // btChooseSource
            // 
            this.btChooseSource.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btChooseSource.Image = global::WeldeLio.Properties.Resources.system_file_manager;
            this.btChooseSource.Location = new System.Drawing.Point(334, 5);
            this.btChooseSource.Name = "btChooseSource";
            this.btChooseSource.Size = new System.Drawing.Size(148, 31);
            this.btChooseSource.Skin = null;
            this.btChooseSource.Special = null;
            this.btChooseSource.TabIndex = 36;
            this.btChooseSource.Text = "Wybierz skaner";
            this.btChooseSource.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btChooseSource.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btChooseSource.UseSkinning = false;
            this.btChooseSource.UseVisualStyleBackColor = true;
            this.btChooseSource.Click += new System.EventHandler(this.btChooseSource_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tableLayoutPanel3.Controls.Add(this.btClose, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(87, 75);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(281, 54);
            this.tableLayoutPanel3.TabIndex = 38;
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Image = global::WeldeLio.Properties.Resources.system_log_out;
            this.btClose.Location = new System.Drawing.Point(3, 3);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(78, 48);
            this.btClose.Skin = null;
            this.btClose.Special = null;
            this.btClose.TabIndex = 2;
            this.btClose.Text = "Zamknij";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btClose.UseSkinning = false;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 1);
            this.label4.TabIndex = 39;
            this.label4.Text = "Wybierz folder:";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Location = new System.Drawing.Point(87, 75);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.btOpenFolder);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tbPathFolder);
            this.splitContainer2.Size = new System.Drawing.Size(530, 1);
            this.splitContainer2.SplitterDistance = 143;
            this.splitContainer2.TabIndex = 40;
            // 
            // btOpenFolder
            // 
            this.btOpenFolder.Image = global::WeldeLio.Properties.Resources.document_open;
            this.btOpenFolder.Location = new System.Drawing.Point(0, -1);
            this.btOpenFolder.Name = "btOpenFolder";
            this.btOpenFolder.Size = new System.Drawing.Size(138, 34);
            this.btOpenFolder.Skin = null;
            this.btOpenFolder.Special = null;
            this.btOpenFolder.TabIndex = 0;
            this.btOpenFolder.Text = "Folder";
            this.btOpenFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btOpenFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOpenFolder.UseSkinning = false;
            this.btOpenFolder.UseVisualStyleBackColor = true;
            // 
            // tbPathFolder
            // 
            this.tbPathFolder.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tbPathFolder.Location = new System.Drawing.Point(3, 10);
            this.tbPathFolder.Name = "tbPathFolder";
            this.tbPathFolder.ReadOnly = true;
            this.tbPathFolder.Size = new System.Drawing.Size(380, 20);
            this.tbPathFolder.TabIndex = 0;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Location = new System.Drawing.Point(3, 29);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.btUp);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.btDown);
            this.splitContainer3.Size = new System.Drawing.Size(77, 40);
            this.splitContainer3.SplitterDistance = 34;
            this.splitContainer3.TabIndex = 41;
            // 
            // btUp
            // 
            this.btUp.Image = global::WeldeLio.Properties.Resources.go_up;
            this.btUp.Location = new System.Drawing.Point(3, 0);
            this.btUp.Name = "btUp";
            this.btUp.Size = new System.Drawing.Size(32, 36);
            this.btUp.Skin = null;
            this.btUp.Special = null;
            this.btUp.TabIndex = 0;
            this.btUp.UseSkinning = false;
            this.btUp.UseVisualStyleBackColor = true;
            this.btUp.Click += new System.EventHandler(this.btUp_Click);
            // 
            // btDown
            // 
            this.btDown.Image = global::WeldeLio.Properties.Resources.go_down;
            this.btDown.Location = new System.Drawing.Point(4, 0);
            this.btDown.Name = "btDown";
            this.btDown.Size = new System.Drawing.Size(32, 36);
            this.btDown.Skin = null;
            this.btDown.Special = null;
            this.btDown.TabIndex = 0;
            this.btDown.UseSkinning = false;
            this.btDown.UseVisualStyleBackColor = true;
            this.btDown.Click += new System.EventHandler(this.btDown_Click);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 42;
            this.label5.Text = "Ścieżka:";
            // 
            // lbPath
            // 
            this.lbPath.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbPath.AutoSize = true;
            this.lbPath.Location = new System.Drawing.Point(87, 6);
            this.lbPath.Name = "lbPath";
            this.lbPath.Size = new System.Drawing.Size(0, 13);
            this.lbPath.TabIndex = 43;
            // 
            // Attachments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 305);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.lvFiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Attachments";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dokumenty klienta";
            this.menuRightClick.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Possible.UI.Forms.ListView lvFiles;
        private System.Windows.Forms.ImageList toolbarIcons;
        private System.Windows.Forms.ContextMenuStrip menuRightClick;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiNewFolder;
        private Possible.UI.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private Possible.UI.Forms.Button btScan;
        private Possible.UI.Forms.Button btNew;
        private Possible.UI.Forms.Button btChooseSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private Possible.UI.Forms.Button btClose;
        private Possible.UI.Forms.Label label4;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private Possible.UI.Forms.Button btOpenFolder;
        private Possible.UI.Forms.TextBox tbPathFolder;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private Possible.UI.Forms.Button btUp;
        private Possible.UI.Forms.Button btDown;
        private Possible.UI.Forms.Label label5;
        private Possible.UI.Forms.Label lbPath;
    }
}
