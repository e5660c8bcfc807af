/*
 * Shows a scanned image, handed over as a global-memory DIB handle, and lets the user store it as
 * a customer file. The constructor locks the handle, finds where the pixel bits start, has
 * Gdip.SaveDIB write a file and loads that file into the viewer. Save asks for a target through
 * AttachmentFileName, copies the file there, deletes the first copy and records a Files row under
 * the given customer and folder. The form owns the handle and frees it in Dispose.
 */
using System;
using System.Drawing;
using GdiPlusLib;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WeldeLio
{
	public class ScanShow : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Possible.UI.Forms.GroupBox groupBox1;
		private Possible.UI.Forms.GroupBox groupBox3;
		private Possible.UI.Forms.Button btCancel;
		private Possible.UI.Forms.Button btSave;
		private System.Windows.Forms.Panel panel1;
		private Possible.UI.Forms.Viewer pbPicture;
		/// <summary>
		/// dibhandp must be a global memory handle; the form frees it on dispose, so the caller
		/// must not free it again.
		/// </summary>
		public ScanShow(IntPtr dibhandp, int customerId, int parentFolderId)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.customerId = customerId;
			this.parentfolderId = parentFolderId;

			bmprect = new Rectangle(0, 0, 0, 0);
			dibhand = dibhandp;

			// Lock source bitmap into memory and get pointer to the DIB structure 
			// (BITMAPINFOHEADER followed by the color table (if any) followed by 
			// the source bitmap pixels). 
			bmpptr = GlobalLock(dibhand);
			pixptr = GetPixelInfo(bmpptr);

			fileName = Gdip.SaveDIB(this.Text, bmpptr, pixptr);
			// A null result from SaveDIB leaves the viewer empty and only shows an error message;
			// the form stays open.
			if (fileName != null)
				pbPicture.Image = Image.FromFile(fileName);
			else
				System.Windows.Forms.MessageBox.Show("Wystąpił błąd podczas skanowania dokumentu");
		}
		private string fileName="";

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (dibhand != IntPtr.Zero)
				{
					GlobalFree(dibhand);
					dibhand = IntPtr.Zero;
				}

				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanShow));
			this.groupBox1 = new Possible.UI.Forms.GroupBox();
			this.btCancel = new Possible.UI.Forms.Button();
			this.groupBox3 = new Possible.UI.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btSave = new Possible.UI.Forms.Button();
			this.pbPicture = new Possible.UI.Forms.Viewer();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btCancel);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.btSave);
			this.groupBox1.Location = new System.Drawing.Point(12, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(626, 518);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Skan";
			this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
			// 
			// btCancel
			// 
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Location = new System.Drawing.Point(312, 490);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 23);
			this.btCancel.Skin = null;
			this.btCancel.Special = null;
			this.btCancel.TabIndex = 1;
			this.btCancel.Text = "Anuluj";
			this.btCancel.UseSkinning = false;
			this.btCancel.UseVisualStyleBackColor = true;
			this.btCancel.Click += new System.EventHandler(this.button2_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.panel1);
			this.groupBox3.Location = new System.Drawing.Point(6, 29);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(614, 457);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Podgląd";
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.AutoSize = true;
			this.panel1.Controls.Add(this.pbPicture);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(608, 438);
			this.panel1.TabIndex = 0;
			// 
			// btSave
			// 
			this.btSave.Location = new System.Drawing.Point(219, 490);
			this.btSave.Name = "btSave";
			this.btSave.Size = new System.Drawing.Size(75, 23);
			this.btSave.Skin = null;
			this.btSave.Special = null;
			this.btSave.TabIndex = 0;
			this.btSave.Text = "Zapisz";
			this.btSave.UseSkinning = false;
			this.btSave.UseVisualStyleBackColor = true;
			this.btSave.Click += new System.EventHandler(this.button1_Click);
			// 
			// pbPicture
			// 
			this.pbPicture.AutoScroll = true;
			this.pbPicture.BackColor = System.Drawing.Color.Black;
			this.pbPicture.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbPicture.Image = null;
			this.pbPicture.ImageSizeMode = Possible.UI.Forms.SizeMode.Normal;
			this.pbPicture.Location = new System.Drawing.Point(0, 0);
			this.pbPicture.Name = "pbPicture";
			this.pbPicture.Size = new System.Drawing.Size(608, 438);
			this.pbPicture.TabIndex = 0;
			// 
			// ScanShow
			// 
			this.AcceptButton = this.btSave;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btCancel;
			this.ClientSize = new System.Drawing.Size(650, 528);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ScanShow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Podgląd zeskanowanego dokumentu";
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		private BITMAPINFOHEADER bmi;
		private Rectangle bmprect;
		private IntPtr dibhand, bmpptr, pixptr;
		private int customerId;
		private int parentfolderId;

		[DllImport("gdi32.dll", CharSet=CharSet.Auto)]
		internal static extern int SetDIBitsToDevice(IntPtr hdc, 
			int xdst, int ydst, int width, int height,
			int xsrc, int ysrc, int start, int 
			lines, IntPtr bitsptr, IntPtr bmiptr, int color);

		[DllImport("kernel32.dll", CharSet=CharSet.Auto)]
		internal static extern IntPtr GlobalLock(IntPtr handle);

		[DllImport("kernel32.dll", CharSet=CharSet.Auto)]
		internal static extern IntPtr GlobalFree(IntPtr handle);

		[DllImport("kernel32.dll", CharSet=CharSet.Auto)]
		public static extern void OutputDebugString(string outstr);


		protected IntPtr GetPixelInfo(IntPtr bmpptr)
		{
			// Get ptr to BITMAPINFOHEADER structure.
			bmi = new BITMAPINFOHEADER();
			Marshal.PtrToStructure(bmpptr, bmi);
		
			//create rectangle from dib width and height 
			bmprect.X = 0;
			bmprect.Y = 0;
			bmprect.Width = bmi.biWidth;
			bmprect.Height = bmi.biHeight;

			if (bmi.biSizeImage == 0)
			{
				// When the header leaves the image size at zero, it is computed here. Rows are
				// padded to 32 bits, so 100 pixels at 24 bits give 2400 bits, rounded up to 2432,
				// which is 304 bytes per row, times the height.
				bmi.biSizeImage = ((((int)bmi.biWidth * (int)bmi.biBitCount + 31) & ~31) >> 3) * (int)bmi.biHeight;
			}
		
			// OK... Since we just want the raw bits, skip past
			// the color table information and locate the 
			// actual image pixel bits

			// Holds count of table entries
			int NumColors;

			// Holds value to skip past color table entries
			// and get to raw bits  
			int SkipBytes;

			if (bmi.biClrUsed != 0)
			{
				NumColors = bmi.biClrUsed;
			}
			else
			{
				if (bmi.biBitCount <= 8)
				{
					NumColors = 1 << bmi.biBitCount;
				}
				else
				{
					NumColors = 0;
				}
			}

			// The pixels follow the header and the colour table, whose entries are 4 bytes each.
			// An 8-bit image with biClrUsed of zero has 256 entries, so with a 40-byte header the
			// bits start 1064 bytes in.
			SkipBytes = NumColors * 4 + bmi.biSize;

			return (IntPtr) ((int)(IntPtr)bmpptr + SkipBytes);
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void groupBox2_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void groupBox1_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			AttachmentFileName afn = new AttachmentFileName(customerId);
			if (afn.ShowDialog() == DialogResult.Cancel)
				return;
			string path = afn.FilePath;
			string filename = afn.FileName;
			try
			{
				// File.Copy does not overwrite, so an existing target shows the error and returns,
				// keeping the scanned file and saving no record.
				System.IO.File.Copy(fileName, path);
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Nie udało się zapisać pliku: " + ex.Message);
				return;
			}

			try{
				System.IO.File.Delete(fileName);
			}catch{}
			
			
				WeldeLio.Data.Files f = new WeldeLio.Data.Files();
				f.CustomerId = customerId;
				f.Description = "";
				f.Title = "Plik zeskanowany: " +filename;
				string[] splfile = path.Split((char)'\\');
				// The stored name is the part of the path after the last backslash.
				f.Filename = splfile[splfile.Length-1];
				f.ParentFolderId = this.parentfolderId;
				f.Save();
				this.Close();

		}	
	}
}
