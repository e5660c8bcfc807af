using System;

namespace WeldeLio.PossiblePlugin
{
	/// <summary>
	/// Usługi programu dostępne dla wtyczki.
	/// </summary>
	public interface IPluginHost
	{
		string GetSetting(string key);
		void SetSetting(string key, string value);
		bool ExecuteSQL(string query);
		bool ExtractZip(string filename);
		void RegisterType(Type type);
		event DataSaveDelegate DataSave;
		event DataLoadDelegate DataLoad;
	}

	/// <summary>Zdarzenie zapisu danych</summary>
	public delegate void DataSaveDelegate();

	/// <summary>Zdarzenie wczytania danych</summary>
	public delegate void DataLoadDelegate();
}
