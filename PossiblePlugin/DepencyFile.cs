namespace WeldeLio.PossiblePlugin
{
	/// <summary>
	/// Plik, którego wtyczka potrzebuje do działania (zwracany przez IPlugin.Depencies).
	/// </summary>
	public class DepencyFile
	{
	}
}
