/*
 * A WinForms user control for composing an HTML mailing and sending it to a list of recipients,
 * with a subject, placeholder tags in the body and file attachments. The constructor fills the
 * mail list with customer addresses and offers to resend recipients the database still marks as
 * unsent. Sending copies the editor HTML into a field on the UI thread, then sends over SMTP in a
 * BackgroundWorker while a modal wait dialog blocks. Progress goes to both the dialog and the
 * status-bar bar. The fields lastMailErr and MailId switch the worker between a fresh mailing and
 * a resend, list holds the attachment records, and failedSending gathers the errors that the
 * completion handler shows. Attachment files are copied to numbered folders under
 * StartupPath\mailing.
 */
using Possible.UI.Forms;
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DotNetOpenMail;
using DotNetOpenMail.SmtpAuth;
using WeldeLio.Data;
using System.Text.RegularExpressions;
using System.Net.Mail;

namespace WeldeLio
{
	public class Mailing : PossibleUserControl
	{
		#region Zmienne prywatne
		/// <summary>
		/// Static, so every instance of the control shares it. The worker clears it at the start of
		/// each run and appends one line per failed recipient, and bw_MailsSend treats an empty
		/// value as full success.
		/// </summary>
		private static string failedSending = string.Empty;

		/// <summary>
		/// Replaced by a new worker on every SendMail call.
		/// </summary>
		private BackgroundWorker bw = new BackgroundWorker();

		/// <summary>
		/// The editor HTML copied on the UI thread just before the worker starts. In bw_DoWork a
		/// local variable of the same name shadows it, so the worker reads it as this.mailBody.
		/// </summary>
		private string mailBody = "";

		/// <summary>
		/// Point zawierający punkt myszy na kontrolce listview
		/// </summary>
		private Point MouseClickPoint = new Point();

		/// <summary>
		/// Id of the Mail whose send last threw, or -1. It is reset at the start of each worker
		/// run.
		/// </summary>
		int FailedMail = -1;
		#endregion

		#region Zmienne publiczne
		public WeldeLioMain MainParent;
		/// <summary>
		/// Lista załączników
		/// </summary>
		List<MailAttachment> list = new List<MailAttachment>();

		/// <summary>
		/// Stays -1 until SentErrEmail loads a pending mail. AddAttachment stores this value on new
		/// attachment records, so files picked before a fresh send carry -1 until bw_DoWork saves
		/// them again with the new Mail id.
		/// </summary>
		int MailId=-1;
		#endregion

		#region Kontroliki
		private System.ComponentModel.IContainer components;
		private Possible.UI.Forms.ToolBar toolbarMailing;
		private Possible.UI.Forms.SplitContainer splitContainer1;
		private Possible.UI.Forms.Label label1;
		private WaitDialog wt;
		private Possible.UI.Forms.StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private ToolStripDropDownButton tsddbTags;
		private ToolStripMenuItem tsmiForename;
		private ToolStripMenuItem tsmiLastname;
		private ImageList toolbarIcons;
		private ToolBarButton toolBarButton1;
		private ToolBarButton toolBarButton3;
		private ToolStripStatusLabel toolStripStatusLabel2;
		private ToolStripProgressBar progressMailing;
		private ToolBarButton tbbSend;
		private ToolBarButton tbbAddress;
		private ToolBarButton toolBarButton4;
		private ToolBarButton toolBarButton5;
		private ToolBarButton toolBarButton6;
		private ToolStripMenuItem tsmiDate;
		private Possible.UI.Forms.Label label3;
		private ToolBarButton toolBarButton2;
		private ToolBarButton tbbMails;
		internal Possible.UI.Forms.MailList mlMaling;
		private Possible.UI.Forms.TextBox tbSubject;
		private ToolStripMenuItem płećToolStripMenuItem;
		private Design.Editor editorHtml;
		private ToolBarButton tbbErase;
		private ToolBarButton tbbPreview;
		private Possible.UI.Forms.Label label2;
		private Possible.UI.Forms.TextBox textBox1;
		private List<string> CustomersMail;
		private Possible.UI.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.ListView lvAttachments;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem dodajToolStripMenuItem;
		private ToolStripMenuItem usuńToolStripMenuItem;
		private System.Windows.Forms.Panel panel1;
		private Possible.UI.Forms.Button attAdd;
		private Possible.UI.Forms.Button attDel;
		/// <summary>
		/// Set to true only by SentErrEmail when the user accepts a resend, and set back to false
		/// only by ClearData. While it is true the worker reuses the stored Mail, and restored
		/// attachments get no new records.
		/// </summary>
		private bool lastMailErr = false;

