using System;
using System.Windows.Forms;
using Possible.UI.Forms;
using WeldeLio.PossiblePlugin;

namespace WeldeLio
{
    /// <summary>
    /// Menedżer wtyczek: wtyczki wczytane z katalogu plugins\ jako wiersze PluginItem.
    /// </summary>
    public partial class Plugins : PossibleUserControl
    {
        public Plugins()
        {
            InitializeComponent();

            foreach (IPlugin plugin in Program.PluginHost.Plugins)
            {
                AddPlugin(plugin);
            }
            foreach (IPlugin plugin in Program.PluginHost.NotUsedPlugins)
            {
                AddPlugin(plugin);
            }
        }

        private void AddPlugin(IPlugin plugin)
        {
            Data.Plugins stored = Data.Plugins.Find(plugin.Guid);
            if (stored == null)
            {
                // Nowa wtyczka w katalogu plugins\: okno instalacji zapisuje jej stan
                // (1 po instalacji, 0 po anulowaniu).
                PluginInstall frm = new PluginInstall(plugin);
                frm.ShowDialog();
                stored = Data.Plugins.Find(plugin.Guid);
            }

            PluginItem item = new PluginItem(plugin, stored != null ? stored.PluginStatus : (int)PossiblePlugin.Status.NotInstalled);
            item.DataBind();
            item.Dock = DockStyle.Top;
            pnPlugins.Controls.Add(item);
            item.BringToFront();
        }
    }
}
