using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using WeldeLio.Data;

namespace WeldeLio
{
	/// <summary>
	/// Host do wtyczki
	/// </summary>
	public class PlugHost : PossiblePlugin.IPluginHost
	{
		private IList<PossiblePlugin.IPlugin> plugins;
        private IList<PossiblePlugin.IPlugin> notusedplugins;
        private AppDomain PluginDomain;
	    private ResolveEventHandler assemblyResolver;
		/// <summary>
		/// Lista wtyczek
		/// </summary>
		public IList<PossiblePlugin.IPlugin> Plugins {
			get { return this.plugins; }
		}
        /// <summary>
        /// Lista nie użytych wtyczek
        /// </summary>
        public IList<PossiblePlugin.IPlugin> NotUsedPlugins
        {
            get { return this.notusedplugins; }
        }

		public PlugHost() 
		{
			this.plugins = new List<PossiblePlugin.IPlugin>();
			this.notusedplugins = new List<PossiblePlugin.IPlugin>();
		}
		/// <summary>
		/// Inicjalizacja host-a
		/// </summary>
		/// <param name="dir">Katalog wtyczek</param>
		/// <param name="extension">rozszerzenie wtyczek</param>
		public void Initialize(string dir, string extension)
		{
			if (Directory.Exists(dir) == true)
			{
				// The extension is given without a dot; an empty folder or no matching files
				// leaves the plugin list unchanged and attaches no resolver.
				string[] __plugins = Directory.GetFiles(dir,"*."+extension);
				if (__plugins != null && __plugins.Length>0)
				{
					// The resolver is kept in a field so the same delegate instance can be removed
					// and re-added inside the handler.
					assemblyResolver = this.CurrentDomain_AssemblyResolve;
					AppDomain.CurrentDomain.AssemblyResolve += assemblyResolver;
					
					foreach (string __pluginFilePath in __plugins)
					{
						Assembly loadedAssembly = Assembly.LoadFrom(__pluginFilePath);
						if (loadedAssembly != null)
						{
							Type[] __types = null;
							__types = loadedAssembly.GetExportedTypes();
							
							foreach (Type t in __types)
							{
								
								// sprawdzamy, czy klasa jest publiczna i nieabstrakcyjna (nie będzie interfejsu, śmieci itp.)
								if (t.IsPublic == true && t.IsAbstract == false )
								{
									// sprawdzamy, czy udostępnia interfejs
									Type typeInterface = t.GetInterface("WeldeLio.PossiblePlugin.IPlugin", true);
									if (typeInterface != null)
									{

                                        // The type is looked up again by its full name in the
                                        // loaded assembly and created with its public
                                        // parameterless constructor, which must exist or creation
                                        // throws.
                                        PossiblePlugin.IPlugin plugin = (PossiblePlugin.IPlugin)Activator.CreateInstance(loadedAssembly.GetType(t.ToString()));
                                        plugin.Filename = __pluginFilePath;
                                        this.Register(ref plugin); // umieszczamy wtyczkę w liście dostępnych wtyczek
										plugin = null;
								                   
									}
								}
							}
						}
					}
				}
			}
		}
        /// <summary>
        /// Znajduje pliki potrzebne do wczytania zespołu
        /// </summary>
	    private System.Reflection.Assembly CurrentDomain_AssemblyResolve(Object sender, ResolveEventArgs args) {
	        // Only the simple name before the first space is kept, so version, culture and key
	        // token of the request are ignored and any loaded assembly with that name satisfies
	        // it.
	        String[] __name = args.Name.Split(' ');
            Assembly returnAssembly = null;
            // Przeszukujemy assembly aktualnej domeny
	        foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
	        {
	            // The trailing space stops a prefix match, so a request for "Foo" does not match
	            // an assembly named "Foo.Bar".
	            if (assembly.FullName.StartsWith(__name[0] + " "))
	            {
	                returnAssembly = assembly;
	                break;
	            }
	        }
            // nie znaleziono w aktualnej domenie 
	        if (returnAssembly == null)
	        {
                // The handler is detached while loading by short name so that a failed load does
                // not re-enter this resolver and recurse; it is reattached afterwards even when
                // the Load call throws.
                AppDomain.CurrentDomain.AssemblyResolve -= this.assemblyResolver;
                try
                {
                    returnAssembly = AppDomain.CurrentDomain.Load(__name[0]);
                }
                finally
                {
                    AppDomain.CurrentDomain.AssemblyResolve += this.assemblyResolver;
                }
	        }
	        return returnAssembly;
	    }