		/// <summary>
		/// The components container owns the image list and the context menu created in
		/// InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The toolbar handler dispatches on each button's Name, so the Name strings set here are
		/// part of the behaviour. editorHtml is added to Controls first, so under WinForms docking
		/// it fills whatever space the top-docked rows and the bottom status strip leave.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mailing));
			this.statusStrip1 = new Possible.UI.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsddbTags = new System.Windows.Forms.ToolStripDropDownButton();
			this.tsmiForename = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiLastname = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiDate = new System.Windows.Forms.ToolStripMenuItem();
			this.płećToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.progressMailing = new System.Windows.Forms.ToolStripProgressBar();
			this.splitContainer1 = new Possible.UI.Forms.SplitContainer();
			this.label1 = new Possible.UI.Forms.Label();
			this.tbSubject = new Possible.UI.Forms.TextBox();
			this.mlMaling = new Possible.UI.Forms.MailList();
			this.toolbarMailing = new Possible.UI.Forms.ToolBar();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.tbbSend = new System.Windows.Forms.ToolBarButton();
			this.tbbPreview = new System.Windows.Forms.ToolBarButton();
			this.tbbAddress = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton6 = new System.Windows.Forms.ToolBarButton();
			this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
			this.tbbMails = new System.Windows.Forms.ToolBarButton();
			this.tbbErase = new System.Windows.Forms.ToolBarButton();
			this.toolbarIcons = new System.Windows.Forms.ImageList(this.components);
			this.editorHtml = new Design.Editor();
			this.label2 = new Possible.UI.Forms.Label();
			this.textBox1 = new Possible.UI.Forms.TextBox();
			this.splitContainer2 = new Possible.UI.Forms.SplitContainer();
			this.label3 = new Possible.UI.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lvAttachments = new System.Windows.Forms.ListView();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.dodajToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.usuńToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.attAdd = new Possible.UI.Forms.Button();
			this.attDel = new Possible.UI.Forms.Button();
			this.statusStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.contextMenuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tsddbTags,
            this.toolStripStatusLabel2,
            this.progressMailing});
			this.statusStrip1.Location = new System.Drawing.Point(0, 430);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(706, 22);
			this.statusStrip1.TabIndex = 4;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(92, 17);
			this.toolStripStatusLabel1.Text = "Tagi pomocnicze: ";
			// 
			// tsddbTags
			// 
			this.tsddbTags.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsddbTags.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiForename,
            this.tsmiLastname,
            this.tsmiDate,
            this.płećToolStripMenuItem});
			this.tsddbTags.Image = ((System.Drawing.Image)(resources.GetObject("tsddbTags.Image")));
			this.tsddbTags.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsddbTags.Name = "tsddbTags";
			this.tsddbTags.Size = new System.Drawing.Size(29, 20);
			this.tsddbTags.Text = "Tags";
			// 
			// tsmiForename
			// 
			this.tsmiForename.Name = "tsmiForename";
			this.tsmiForename.Size = new System.Drawing.Size(152, 22);
			this.tsmiForename.Text = "Imię";
			this.tsmiForename.Click += new System.EventHandler(this.tsmiForename_Click);
			// 
			// tsmiLastname
			// 
			this.tsmiLastname.Name = "tsmiLastname";
			this.tsmiLastname.Size = new System.Drawing.Size(152, 22);
			this.tsmiLastname.Text = "Nazwisko";
			this.tsmiLastname.Click += new System.EventHandler(this.tsmiLastname_Click);
			// 
			// tsmiDate
			// 
			this.tsmiDate.Name = "tsmiDate";
			this.tsmiDate.Size = new System.Drawing.Size(152, 22);
			this.tsmiDate.Text = "Data";
			this.tsmiDate.Click += new System.EventHandler(this.tsmiDate_Click);
			// 
			// płećToolStripMenuItem
			// 
			this.płećToolStripMenuItem.Name = "płećToolStripMenuItem";
			this.płećToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.płećToolStripMenuItem.Text = "Płeć";
			this.płećToolStripMenuItem.Click += new System.EventHandler(this.płećToolStripMenuItem_Click);
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(98, 17);
			this.toolStripStatusLabel2.Text = "Postęp wysyłania: ";
			// 
			// progressMailing
			// 
			this.progressMailing.Name = "progressMailing";
			this.progressMailing.Size = new System.Drawing.Size(100, 16);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitContainer1.Location = new System.Drawing.Point(0, 90);
			this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.label1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.tbSubject);
			this.splitContainer1.Size = new System.Drawing.Size(706, 20);
			this.splitContainer1.SplitterDistance = 55;
			this.splitContainer1.TabIndex = 2;
			this.splitContainer1.TabStop = false;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Tytuł: ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbSubject
			// 
			this.tbSubject.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbSubject.Location = new System.Drawing.Point(0, 0);
			this.tbSubject.Name = "tbSubject";
			this.tbSubject.Size = new System.Drawing.Size(647, 20);
			this.tbSubject.TabIndex = 0;
			// 
			// mlMaling
			// 
			this.mlMaling.AutoScroll = true;
			this.mlMaling.AutoSize = true;
			this.mlMaling.Dock = System.Windows.Forms.DockStyle.Top;
			this.mlMaling.Location = new System.Drawing.Point(0, 50);
			this.mlMaling.Name = "mlMaling";
			this.mlMaling.Size = new System.Drawing.Size(706, 40);
			this.mlMaling.TabIndex = 1;
			// 
			// toolbarMailing
			// 
			this.toolbarMailing.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton1,
            this.tbbSend,
            this.tbbPreview,
            this.tbbAddress,
            this.toolBarButton3,
            this.toolBarButton4,
            this.toolBarButton5,
            this.toolBarButton6,
            this.toolBarButton2,
            this.tbbMails,
            this.tbbErase});
			this.toolbarMailing.DropDownArrows = true;
			this.toolbarMailing.ImageList = this.toolbarIcons;
			this.toolbarMailing.Location = new System.Drawing.Point(0, 0);
			this.toolbarMailing.Name = "toolbarMailing";
			this.toolbarMailing.ShowToolTips = true;
			this.toolbarMailing.Size = new System.Drawing.Size(706, 50);
			this.toolbarMailing.TabIndex = 0;
			this.toolbarMailing.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolbarMailing_ButtonClick);
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Name = "toolBarButton1";
			this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbSend
			// 
			this.tbbSend.ImageKey = "gnome-stock-mail-new.png";
			this.tbbSend.Name = "tbbSend";
			this.tbbSend.Text = "Wyślij";
			// 
			// tbbPreview
			// 
			this.tbbPreview.ImageIndex = 3;
			this.tbbPreview.Name = "tbbPreview";
			this.tbbPreview.Text = "Podgląd";
			// 
			// tbbAddress
			// 
			this.tbbAddress.ImageKey = "address-book-new.png";
			this.tbbAddress.Name = "tbbAddress";
			this.tbbAddress.Text = "Adresy";
			// 
			// toolBarButton3
			// 
			this.toolBarButton3.Name = "toolBarButton3";
			this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// toolBarButton4
			// 
			this.toolBarButton4.Enabled = false;
			this.toolBarButton4.ImageKey = "editcut.png";
			this.toolBarButton4.Name = "toolBarButton4";
			this.toolBarButton4.Text = "Wytnij";
			// 
			// toolBarButton5
			// 
			this.toolBarButton5.Enabled = false;
			this.toolBarButton5.ImageKey = "editcopy.png";
			this.toolBarButton5.Name = "toolBarButton5";
			this.toolBarButton5.Text = "Kopiuj";
			// 
			// toolBarButton6
			// 
			this.toolBarButton6.Enabled = false;
			this.toolBarButton6.ImageKey = "editpaste.png";
			this.toolBarButton6.Name = "toolBarButton6";
			this.toolBarButton6.Text = "Wklej";
			// 
			// toolBarButton2
			// 
			this.toolBarButton2.Name = "toolBarButton2";
			this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbbMails
			// 
			this.tbbMails.ImageKey = "mail-forward.png";
			this.tbbMails.Name = "tbbMails";
			this.tbbMails.Text = "Archiwum";
			// 
			// tbbErase
			// 
			this.tbbErase.ImageIndex = 10;
			this.tbbErase.Name = "tbbErase";
			this.tbbErase.Text = "Nowy mailing";
			// 
			// toolbarIcons
			// 
			this.toolbarIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("toolbarIcons.ImageStream")));
			this.toolbarIcons.TransparentColor = System.Drawing.Color.Transparent;
			this.toolbarIcons.Images.SetKeyName(0, "floppy_unmount.png");
			this.toolbarIcons.Images.SetKeyName(1, "edit-cut.png");
			this.toolbarIcons.Images.SetKeyName(2, "contact-new.png");
			this.toolbarIcons.Images.SetKeyName(3, "window-new.png");
			this.toolbarIcons.Images.SetKeyName(4, "system-file-manager.png");
			this.toolbarIcons.Images.SetKeyName(5, "address-book-new.png");
			this.toolbarIcons.Images.SetKeyName(6, "appointment.png");
			this.toolbarIcons.Images.SetKeyName(7, "date.png");
			this.toolbarIcons.Images.SetKeyName(8, "editcut.png");
			this.toolbarIcons.Images.SetKeyName(9, "editpaste.png");
			this.toolbarIcons.Images.SetKeyName(10, "editclear.png");
			this.toolbarIcons.Images.SetKeyName(11, "editcopy.png");
			this.toolbarIcons.Images.SetKeyName(12, "gnome-stock-mail-new.png");
			this.toolbarIcons.Images.SetKeyName(13, "mail-forward.png");
			// 
			// editorHtml
			// 
			this.editorHtml.BodyHtml = "";
			this.editorHtml.BodyText = "";
			this.editorHtml.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editorHtml.Location = new System.Drawing.Point(0, 176);
			this.editorHtml.Name = "editorHtml";
			this.editorHtml.Size = new System.Drawing.Size(706, 254);
			this.editorHtml.TabIndex = 5;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(38, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Tytuł: ";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox1
			// 
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Location = new System.Drawing.Point(0, 0);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(508, 20);
			this.textBox1.TabIndex = 0;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitContainer2.Location = new System.Drawing.Point(0, 110);
			this.splitContainer2.Margin = new System.Windows.Forms.Padding(3, 10, 3, 3);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.label3);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.attDel);
			this.splitContainer2.Panel2.Controls.Add(this.attAdd);
			this.splitContainer2.Panel2.Controls.Add(this.panel1);
			this.splitContainer2.Size = new System.Drawing.Size(706, 66);
			this.splitContainer2.SplitterDistance = 55;
			this.splitContainer2.TabIndex = 6;
			this.splitContainer2.TabStop = false;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 26);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Załączniki:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.lvAttachments);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(647, 39);
			this.panel1.TabIndex = 0;
			// 
			// lvAttachments
			// 
			this.lvAttachments.ContextMenuStrip = this.contextMenuStrip1;
			this.lvAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvAttachments.Location = new System.Drawing.Point(0, 0);
			this.lvAttachments.Name = "lvAttachments";
			this.lvAttachments.Size = new System.Drawing.Size(647, 39);
			this.lvAttachments.TabIndex = 0;
			this.lvAttachments.UseCompatibleStateImageBehavior = false;
			this.lvAttachments.View = System.Windows.Forms.View.Tile;
			this.lvAttachments.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvAttachments_MouseDown);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dodajToolStripMenuItem,
            this.usuńToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(114, 48);
			// 
			// dodajToolStripMenuItem
			// 
			this.dodajToolStripMenuItem.Name = "dodajToolStripMenuItem";
			this.dodajToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.dodajToolStripMenuItem.Text = "Dodaj";
			this.dodajToolStripMenuItem.Click += new System.EventHandler(this.dodajToolStripMenuItem_Click);
			// 
			// usuńToolStripMenuItem
			// 
			this.usuńToolStripMenuItem.Name = "usuńToolStripMenuItem";
			this.usuńToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.usuńToolStripMenuItem.Text = "Usuń";
			this.usuńToolStripMenuItem.Click += new System.EventHandler(this.usuńToolStripMenuItem_Click);
			// 
			// attAdd
			// 
			this.attAdd.Location = new System.Drawing.Point(4, 40);
			this.attAdd.Name = "attAdd";
			this.attAdd.Size = new System.Drawing.Size(75, 23);
			this.attAdd.Skin = null;
			this.attAdd.Special = null;
			this.attAdd.TabIndex = 1;
			this.attAdd.Text = "dodaj";
			this.attAdd.UseSkinning = false;
			this.attAdd.UseVisualStyleBackColor = true;
			this.attAdd.Click += new System.EventHandler(this.attAdd_Click);
			// 
			// attDel
			// 
			this.attDel.Location = new System.Drawing.Point(94, 40);
			this.attDel.Name = "attDel";
			this.attDel.Size = new System.Drawing.Size(75, 23);
			this.attDel.Skin = null;
			this.attDel.Special = null;
			this.attDel.TabIndex = 2;
			this.attDel.Text = "usuń";
			this.attDel.UseSkinning = false;
			this.attDel.UseVisualStyleBackColor = true;
			this.attDel.Click += new System.EventHandler(this.attDel_Click);
			// 
			// Mailing
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.editorHtml);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.splitContainer2);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.mlMaling);
			this.Controls.Add(this.toolbarMailing);
			this.Name = "Mailing";
			this.Size = new System.Drawing.Size(706, 452);
			this.VisibleChanged += new System.EventHandler(this.Mailing_VisibleChanged);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.contextMenuStrip1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Konstruktory
		public Mailing()
		{
			Logging.Debug("[mailing] Initialize");
			InitializeComponent();
			CustomersMail = new List<string>();
			// Every customer address is loaded once at construction and handed to the mail list.
			// The check for unsent mail also runs here, so the prompt appears when the screen is
			// built.
			Customer[] customers = Customer.FindAll(false);
			for (int i = 0; i < customers.Length; i++) {
				CustomersMail.Add(customers[i].Email);
			}
            mlMaling.CustomersMail = CustomersMail;
            SentErrEmail();
		}
		/// <summary>
		/// Metoda wyszukuje niewysłanych maili 
		/// </summary>
		public void SentErrEmail()
		{
			// Only recipients[0].MailId is used, so all pending recipients are treated as one mail
			// with one body, subject and attachment set. Answering No deletes every pending
			// recipient for good.
			MailRecipient[] recipients =MailRecipient.FindNotSent();
			// With no pending recipients nothing changes, and lastMailErr keeps its value.
			if (recipients.Length > 0) {
				DialogResult dr = MessageBox.Show("Masz niewysłane maile.\r\nCzy chcesz wysłać je teraz?", "Email", MessageBoxButtons.YesNo);
				// DialogResult.Yes formats as "Yes", so this is the branch where the user accepted
				// the resend.
				if (dr.ToString().Contains("Yes")) {
					List<Possible.UI.Forms.MailList.RecipientList> recipientsList = new List<MailList.RecipientList>(); //Założenie, że do wszystkich jest ta sama wiadomość, załączniki
					// lastMailErr makes the next send reuse the stored mail and skip creating new
					// recipients and attachment copies.
					lastMailErr = true;
					MailId = recipients[0].MailId;
					for (int i = 0; i < recipients.Length; i++) {
						MailList.RecipientList rl=new MailList.RecipientList();
						rl.Address = recipients[i].Address;
						// ToId holds the enum's numeric value, and Enum.Parse accepts its string
						// form.
						rl.ToId = ((MailListItem.ModeType)Enum.Parse(typeof(MailListItem.ModeType), recipients[i].ToId.ToString()));
						recipientsList.Add(rl);

					}
					// The rebuilt recipients are handed to the mail list, and bw_DoWork later
					// reads them back through the same Mails property.
					mlMaling.Mails=recipientsList;

					// The stored subject and body go back into the editor. SendMail then copies
					// the body into mailBody, just as it does for a fresh mailing.
					Mail mail =Mail.FindByEmail(recipients[0].MailId);
					SetBody(mail.Body);
					SetSubject(mail.Subject);
					// Each attachment is passed together with its record. Because lastMailErr is
					// already true, AddAttachment only lists these files and creates no new
					// folders.
					MailAttachment[] atts=MailAttachment.FindByMail(MailId);
					foreach (MailAttachment att in atts) {
						AddAttachment(att.FileName,att);
					}
				}
				else {
					for (int i = 0; i < recipients.Length; i++) {
						recipients[i].Delete();
					}
				}
			}
		}
		#endregion

		#region Metody prywatne
		/// <summary>
		/// This check runs every time the control becomes visible. An empty server, sender address
		/// or login disables the whole toolbar, which blocks send, preview, the address book and
		/// the archive until the settings are filled and the control is shown again. The password
		/// is not checked.
		/// </summary>
		private void Mailing_VisibleChanged(object sender, EventArgs e)
		{
			if (Visible) {
				// check email settings
				if (Data.Settings.Get("MailServer") == "" || Data.Settings.Get("MailEmail") == "" || Data.Settings.Get("MailLogin") == "") {
					MessageBox.Show(global::WeldeLio.Properties.Resources.MailingRemind, global::WeldeLio.Properties.Resources.MailingRemindTopic, 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
					toolbarMailing.Enabled = false;
				}
				else {
					toolbarMailing.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Inicjalizuje tagi dla klienta
		/// </summary>
		private void InitializeTags()
		{

		}

		/// <summary>
		/// Czyści dane
		/// </summary>
		private void ClearData()
		{
			// Removes the recipient controls and resets the list. Clearing lastMailErr makes the
			// next send create a new Mail row.
			mlMaling.Controls.Clear();
			mlMaling.Reset();
			tbSubject.Text = "";
			editorHtml.BodyHtml = "";
			progressMailing.Value = 0;
			lastMailErr = false;
            // Only the in-memory list and the list view are replaced. Attachment records and
            // folders already saved are left as they are.
            list = new List<MailAttachment>();
            lvAttachments.Clear();
		}

		/// <summary>
		/// Prepare list of messages to see after "Preview" action
		/// </summary>
		/// <returns></returns>
		private List<Preview> PreparePreviews()
		{
			// Builds one Preview per recipient, in mail-list order, so the dialog shows each
			// personalised version.
			List<Preview> previewList = new List<Preview>();
			Preview prev;
			Customer customer;
			// The preview applies the same tags and footer as sending, but images keep their local
			// paths.
			foreach (MailList.RecipientList rcp in mlMaling.Mails) {
				prev = new Preview();
				// For an address that matches no customer, the customer is null. ParseTags then
				// blanks the name and gender tags, and fullName stays unset.
				customer = Customer.FindByEmail(rcp.Address);
				prev.body = ParseTags(editorHtml.BodyHtml, ref customer);
				prev.topic = ParseTags(tbSubject.Text, ref customer);
				if (customer != null)
					prev.fullName = customer.ListValue;
				prev.body += "<br>" + Data.Settings.Get("MailFooter");
				prev.mail = rcp.Address;
				previewList.Add(prev);
			}
			return previewList;
		}

		private void toolbarMailing_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			// Buttons are matched by lower-cased Name, so renaming a button in the designer
			// silently disables its action.
			switch(e.Button.Name.ToLower()) {
				case "tbberase":					
					ClearData();
					break;
				case "tbbpreview":
					// The preview is modal and sends nothing.
					MailPreview pr = new MailPreview(PreparePreviews());
					pr.ShowDialog();				 
					break;
				case	"tbbsend":
					// send the mails...
					SendMail();					
					break;				
				case "tbbaddress":
					// Both dialogs receive a reference to this control. The public AddEmail,
					// SetSubject and SetBody are the entry points it offers them.
					new AddressBook { parentMailing = this }.ShowDialog();
					break;
				case "tbbmails":
					new Emails { ParentMailing = this }.ShowDialog();
					break;
			}
		}
		#endregion

		#region Metody publicne
		/// <summary>
		/// Adds one recipient item to the mail list shown at the top of the control.
		/// </summary>
		public void AddEmail(Possible.UI.Forms.MailListItem item)
		{
			mlMaling.Add(item);
		}
		#endregion

		#region Metody wywoływane przez zdarzenia
		public void SetSubject(string subject)
		{
			tbSubject.Text = subject;
		}
		public void SetBody(string body)
		{
			editorHtml.BodyHtml = body;
		}

		/// <summary>
		/// Metoda wysyła mail
		/// </summary>
		private void SendMail()
		{
			// The field is set before the worker starts because the worker reads mailBody instead
			// of touching the editor. ShowDialog blocks here until bw_MailsSend closes the dialog.
			progressMailing.Maximum = mlMaling.Mails.Count;
			// Maximum equals the number of recipients in the list, and each ProgressChanged
			// advances one step. The worker reports once per unsent database recipient, so with 3
			// listed and 2 left over from earlier there are 5 reports, and the bar stops at its
			// Maximum of 3.
			progressMailing.Step = 1;
            mailBody = editorHtml.BodyHtml;

			// begin sending
			bw = new BackgroundWorker();
			bw.WorkerReportsProgress = true;
			bw.DoWork += new DoWorkEventHandler(bw_DoWork);
			bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_MailsSend);
			bw.ProgressChanged += new ProgressChangedEventHandler(bw_OneMailSend);
			// The worker is started before ShowDialog. The dialog stays open until bw_MailsSend
			// hides and closes it.
			bw.RunWorkerAsync();

            wt = new WaitDialog(mlMaling.Mails.Count);
            wt.setTitle("Trwa wysyłanie wiadomości, proszę czekać");
            wt.ShowDialog();
		}

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
			Logging.Debug("[mailing] Trying to send mail");
			// Reset for this run so that a failure from an earlier run does not carry over.
			FailedMail = -1;
			int count = 0;
			string mailSenderServer = Data.Settings.Get("MailServer");
			// In this branch no mail is sent. The settings dialog opens on its Mail tab, and if it
			// returns Abort the main application is closed.
			if (mailSenderServer == "") {
				Logging.Debug("[mailing] No server settings");
				MessageBox.Show(global::WeldeLio.Properties.Resources.MailingSetUp, "", 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
				Settings s=new Settings ();
				s.ToTab("Mail");
				if (s.ShowDialog() == DialogResult.Abort)
					Program.mainApp.Close();
			}
			else {
				Logging.Debug("[mailing] Sending...");
				Mail mailBody = null;
				string mailSender = Data.Settings.Get("MailEmail");
				// The port comes from MailUtil.GetPortNumber, and the login and password from the
				// settings are used for every message in the run.
				SmtpServer smtp = new SmtpServer(mailSenderServer, MailUtil.GetPortNumber());
				smtp.SmtpAuthToken = new SmtpAuthToken(Data.Settings.Get("MailLogin"), Data.Settings.Get("MailPassword"));
				// A new Mail row, with copies of the pending attachments, is created only for a
				// fresh mailing. On a resend the stored Mail for MailId is reused and no recipient
				// rows are added.
				if (lastMailErr == false) {
					mailBody = new Mail();
					mailBody.Subject = tbSubject.Text;
					// Outside design mode the captured editor HTML is stored as the mailing body.
					if (DesignMode == false) {
						mailBody.Body = this.mailBody;
					}
					mailBody.Sender = mailSender;
					// The recorded date is when the Mail row is created, before any message goes
					// out.
					mailBody.SentDate = DateTime.Now;
					mailBody.Create();
					// Attachments picked before this send still carry MailId -1, so they are saved
					// again under the new Mail id.
					MailAttachment[] attachments = list.ToArray();
					foreach (MailAttachment att in attachments) {
						att.MailId = mailBody.Id;
						att.Save();
					}
				}
				else {
					// On a resend, MailId is the id that SentErrEmail took from the first pending
					// recipient.
					mailBody = Mail.FindByEmail(MailId);
				}
				Logging.Debug("[mailing] Creating mail object to save to database");
				
				failedSending = string.Empty;
				// On a fresh mailing every listed address gets a recipient row created with status
				// false, which makes it pending for FindNotSent below.
				foreach (MailList.RecipientList rec in mlMaling.Mails) {
					if (lastMailErr == false) {
						MailRecipient to = new MailRecipient();
						// ToId is stored as the numeric value of ModeType. The switch below maps
						// it back: 0 is To, 1 is Cc, 2 is Bcc.
						to.SetMailRecipient(mailBody.Id, Int32.Parse(Enum.Format(typeof(MailListItem.ModeType), rec.ToId, "d")), rec.Address, false);
						to.Create();
						if (FailedMail != -1) {
							bool ok = false;
							if (MailRecipient.FindByMail(FailedMail) == null)
								break;
							foreach (MailRecipient dupe in MailRecipient.FindByMail(FailedMail)) {
								if (dupe.Address == to.Address && dupe.Status == true) {
									ok = true;
									break;
								}

								if (dupe.Address == to.Address && dupe.Status == false)
									break;
							}
						}
					}

				}

				// Every unsent recipient in the database is sent here, not only the ones just
				// created, so recipients left over from earlier mailings go out in the same run.
				MailRecipient[] recipients = 
               	 	MailRecipient.FindNotSent();

				// A separate EmailMessage is built for each pending recipient. Each message
				// therefore carries one address and its own tag values.
				foreach (MailRecipient to in recipients) {
					MailRecipient[] Mailrecipient = null;

					// The subject comes from the recipient's own stored Mail. The body comes from
					// this.mailBody, and the attachments are looked up by mailBody.Id of the
					// current run.
					Mail mail = Mail.FindByEmail(to.MailId);
					EmailMessage message = new EmailMessage();

					message.Subject = mail.Subject;
					message.FromAddress = new EmailAddress(mailSender);
					// The messages are sent as HTML with UTF-8 headers.
					message.ContentType = "html";
					message.HeaderCharSet = Encoding.UTF8;
					message.EnvelopeFromAddress = message.FromAddress;
					// The customer is null for an address with no matching customer. GetRecipient
					// and ParseTags both handle that case.
					Customer customer = Customer.FindByEmail(to.Address);

					MailList.RecipientList recipient = new MailList.RecipientList();
					recipient.Address = to.Address;
					switch (to.ToId) {
						case 0:
							recipient.ToId = MailListItem.ModeType.To;
							break;
						case 1:
							recipient.ToId = MailListItem.ModeType.Cc;
							break;
						case 2:
							recipient.ToId = MailListItem.ModeType.Bcc;
							break;
					}

					// The address goes into exactly one of To, Cc or Bcc, chosen by the mode
					// decoded above.
					if (recipient.ToId == MailListItem.ModeType.To)
						message.AddToAddress(GetRecipient(recipient, customer));
					else
						if (recipient.ToId == MailListItem.ModeType.Cc)
							message.AddCcAddress(GetRecipient(recipient, customer));
						else
							if (recipient.ToId == MailListItem.ModeType.Bcc)
								message.AddBccAddress(GetRecipient(recipient, customer));

					// The body comes from the mailBody field captured on the UI thread in
					// SendMail, not from the editor. Tags are filled per recipient, and the footer
					// is added before images are embedded, so footer images are embedded too.
					string body = ParseTags(this.mailBody, ref customer);
					body += "<br>" + Data.Settings.Get("MailFooter");
					// Local image references in the body become cid references, and the image
					// files travel as related parts of the same message.
					ParseImages(ref body, message);
					// This removes every "3D" sequence anywhere in the body, ordinary text
					// included. It runs after the cid rewrite.
					body = body.Replace("3D","");
					message.HtmlPart = new HtmlAttachment(body);
					message.HtmlPart.CharSet = Encoding.UTF8;
					// A failure while attaching files is ignored, and the message goes out without
					// the remaining attachments. Files are read from
					// StartupPath\mailing\<DirPath>\<FileName>.
					try {
						MailAttachment[] at = MailAttachment.FindByMail(mailBody.Id);
						foreach (MailAttachment a in at) {
							// For example, DirPath 7 and FileName offer.pdf are read from
							// StartupPath\mailing\7\offer.pdf.
							FileAttachment f = new FileAttachment(new FileInfo(Application.StartupPath + "\\mailing\\" + a.DirPath + "\\" + a.FileName));
							// Every file is sent as application/octet-stream, whatever its real
							// type.
							f.ContentType = "application/octet-stream";
							message.AddMixedAttachment(f);
						}
					}
					catch {}


					// The recipient is looked up only after Send returns without throwing, so the
					// finally block marks Status true only on success. A failed recipient stays
					// unsent and is offered again by SentErrEmail. recipients[count] is the
					// current recipient, because count grows by one per iteration.
					try {						
						message.Send(smtp);
						Mailrecipient = MailRecipient.FindById(recipients[count].Id);
					}
					catch (Exception ex) {						
						// Even when the send fails, the loop goes on with the next recipient.
						FailedMail = mailBody.Id;
						String details=ex.Message;
						if (ex.InnerException != null)
							details += " " + ex.InnerException.Message;
						// Each error line names the customer with their address when the customer
						// is known, and otherwise the formatted recipient address. The exception
						// message is followed by the inner exception's message, if there is one.
						if (customer != null)
							failedSending += String.Format("{0} (Błąd: {1}) {2}", customer.ListValueWithEmail, details, System.Environment.NewLine);
						else
							failedSending += String.Format("{0} (Błąd: {1}) {2}",GetRecipient(recipient,customer), details, System.Environment.NewLine);
						Logging.Error("[mailing] Couldn't send mail to '" + recipient.Address, ex);
					}
					finally {
						if (Mailrecipient != null) {
							Mailrecipient[0].Status = true;
							Mailrecipient[0].Update();
						}
					}
					// count grows after every attempt, whether it succeeded or failed. The third
					// recipient therefore reports 3.
					count++;
					//inform progress bar
					bw.ReportProgress(count);
				}
			}
        }
		/// <summary>
		/// BackgroundWorker raises this on the thread that started it, here the UI thread, so the
		/// dialog and the status bar can be updated directly.
		/// </summary>
		void bw_OneMailSend(object sender, ProgressChangedEventArgs e)
		{
			wt.setProgress(sender, e);
			progressMailing.PerformStep();
		}
		/// <summary>
		/// Runs on the UI thread once DoWork returns. Closing wt ends the ShowDialog call that
		/// SendMail is blocked in.
		/// </summary>
		void bw_MailsSend(object sender, RunWorkerCompletedEventArgs e)
		{
			wt.Visible = false;
			wt.Close();
			// On success a stock message is shown. Otherwise the collected lines are listed, one
			// per failed recipient.
			if (failedSending.Equals(string.Empty)) {
				MessageBox.Show(global::WeldeLio.Properties.Resources.MailingSent, "",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else {
				MessageBox.Show(failedSending, "Nie udało się wysłać wiadomości do następujacych klientów",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
			// The form is cleared only when every message succeeded, so a partly failed mailing
			// stays on screen.
			if (failedSending.Equals(string.Empty))
			     ClearData();
		}

        private void ParseImages(ref string body, EmailMessage message)
        {        	
			const string pattern = "src=\\\"[^,\\\"]*\\\"";
			Regex r = new Regex(pattern);
			MatchCollection embImages = r.Matches(body);
			foreach (Match img in embImages) {
				string imgSrc = img.Value.Replace("\"", "").Replace("src=", "");
				string imgName = "";
				if (imgSrc.StartsWith("file:///"))
					imgName = imgSrc.Substring(imgSrc.LastIndexOf('/') + 1);
				else
					imgName = imgSrc.Substring(imgSrc.LastIndexOf('\\') + 1);

				string newImgSrc = "src=\"cid:" + imgName + "\"";
				// Replace rewrites every identical occurrence at once, so a repeated image gets
				// one body change per match but one related attachment per match.
				body = body.Replace(img.Value, newImgSrc);
				imgSrc = imgSrc.Replace("file:///", "");
				FileAttachment fa = new FileAttachment(new FileInfo(imgSrc),imgName);
				// Every embedded image is labelled image/gif, whatever its actual format.
				fa.ContentType = "image/gif";
				message.AddRelatedAttachment(fa);
			}
			//<td background=

			const string pattern1 = "background=\\\"[^,\\\"]*\\\"";
			Regex r1 = new Regex(pattern1);
			MatchCollection embImages1 = r1.Matches(body);
			foreach (Match img in embImages1) {
				string imgSrc = img.Value.Replace("\"", "").Replace("background=", "");
				string imgName = "";
				if (imgSrc.StartsWith("file:///"))
					imgName = imgSrc.Substring(imgSrc.LastIndexOf('/') + 1);
				else
					imgName = imgSrc.Substring(imgSrc.LastIndexOf('\\') + 1);

				string newImgSrc = "background=\"cid:" + imgName + "\"";
				body = body.Replace(img.Value, newImgSrc);
				imgSrc = imgSrc.Replace("file:///", "");
				FileAttachment fa = new FileAttachment(new FileInfo(imgSrc), imgName);
				fa.ContentType = "image/gif";
				message.AddRelatedAttachment(fa);
			}
        }

		private void SetCrediential(EmailMessage mail)
		{
			Settings.AuthType authType = ((Settings.AuthType)Enum.Parse(typeof(Settings.AuthType),Data.Settings.Get("MailAuthorization")));
			switch (authType) {
				case Settings.AuthType.plain:

					break;
				default:
					break;
			}
		}

		/// <summary>
		/// When the customer is unknown, the address doubles as the display name.
		/// </summary>
		private EmailAddress GetRecipient(MailList.RecipientList address, Customer cust)
		{
			EmailAddress to;
			// When the customer is known, the display name is the first name and last name joined
			// by a space.
			if (cust != null)
				to = new EmailAddress(address.Address, string.Format("{0} {1}", cust.FirstName, cust.LastName));
			else
				to = new EmailAddress(address.Address, address.Address);
			 return to;
		}

		private void InsertTag(string tag)
		{
			// Tags are appended to the end of the HTML, not inserted at the cursor.
			editorHtml.BodyHtml += tag;
		}
		#endregion
        /// <summary>
        /// Przetwarza tagi na właściwe slowa
        /// </summary>
        /// <param name="text">Tekst, w którym mogą znajdować się tagi</param>
        /// <param name="customer">Obiekt klienta np. w celu odczytania imienia, nazwiska</param>
        /// <returns>Zwraca podmieniony tekst</returns>
		private string ParseTags(string text,ref Customer customer)
		{
			// Any exception returns an empty string, so a subject or body that fails to parse is
			// sent empty and the send carries on.
			try {
				if (customer != null) {
					Logging.Debug("[mailing] Parsing tags");
					// With no customer, a null text throws inside Replace, and the catch returns
					// String.Empty, which is the same result.
					if (text == null)
						text = "";
					text = text.Replace("{Imie}", customer.FirstName);
					text = text.Replace("{Nazwisko}", customer.LastName);
					// The date uses the yyyy-MM-dd form of the local time at which the text is
					// parsed, so a preview and the later send can differ.
					text = text.Replace("{Data}", DateTime.Now.ToString("yyyy-MM-dd"));
					// A personal customer gets Pan when Male is true and Pani otherwise. A company
					// gets an empty string.
					if (!customer.IsCompany)
						if (customer.Male)
							text = text.Replace("{Plec}", "Pan");
						else
							text = text.Replace("{Plec}", "Pani");
					else
						text = text.Replace("{Plec}", "");
				}
				else {
					text = text.Replace("{Imie}", "");
					text = text.Replace("{Nazwisko}", "");
					text = text.Replace("{Data}", DateTime.Now.ToString("yyyy-MM-dd"));				
					text = text.Replace("{Plec}", "");
				}
				return text;
			}
			catch(Exception) {
				return String.Empty;
			}
		}

		#region Kontroliki
		/// <summary>
		/// The four menu items insert exactly the placeholders that ParseTags replaces, so the two
		/// lists must stay in step.
		/// </summary>
		private void tsmiForename_Click(object sender, EventArgs e)
		{
			InsertTag("{Imie}");
		}

		private void tsmiLastname_Click(object sender, EventArgs e)
		{
			InsertTag("{Nazwisko}");
		}

		private void tsmiDate_Click(object sender, EventArgs e)
		{
			InsertTag("{Data}");
		}

		private void płećToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InsertTag("{Plec}");
		}

		/// <summary>
		/// Does the same as the attAdd button and allows one file at a time.
		/// </summary>
		private void dodajToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog of = new OpenFileDialog();
			of.Multiselect = false;
			of.ReadOnlyChecked = true;
			
			if (of.ShowDialog() == DialogResult.OK) {				
                AddAttachment(of.FileName, null);
			}
		}

		private void usuńToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Zwraca element w miejscu kliknięcia prawego przycisku myszy
			ListViewItem lv = lvAttachments.GetItemAt(MouseClickPoint.X, MouseClickPoint.Y);
			// GetItemAt returns null when the right-click was not over an item, and then nothing
			// is deleted.
			if (lv != null) {
				DeleteAttachment(lv);
			}
		}
		private void AddAttachment(string istr,MailAttachment att)
		{
			// The file name is the last part after either kind of slash, so C:\docs\offer.pdf
			// gives offer.pdf.
			string[] val = istr.Split('\\', '/');
			string fileName = val[val.Length - 1];
			int id = 0;
            MailAttachment ma = null;

            // A new record and folder are made for user-picked files, or when not resending. A
            // restored attachment is only listed. In that case ma stays null and a null entry goes
            // into list, which DeleteAttachment skips.
            if (lastMailErr==false || att==null) {
			    ma = new MailAttachment();
			    ma.FileName = fileName;
			    // The folder number starts from the next id, or 1 when none is returned, and is
			    // raised past any folder that already exists. This way a file never lands in
			    // another attachment's folder.
			    id = MailAttachment.getNextId();
			    if (id == -1) id = 1;
			    while (Directory.Exists(Application.StartupPath + "\\mailing\\" + id))
				    id++;
			    Directory.CreateDirectory(Application.StartupPath + "\\mailing\\" + id);
			    ma.DirPath = id.ToString();
			    // Before the first send this is -1. bw_DoWork later replaces it with the new Mail
			    // id.
			    ma.MailId = MailId;
			    ma.Save();
                // The record is saved before the copy. A failed copy is ignored, and the record
                // and the empty folder remain.
                try
                {
                    File.Copy(istr, string.Format("{0}{1}{2}{3}{4}",Application.StartupPath,"\\mailing\\",id.ToString(),"\\", fileName));
                }
                catch (Exception)
                {
                }
            }
			
			ListViewItem lvAdd = new ListViewItem();
			lvAdd.Text = fileName;
			// Name holds the attachment id, and DeleteAttachment parses it back to find the
			// record.
			if (ma != null)
				lvAdd.Name = ma.Id.ToString();
			else if (att != null)
				lvAdd.Name = att.Id.ToString();

			lvAttachments.Items.Add(lvAdd);
			list.Add(ma);
		}
		private void DeleteAttachment(ListViewItem lv)
		{
			// The item's Name holds the record id that AddAttachment set.
			int id = int.Parse(lv.Name);
			MailAttachment ma = MailAttachment.Find(id);
			lvAttachments.Items.Remove(lv);
			// The attachment's whole folder is removed recursively, before the database row is
			// deleted.
			Directory.Delete(Application.StartupPath + "\\mailing\\" + ma.DirPath,true);
			for (int i = 0; i < list.Count; i++) {
				if (list[i] != null && list[i].Id == ma.Id) {
					list.RemoveAt(i);
				}
			}
			// The record is deleted last, after the list view, the folder and the in-memory list
			// no longer refer to it.
			ma.Delete();
		}

		private void lvAttachments_MouseDown(object sender, MouseEventArgs e)
		{
			// The point is stored on mouse down so the context-menu delete acts on the item under
			// the right-click, not on the selection.
			MouseClickPoint.X = e.X;
			MouseClickPoint.Y = e.Y;
		}

		/// <summary>
		/// Same as the Dodaj context-menu item.
		/// </summary>
		private void attAdd_Click(object sender, EventArgs e)
		{
			OpenFileDialog of = new OpenFileDialog();
			of.Multiselect = false;
			of.ReadOnlyChecked = true;

			if (of.ShowDialog() == DialogResult.OK) {
				AddAttachment(of.FileName, null);
			}
		}

		private void attDel_Click(object sender, EventArgs e)
		{
			// Deletes every selected attachment, removing its folder and its record through
			// DeleteAttachment.
			System.Windows.Forms.ListView.SelectedListViewItemCollection lvi = lvAttachments.SelectedItems;
			foreach (ListViewItem lv in lvi)
			{
				DeleteAttachment(lv);
			}
		}
		#endregion
	}
}
