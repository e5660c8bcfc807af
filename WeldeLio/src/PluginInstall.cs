/*
 * Shows a detected plugin's name and description in a dialog and records the user's choice to
 * install or decline it. The constructor copies the plugin's name, description and filename into
 * the labels and fields. Install runs the plugin's own Install, then creates or updates a Plugins
 * record keyed by the plugin's Guid with status 1 and closes with DialogResult.Yes. Cancel writes
 * the same record with status 0 and closes with No.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using WeldeLio.PossiblePlugin;

using WeldeLio.Data;
namespace WeldeLio
{
	public class PluginInstall : Possible.UI.Forms.Form
	{
		private IContainer components;

		private Possible.UI.Forms.Label label1;

		private Possible.UI.Forms.PictureBox pictureBox1;

		private Possible.UI.Forms.Label label2;

		private Possible.UI.Forms.Label label3;

		private Possible.UI.Forms.Label label4;

		private Possible.UI.Forms.Label label5;

		private Possible.UI.Forms.Label lbName;

		private Possible.UI.Forms.Label lbDescription;

		private Possible.UI.Forms.Button btInstall;

		private Possible.UI.Forms.Button btCancel;

		private IPlugin _plug;

		private string _filename;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(WeldeLio.PluginInstall));
			this.label1 = new Possible.UI.Forms.Label();
			this.pictureBox1 = new Possible.UI.Forms.PictureBox();
			this.label2 = new Possible.UI.Forms.Label();
			this.label3 = new Possible.UI.Forms.Label();
			this.label4 = new Possible.UI.Forms.Label();
			this.label5 = new Possible.UI.Forms.Label();
			this.lbName = new Possible.UI.Forms.Label();
			this.lbDescription = new Possible.UI.Forms.Label();
			this.btInstall = new Possible.UI.Forms.Button();
			this.btCancel = new Possible.UI.Forms.Button();
			(this.pictureBox1 as System.ComponentModel.ISupportInitialize).BeginInit();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.5f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			this.label1.Location = new System.Drawing.Point(118, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(149, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Instalacja wtyczki";
			this.pictureBox1.Image = Properties.Resources.plugin;
			this.pictureBox1.Location = new System.Drawing.Point(12, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(100, 100);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.label2.Location = new System.Drawing.Point(125, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(312, 55);
			this.label2.TabIndex = 2;
			this.label2.Text = componentResourceManager.GetString("label2.Text");
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.2f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			this.label3.Location = new System.Drawing.Point(118, 99);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(304, 16);
			this.label3.TabIndex = 3;
			this.label3.Text = "Wykryto nową wtyczkę gotową do instalacji";
			this.label4.Location = new System.Drawing.Point(12, 124);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 23);
			this.label4.TabIndex = 4;
			this.label4.Text = "Nazwa:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label5.Location = new System.Drawing.Point(12, 147);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(100, 23);
			this.label5.TabIndex = 5;
			this.label5.Text = "Opis:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lbName.Location = new System.Drawing.Point(118, 124);
			this.lbName.Name = "lbName";
			this.lbName.Size = new System.Drawing.Size(304, 23);
			this.lbName.TabIndex = 6;
			this.lbName.Text = "-";
			this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbDescription.Location = new System.Drawing.Point(118, 147);
			this.lbDescription.Name = "lbDescription";
			this.lbDescription.Size = new System.Drawing.Size(304, 67);
			this.lbDescription.TabIndex = 7;
			this.lbDescription.Text = "-";
			this.btInstall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			this.btInstall.Location = new System.Drawing.Point(121, 214);
			this.btInstall.Name = "btInstall";
			this.btInstall.Size = new System.Drawing.Size(146, 33);
			this.btInstall.Skin = null;
			this.btInstall.Special = null;
			this.btInstall.TabIndex = 8;
			this.btInstall.Text = "Instaluj";
			this.btInstall.UseSkinning = false;
			this.btInstall.UseVisualStyleBackColor = true;
			this.btInstall.Click += new System.EventHandler(btInstall_Click);
			this.btCancel.DialogResult = DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(273, 214);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(146, 33);
			this.btCancel.Skin = null;
			this.btCancel.Special = null;
			this.btCancel.TabIndex = 9;
			this.btCancel.Text = "Anuluj";
			this.btCancel.UseSkinning = false;
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler(btCancel_Click);
			base.AcceptButton = this.btInstall;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.btCancel;
			base.ClientSize = new System.Drawing.Size(449, 249);
			base.Controls.Add(this.btCancel);
			base.Controls.Add(this.btInstall);
			base.Controls.Add(this.lbDescription);
			base.Controls.Add(this.lbName);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.pictureBox1);
			base.Controls.Add(this.label1);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.Name = "PluginInstall";
			this.Text = "Wtyczki";
			(this.pictureBox1 as System.ComponentModel.ISupportInitialize).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public IPlugin Plugin
		{
			get
			{
				return _plug;
			}
			set
			{
				_plug = value;
			}
		}

		public string PlugName
		{
			get
			{
				return lbName.Text;
			}
			set
			{
				lbName.Text = value;
			}
		}

		public string Description
		{
			get
			{
				return lbDescription.Text;
			}
			set
			{
				lbDescription.Text = value;
			}
		}

		public PluginInstall(IPlugin plugin)
		{
			InitializeComponent();
			base.CancelButton = btCancel;
			btInstall.Focus();
			_plug = plugin;
			// The filename is captured once here, and both button handlers store this value rather
			// than reading plugin.Filename again.
			_filename = plugin.Filename;
			PlugName = _plug.Name;
			Description = _plug.Description;
		}

		private void btInstall_Click(object sender, EventArgs e)
		{
			// Install runs before the record is touched, so if it throws, no record is written and
			// the dialog stays open.
			_plug.Install();
			WeldeLio.Data.Plugins plugins = null;
			bool newObj = false;
			// A null result means no record has this Guid yet, which selects Create below instead
			// of Save.
			plugins = WeldeLio.Data.Plugins.Find(_plug.Guid);
			if (plugins == null)
			{
				newObj = true;
				plugins = new WeldeLio.Data.Plugins();
			}
			plugins.PluginGuid = _plug.Guid;
			plugins.PluginName = _plug.Name;
			plugins.PluginStatus = 1;
			plugins.PluginVersion = _plug.Version.ToString();
			plugins.Filename = _filename;
			if (newObj)
			{
				plugins.Create();
			}
			else
			{
				plugins.Save();
			}
			base.DialogResult = DialogResult.Yes;
			Close();
		}

		private void btCancel_Click(object sender, EventArgs e)
		{
			WeldeLio.Data.Plugins plugins = null;
			bool newObj = false;
			// Declining still stores the plugin, with status 0, so the Guid gets a record either
			// way.
			plugins = WeldeLio.Data.Plugins.Find(_plug.Guid);
			if (plugins == null)
			{
				newObj = true;
				plugins = new WeldeLio.Data.Plugins();
			}
			plugins.PluginGuid = _plug.Guid;
			plugins.PluginName = _plug.Name;
			plugins.PluginVersion = _plug.Version.ToString();
			plugins.PluginStatus = 0;
			plugins.Filename = _filename;
			if (newObj)
			{
				plugins.Create();
			}
			else
			{
				plugins.Save();
			}
			base.DialogResult = DialogResult.No;
			Close();
		}
	}

}
