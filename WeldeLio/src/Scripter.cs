using System;
using System.Collections.Generic;
using System.IO;

namespace WeldeLio
{
    /// <summary>
    /// Kolejka operacji na plikach do wykonania przy ponownym uruchomieniu programu
    /// (np. "d plik" - usunięcie pliku wtyczki, której nie można usunąć w trakcie pracy).
    /// Dispose dopisuje kolejkę do pliku skryptów w katalogu programu.
    /// </summary>
    public class Scripter : IDisposable
    {
        private string filename;
        private List<string> scripts = new List<string>();

        public Scripter(string name, string dir)
        {
            filename = Path.Combine(dir, name);
        }

        /// <summary>
        /// Dodaje operację do kolejki
        /// </summary>
        public void AddScript(string script)
        {
            scripts.Add(script);
        }

        public void Dispose()
        {
            if (scripts.Count > 0)
            {
                File.AppendAllText(filename, String.Join("\r\n", scripts.ToArray()) + "\r\n");
                scripts.Clear();
            }
        }
    }
}
