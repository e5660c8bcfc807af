/*
 * Registers the .aup extension under HKEY_CLASSES_ROOT on first run, pointing its Open command and
 * icon at PluginInstaller.exe in the application folder, then opens the plugin install window when
 * started with an argument. A failed registration is caught so the program goes on, and any other
 * exception ends it without a message.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Momenty uruchomienia aplikacji.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Argumenty - ścieżka do pliku wtyczki, przekazana przez Windowsa.
        /// </summary>
        public static string[] Arguments;

        /// <summary>
        /// Główny punkt wejścia dla programu.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Arguments = args;

                try
                {
                RegistryKey classesRoot = Registry.ClassesRoot;
                // Rejestracja rozszerzenia
                RegistryKey key = classesRoot.OpenSubKey(".aup");
                // Registration runs only while .aup is absent, so an existing key, even one
                // pointing elsewhere, is left as it is.
                if (key == null)
                {
                    key = classesRoot.CreateSubKey(".aup");
                    key.SetValue("", @"AgentUbezpieczeniowy.Plugin");
                    RegistryKey rk = classesRoot.CreateSubKey("AgentUbezpieczeniowy.Plugin");
                    rk.SetValue("", @"Wtyczka programu AgentUbezpieczeniowy");
                    RegistryKey shellKey = rk.CreateSubKey("shell");
                    RegistryKey openKey = shellKey.CreateSubKey("Open");
                    openKey.SetValue("", @"&Instaluj wtyczkę");
                    key = openKey.CreateSubKey("command");
                    // Windows replaces %1 with the opened file's path, which reaches Main as
                    // args[0]; the quotes keep paths with spaces whole.
                    key.SetValue("", string.Format("\"{0}\\PluginInstaller.exe\" \"%1\"", Application.StartupPath));

                    key = rk.CreateSubKey("DefaultIcon");
                    // ",0" selects the first icon stored in the executable.
                    key.SetValue("", string.Format("\"{0}\\PluginInstaller.exe,0\"", Application.StartupPath));
                }
                }
                catch (System.Exception)
                {
                    // Brak uprawnień do rejestracji rozszerzenia - instalacja wtyczki jest kontynuowana
                }

                // An argument starting with "-i" only registers the extension and exits without a
                // window, while no argument at all shows an error.
                if (args != null && args.Length > 0)
                {
                    // Instalacja wtyczki
                    if (!args[0].StartsWith("-i"))
                    {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        Application.Run(new PluginInstall());
                    }
                }
                else
                {
                    MessageBox.Show("Aplikacja została uruchomiona nieprawidłowo!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (System.Exception ex)
            {

            }
        }
    }
}
