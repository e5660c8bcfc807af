namespace WeldeLio.PossiblePlugin
{
	/// <summary>
	/// Stan wtyczki zapisywany jako liczba w Plugins.PluginStatus (1 = włączona, 0 = nie zainstalowana).
	/// </summary>
	public enum Status
	{
		NotInstalled = 0,
		Installed = 1,
		Disabled = 2
	}
}