		/// <summary>
		/// Deinicjalizacja
		/// </summary>
		public void Deinitialize()
		{
			// Every plugin is deinitialized before the list is cleared; an exception from one
			// leaves the rest untouched and the list uncleared.
			foreach(PossiblePlugin.IPlugin plugin in plugins)
			{
				plugin.Deinitialize();
			}
			plugins.Clear();
		}
        /// <summary>
        /// rejestruje plugin
        /// </summary>
        /// <param name="plug">plugin</param>
        public void NotUsedRegister(ref PossiblePlugin.IPlugin plug)
        {
            if (this.notusedplugins == null)
            {
                this.notusedplugins = new List<PossiblePlugin.IPlugin>();
            }
            this.notusedplugins.Add(plug);
        }
		/// <summary>
		/// rejestruje plugin
		/// </summary>
		/// <param name="plug">plugin</param>
		public void Register(ref PossiblePlugin.IPlugin plug)
		{
			if (this.plugins == null)
			{
				this.plugins = new List<PossiblePlugin.IPlugin>();
			}
			// The plugin is added before Initialize runs, so it is already listed if Initialize
			// calls back into the host or throws.
			this.plugins.Add (plug);

			plug.Initialize(this);

			// A plugin registered before anyone subscribes to AddPluginMenu never gets its menu
			// added.
			if (this.AddPluginMenu != null && plug.HasMenu == true)
				this.AddPluginMenu(plug);
		}

        /// <summary>
        /// Wyszukuje ustawienie
        /// </summary>
        /// <param name="key">Klucz</param>
	    public string GetSetting(string key)
	    {
            Data.Settings setting = Data.Settings.FindByKey(key);
            if (setting != null)
	        {
	            return setting.Value;
	        }
            // A missing key yields an empty string, so callers cannot tell a missing setting from
            // one saved empty.
            return "";
	    }
        /// <summary>
        /// Zapisuje ustawienie
        /// </summary>
        /// <param name="key">Klucz</param>
        /// <param name="value">Wartość</param>
	    public void SetSetting(string key, string value)
	    {
            // An existing record for the key is updated rather than duplicated.
            Data.Settings setting = Data.Settings.FindByKey(key);
            if (setting == null)
	        {
	            setting = new Data.Settings();
	        }
            setting.Key = key;
            setting.Value = value;
            setting.Save();
	    }
        /// <summary>
        /// Wykonuje instrukcję SQL
        /// </summary>
        /// <param name="query">Instrukcja SQL</param>
	    public bool ExecuteSQL(string query)
	    {
            // Returns true only when the statement reports more than zero affected rows, so a
            // successful statement touching nothing gives false.
            if (Data.Data.ExecuteSQL(query) > 0)
	        {
	            return true;
        }
            return false;
	    }
        /// <summary>
        /// rozpakowuje plik
        /// </summary>
        /// <param name="filename">nazwa pliku</param>
	    public bool ExtractZip(string filename)
	    {
	        throw new Exception("The method or operation is not implemented.");
	    }

	    public void RegisterType(Type type)
	    {
            Data.Data.AddType(type);
	    }

        /// <summary>
        /// Deklaracja delegaty
        /// </summary>
        /// <param name="plugin">wtyczka</param>
        public delegate void AddPluginMenuDelegate(PossiblePlugin.IPlugin plugin);
        /// <summary>
        /// Zdarzenie zapisu danych
        /// </summary>
        public event PossiblePlugin.DataSaveDelegate DataSave;
        /// <summary>
        /// Zdarzenie wczytania danych
        /// </summary>
        public event PossiblePlugin.DataLoadDelegate DataLoad;
        /// <summary>
        /// Zdarzenie dodawania menu wtyczki
        /// </summary>
        public event AddPluginMenuDelegate AddPluginMenu;
	}
}
