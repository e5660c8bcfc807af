using System;
using System.Drawing;

namespace WeldeLio.PossiblePlugin
{
	/// <summary>
	/// Wtyczka programu: plik *.aup z katalogu plugins\ zawierający publiczną klasę z tym interfejsem.
	/// </summary>
	public interface IPlugin
	{
		/// <summary>Identyfikator wtyczki (klucz w tabeli Plugins)</summary>
		string Guid { get; }
		string Name { get; }
		Version Version { get; }
		string Description { get; }
		Icon Icon { get; }
		/// <summary>Ścieżka pliku wtyczki, ustawiana przez host</summary>
		string Filename { get; set; }
		void Initialize(IPluginHost host);
		void Deinitialize();
		/// <summary>Pliki potrzebne wtyczce; null gdy żadnych</summary>
		DepencyFile[] Depencies();
		bool HasSettings { get; }
		void Settings();
		bool HasMenu { get; }
		/// <summary>Pozycja menu dodawana do przycisku 'Kalkulatory'</summary>
		Possible.UI.Forms.MenuItem RegisterMenu();
		/// <summary>Czynności przy aktywacji wtyczki</summary>
		void Install();
	}
}
