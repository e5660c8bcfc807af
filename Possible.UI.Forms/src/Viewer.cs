using System.Drawing;
using System.Windows.Forms;

namespace Possible.UI.Forms {
	/// <summary>
	/// Shows one image on the BackColor: at its own size from the top-left corner (Normal,
	/// clipped), at its own size with scroll bars (Scrollable), or as large as fits keeping its
	/// proportions, centred (RatioStretch).
	/// </summary>
	public class Viewer : System.Windows.Forms.Panel {
		private Image image;
		private SizeMode sizeMode = SizeMode.Normal;

		public Viewer() {
			this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		public Image Image {
			get { return image; }
			set { image = value; UpdateScrolling(); }
		}

		public SizeMode ImageSizeMode {
			get { return sizeMode; }
			set { sizeMode = value; UpdateScrolling(); }
		}

		private void UpdateScrolling() {
			// Setting AutoScrollMinSize turns scrolling on, so it is set only in Scrollable.
			if (image != null && sizeMode == SizeMode.Scrollable) {
				this.AutoScrollMinSize = image.Size;
			} else {
				this.AutoScrollMinSize = Size.Empty;
			}
			this.Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (image == null) {
				return;
			}
			switch (sizeMode) {
				case SizeMode.RatioStretch:
					Size area = this.ClientSize;
					float scale = System.Math.Min((float)area.Width / image.Width, (float)area.Height / image.Height);
					int width = (int)(image.Width * scale);
					int height = (int)(image.Height * scale);
					e.Graphics.DrawImage(image, (area.Width - width) / 2, (area.Height - height) / 2, width, height);
					break;
				case SizeMode.Scrollable:
					e.Graphics.DrawImage(image, new Rectangle(this.AutoScrollPosition, image.Size));
					break;
				default:
					e.Graphics.DrawImage(image, new Rectangle(Point.Empty, image.Size));
					break;
			}
		}
	}
}
