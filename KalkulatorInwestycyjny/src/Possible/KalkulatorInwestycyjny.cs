/*
 * Plugin that adds one menu entry to a host application, and clicking the entry opens a new
 * investment calculator window. The constructor builds the menu item and the icon. The host
 * receives that item through RegisterMenu, and Initialize keeps the host reference. Most other
 * members return fixed metadata or do nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Possible
{
	public class KalkulatorInwestycyjny: WeldeLio.PossiblePlugin.IPlugin,IDisposable
	{
		System.Version _ver = new System.Version(1,0,0,0);
		string _filename;
		Possible.UI.Forms.MenuItem _menuitem;
		private WeldeLio.PossiblePlugin.IPluginHost Host;
		private Icon _icon;
		
		public KalkulatorInwestycyjny()
		{
			_menuitem = new Possible.UI.Forms.MenuItem();
			_menuitem.Text = "Kalkulator Inwestycyjny";
			_menuitem.Click += new EventHandler(_menuitem_Click);
			// The icon is built once here and then returned by the Icon property.
			_icon  = Icon.FromHandle(KalkulatorInwestycjny.Resource.calc.GetHicon());
		}

		private void _menuitem_Click(object sender, EventArgs e)
		{

			// Each click creates a separate window. Show returns at once, so several calculators
			// can be open together.
			InvestmentCalc ic = new InvestmentCalc();
			ic.Show();
		}

		#region "IPlugin Members"

		public string Guid
		{
			get
			{
				return "{4152c87e-c3d2-40cd-8292-3bacdd258d02}";
			}
		}

		public string Name
		{
			get
			{
				return "Kalkulator Inwestycyjny";
			}
		}

		public Version Version
		{
			get
			{
				return this._ver;
			}
		}

		public string Description
		{
			get
			{
				return "Wtyczka umożliwiająca obliczanie wysokości składek/kapitału inwestycji.";
			}
		}

		public Icon Icon
		{
			get
			{
				return _icon;
			}
		}

		public string Filename
		{
			get
			{
				return this._filename;
			}
			set
			{
				this._filename = value;
			}
		}

		public void Initialize(WeldeLio.PossiblePlugin.IPluginHost iphost)
		{
			this.Host = iphost;
		}

		public void Deinitialize()
		{
		}

		public WeldeLio.PossiblePlugin.DepencyFile[] Depencies()
		{
			// Returns null rather than an empty array when there are no dependency files.
			return null;
		}

		public bool HasSettings
		{
			get
			{
				return false;
			}
		}

		public void Settings()
		{
		}

		public bool HasMenu
		{
			get
			{
				return true;
			}
		}

		public Possible.UI.Forms.MenuItem RegisterMenu()
		{
			return _menuitem;
		}

		public void Install()
		{
		}

		public void Remove()
		{
		}

		public void Update(Version ver)
		{
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion IDisposable Members
	}
}
