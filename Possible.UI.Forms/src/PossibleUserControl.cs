namespace Possible.UI.Forms {
	/// <summary>
	/// Base of the screens the main window keeps in its panel. A Reloadable screen is kept once
	/// built and asked to ReloadData when opened again; any other is thrown away and built anew.
	/// </summary>
	public class PossibleUserControl : System.Windows.Forms.UserControl {
		private bool reloadable = false;

		public bool Reloadable {
			get { return reloadable; }
			set { reloadable = value; }
		}

		/// <summary>
		/// Does nothing here; screens that show stored data override it to read it again.
		/// </summary>
		public virtual void ReloadData() {
		}
	}
}
