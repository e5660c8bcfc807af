using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace WeldeLio
{
    /// <summary>
    /// Ponowne uruchomienie programu: czeka na zakończenie WeldeLio.exe, wykonuje operacje z kolejki
    /// "scripts" w katalogu programu (zapisane przez Scripter, "d plik" - usunięcie pliku), czyści
    /// kolejkę i uruchamia WeldeLio.exe.
    /// </summary>
    static class Program
    {
        /// <param name="args">numer procesu WeldeLio.exe, na którego zakończenie trzeba czekać</param>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                // Pod Mono WaitForExit nie czeka na proces, którego ten program nie uruchomił.
                try
                {
                    Process weldelio = Process.GetProcessById(Convert.ToInt32(args[0]));
                    while (!weldelio.HasExited)
                        Thread.Sleep(500);
                }
                catch (ArgumentException) { } // proces już się zakończył
            }
            else
            {
                // Bez numeru (PluginInstaller.exe): czekamy, aż nie będzie procesu "WeldeLio"; pod Mono
                // nazwa procesu, który właśnie się zakończył, rzuca wyjątek: pytamy ponownie.
                while (true)
                {
                    try { if (Process.GetProcessesByName("WeldeLio").Length == 0) break; }
                    catch (InvalidOperationException) { }
                    Thread.Sleep(500);
                }
            }

            string scripts = Path.Combine(Application.StartupPath, "scripts");
            if (File.Exists(scripts))
            {
                foreach (string line in File.ReadAllLines(scripts))
                {
                    if (line.StartsWith("d "))
                        File.Delete(line.Substring(2));
                }
                File.Delete(scripts);
            }

            Process.Start(Path.Combine(Application.StartupPath, "WeldeLio.exe"));
        }
    }
}
