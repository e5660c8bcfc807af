/*
 * Shows one plugin as a row with its icon, name, description and buttons, and turns those buttons
 * into changes to the stored plugin record. The constructor sets which controls are enabled from
 * the status it is given and from whether a record exists for the plugin's Guid. DataBind fills in
 * the texts and icon and is a separate call. Activate, deactivate and remove update the record or
 * queue a script, and the changes are announced as taking effect only after a restart, which
 * RestartQuestion can start.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeldeLio.PossiblePlugin;
using WeldeLio.Data;
using Possible.UI.Forms;

namespace WeldeLio
{
    public partial class PluginItem : PossibleUserControl
    {
        private IPlugin Plugin;
        /// <summary>
        /// The status passed to the constructor; btActivate_Click reads it, and no click updates
        /// it.
        /// </summary>
        private int    Status;

        public PluginItem(IPlugin iplug, int pluginStatus)
        {
            InitializeComponent();
            Plugin = iplug;
            Status = pluginStatus;

            // Installed greys only Activate; any other status greys the details, Settings and
            // Deactivate, leaving Activate and Remove usable.
            if (pluginStatus == (int)PossiblePlugin.Status.Installed)
            {
                btActivate.Enabled = false;
            }
            else
            {
                lbName.Enabled = false;
                lbDescription.Enabled = false;
                pbIcon.Enabled = false;
                btSettings.Enabled = false;
                btDeactivate.Enabled = false;
            }

            Data.Plugins plugin = Data.Plugins.Find(Plugin.Guid);
            // With no stored record for the Guid, every control is disabled, Remove included.
            if (plugin == null)
            {
                SetToDelete();
            }
        }

        public void SetToDelete()
        {
            lbName.Enabled = false;
            lbDescription.Enabled = false;
            pbIcon.Enabled = false;
            btSettings.Enabled = false;
            btDeactivate.Enabled = false;
            btActivate.Enabled = false;
            btRemove.Enabled = false;
        }

        public void DataBind()
        {
            if (Plugin.Icon != null)
            {
                pbIcon.Image = Plugin.Icon.ToBitmap();
            }
            lbName.Text = Plugin.Name;
            lbDescription.Text = Plugin.Description;

            // Settings is hidden rather than disabled, so a row without settings shows no button
            // there.
            if (!Plugin.HasSettings)
            {
                btSettings.Visible = false;
            }
        }

        private void btSettings_Click(object sender, EventArgs e)
        {
            Plugin.Settings();
        }

        private void btRemove_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Czy na pewno usunąć wtyczkę?!", "Potwierdzenie",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The stored record is removed only if it exists. The file is not deleted here: a
                // "d" script naming it (Filename is its full path) is always queued.
                Data.Plugins plugin = Data.Plugins.Find(Plugin.Guid);
                if (plugin != null)
                {
                    plugin.Delete();
                }
                Program.Scripts.AddScript(String.Format("d {0}", Plugin.Filename));

                SetToDelete();
                RestartQuestion();
            }            
        }

        private void btActivate_Click(object sender, EventArgs e)
        {
            // NotInstalled goes through the PluginInstall dialog, which must answer Yes for the
            // restart messages to show; other statuses switch the existing record straight back to
            // Installed. When the record was missing at construction, SetToDelete disabled this
            // button.
            if (Status == (int)PossiblePlugin.Status.NotInstalled)
            {
                PluginInstall frm = new PluginInstall(Plugin);
                if (frm.ShowDialog() == DialogResult.Yes)
                {
                    ChangesApplyInfoDialog();
                }
            }
            else
            {
                Data.Plugins plugin = Data.Plugins.Find(Plugin.Guid);
                plugin.PluginStatus = (int)PossiblePlugin.Status.Installed;
                plugin.Save();

                ChangesApplyInfoDialog();                
            }

        }

        private void btDeactivate_Click(object sender, EventArgs e)
        {
            Data.Plugins plugin = Data.Plugins.Find(Plugin.Guid);
            if (plugin != null)
            {
                plugin.PluginStatus = (int)PossiblePlugin.Status.Disabled;
                plugin.Save();
                // Deactivation only shows this message and does not offer the restart.
                MessageBox.Show(String.Format("Wtyczka '{0}' została wyłączona. Zmiany zostaną zastosowane po ponownym uruchomieniu aplikacji!", Plugin.Name));
            }
        }

        private void ChangesApplyInfoDialog()
        {
            MessageBox.Show("Zmiany będą widoczne po ponownym uruchomieniu aplikacji", "",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);

            RestartQuestion();
        }

        private void RestartQuestion()
        {
            if (MessageBox.Show("Czy mam ponownie uruchomić program?",
                "Restart", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Restart.exe is started before the main window closes and waits for this process to end.
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = System.IO.Path.Combine(Application.StartupPath, "Restart.exe");
                // The current process Id, as a decimal string, is the only argument Restart.exe
                // receives.
                process.StartInfo.Arguments = System.Diagnostics.Process.GetCurrentProcess().Id.ToString();
                process.Start();
                Program.mainApp.Close();
            }
        }
    }
}
