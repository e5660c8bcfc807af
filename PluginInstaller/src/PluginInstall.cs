/*
 * Installs a plugin assembly named by the first command-line argument, all from inside the form's
 * constructor. The assembly is loaded, and each public, non-abstract, non-nested type implementing
 * IPlugin is instantiated. Its Name and Description are shown in a confirmation box, and on
 * approval the assembly file is copied into a plugins folder under the startup path. If any copy
 * happened, the user is offered a restart: running WeldeLio processes are closed and Restart.exe
 * is launched. An AssemblyResolve handler is attached while loading so that dependencies are
 * matched by simple name against assemblies already in the AppDomain.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using WeldeLio.PossiblePlugin;

namespace WeldeLio
{
    /// <summary>
    /// Formatka instalatora wtyczek
    /// </summary>
    public class PluginInstall : System.Windows.Forms.Form
    {
        /// <summary>
        /// Powiadamia czy wtyczka została zainstalowana czy też nie.
        /// </summary>
        private bool Installed;

        /// <summary>
        /// Metoda ładująca bibliotekę
        /// </summary>
        private ResolveEventHandler assemblyResolver;

        /// <summary>
        /// Domyślny konstruktor.
        /// </summary>
        public PluginInstall()
        {
            // Failures from setup, loading, instantiation or copying all end in the one catch
            // below, which shows the exception message and closes the form.
            try
            {
                InitializeComponent();
                // Runs synchronously before the form is ever shown, so every prompt appears first;
                // Installed can only become true inside this call.
                InstallPlugin();
                // Jeżeli wtyczka została zainstalowan to należy zrestartować program AU
                if (Installed)
                {
                    if (System.Windows.Forms.MessageBox.Show("Aby wtyczki zaczęły działać należy zrestartować program polisy-online.example!\nCzy zrobić to teraz?",
                        "Restart", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // Zamykamy wszystkie instancje "WeldeLio"
                        Process[] apps = Process.GetProcessesByName("WeldeLio");
                        if (apps != null && apps.Length > 0)
                        {
                            foreach (Process p in apps)
                            {
                                p.CloseMainWindow();
                                // CloseMainWindow only asks the window to close, and WaitForExit
                                // has no timeout, so this loop blocks until each matching process
                                // has actually ended.
                                p.WaitForExit();
                            }
                        }

                        // Uruchomienie programu restartu
                        Process.Start(Path.Combine(Application.StartupPath, "Restart.exe"));
                        
                    }
                }
                this.Close();
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Nie udało się zainstalować wtyczki!\n" + ex.Message, "Instalacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// Instalacja pluginy
        /// </summary>
        private void InstallPlugin()
        {
            // With no argument nothing is loaded, Installed stays false and the constructor just
            // closes the form.
            if (Program.Arguments != null && Program.Arguments.Length > 0)
            {
                // Rejestracja metody pomagającej załadować potrzebny .dll
                assemblyResolver = new ResolveEventHandler(CurrentDomain_AssemblyResolve);
                // Attached before LoadFile so that assemblies the plugin depends on can be
                // resolved during GetExportedTypes and CreateInstance.
                AppDomain.CurrentDomain.AssemblyResolve += assemblyResolver;

                // Only the first argument is used; any further arguments are ignored.
                string path = Program.Arguments[0];

                // Wczytanie biblioteki z wtyczką
                Assembly library = Assembly.LoadFile(path);
                if (library != null)
                {
                    Type[] types = null;

                    // Tylko typy publiczne są wykorzystywane w kodzie
                    types = library.GetExportedTypes();
                    
                    // Pętla dla wszystkich wyeksportowanych typów 
                    foreach (Type type in types)
                    {
                        // IsPublic is false for nested types, so public nested types that
                        // GetExportedTypes returns are skipped here.
                        if (type.IsPublic && !type.IsAbstract)
                        {
                            // The lookup is by interface full name with ignoreCase true, so
                            // matching depends on the name rather than on type identity.
                            Type interfaceType = type.GetInterface("WeldeLio.PossiblePlugin.IPlugin", true);
                            if (interfaceType != null)
                            {
                                // Tworzenie instancji obiektu - wtyczki
                                IPlugin plugin = (IPlugin)Activator.CreateInstance(library.GetType(type.ToString()));
                                if (plugin != null)
                                {
                                    // Informacje o wtyczce
                                    StringBuilder text = new StringBuilder();
                                    text.Append("Czy na pewno chcesz zainstalować wtyczkę?\n");
                                    text.Append(string.Format("Nazwa: {0} \n", plugin.Name));
                                    text.Append(string.Format("Opis: {0}", plugin.Description));
                                    // One prompt per plugin type, so an assembly with two plugin
                                    // types asks twice and copies the same file twice; overwrite
                                    // true lets the second copy succeed.
                                    if (System.Windows.Forms.MessageBox.Show(text.ToString(), "Instalacja",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // Tworzenie folderu z wtyczkami
                                        if (!Directory.Exists(Application.StartupPath + "\\plugins"))
                                        {
                                            Directory.CreateDirectory(Application.StartupPath + "\\plugins");
                                        }
                                        // Kopiowanie wtyczki do folderu plugins
                                        File.Copy(path, Application.StartupPath + "\\plugins\\" + GetFilename(path), true);
                                        // Wtyczka została zainstalowana
                                        Installed = true;
                                    }
                                }
                            }
                            interfaceType = null;
                        }
                    }
                    types = null;
                }
                else
                {
                    MessageBox.Show("Plik nie jest wtyczką programu polisy-online.example");
                }
                library = null;
            }
        }

        /// <summary>
        /// Metoda ładująca potrzebną bibliotekę
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string info = args.Name;
            string[] libInfo = info.Split(' ');
            Assembly library = null;
            Assembly[] asms = AppDomain.CurrentDomain.GetAssemblies();
            foreach (Assembly asm in asms)
            {
                // Adding a space gives the prefix "Lib, ", which matches any loaded assembly with
                // that simple name whatever its version, but does not match e.g. "LibX, ...".
                if (asm.FullName.StartsWith(libInfo[0] + " "))
                {
                    library = asm;
                    break;
                }
            }
            if (library == null)
            {
                // Detached during Load so that a failed resolution cannot re-enter this method;
                // finally re-attaches it even when Load throws.
                AppDomain.CurrentDomain.AssemblyResolve -= assemblyResolver;
                try
                {
                    // Removing the comma turns "Lib," into "Lib", which is loaded by simple name
                    // through normal probing.
                    library = AppDomain.CurrentDomain.Load(libInfo[0].Replace(",", ""));
                }
                finally
                {
                    AppDomain.CurrentDomain.AssemblyResolve += assemblyResolver;
                }
            }
            return library;
        }
        
        /// <summary>
        /// Metoda wyciąga nazwę pliku z podanej ścieżki.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string GetFilename(string path)
        {
            // Both separator kinds are searched, e.g. "a/b\c.dll" yields "c.dll"; a string without
            // separators is returned unchanged.
            int start = path.LastIndexOfAny(new char[] { '\\', '/' });
            if (start != -1)
            {
                return path.Substring(start + 1);
            }
            return path;
        }
        
        /// <summary>
        /// Inicjalizacja formatki
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PluginInstall));
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(313, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "Trwa instalowanie wtyczek";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PluginInstall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(313, 30);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PluginInstall";
            this.Text = "Instalator wtyczek";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Zasoby
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Helper
        /// </summary>
        private Label label1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on the Dispose(true) path, before the Form
            // base releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
