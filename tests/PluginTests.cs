/*
 * Runs PluginInstaller.exe as a separate mono process from a temporary program folder and answers
 * its two message boxes by sending keys through xdotool. It then checks that the plug-in file was
 * copied byte for byte into that folder's plugins directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace WeldeLio.Tests
{
    public class PluginTests
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Aup = Path.Combine(Bin, "plugins", "KalkulatorInwestycyjny.aup");

        // Answers a message box of PluginInstaller.exe (a separate process on the same X display).
        static void Answer(string title, params string[] keys)
        {
            string win = "";
            // Polls up to 60 times with 500 ms pauses, about 30 seconds, for a window whose name
            // equals the title exactly (the pattern is anchored by ^ and $); the first window ID
            // listed is used.
            for (int i = 0; i < 60 && win == ""; i++)
            {
                win = Xdotool("search --name ^" + title + "$").Trim().Split('\n')[0];
                if (win == "") Thread.Sleep(500);
            }
            Assert.NotEqual("", win);
            // The --sync option waits until the window has focus, and a short pause follows before
            // the keys are sent.
            Xdotool("windowfocus --sync " + win);
            Thread.Sleep(300);
            Xdotool("key " + string.Join(" ", keys));
        }

        static string Xdotool(string args)
        {
            Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
            // Output is read fully before waiting for exit, so a large output cannot block the
            // process.
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        [Fact]
        public void PluginInstallerCopiesPluginIntoProgramFolder()
        {
            string program = Path.Combine(Path.GetTempPath(), "weldelio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(program);
            File.Copy(Path.Combine(Bin, "PluginInstaller.exe"), Path.Combine(program, "PluginInstaller.exe"));
            ProcessStartInfo psi = new ProcessStartInfo("mono", "\"" + Path.Combine(program, "PluginInstaller.exe") + "\" \"" + Aup + "\"") { UseShellExecute = false };
            // MONO_PATH lets the copied installer load its assemblies from the test output folder.
            psi.EnvironmentVariables["MONO_PATH"] = Bin;
            Process installer = Process.Start(psi);
            try
            {
                Answer("Instalacja", "Return");      // "Czy na pewno chcesz zainstalować wtyczkę?" - yes
                Answer("Restart", "Tab", "Return");  // restart now? - no
                Assert.True(installer.WaitForExit(20000));
                Assert.Equal(File.ReadAllBytes(Aup), File.ReadAllBytes(Path.Combine(program, "plugins", "KalkulatorInwestycyjny.aup")));
            }
            finally
            {
                // The installer is killed if a failed step left it running, and the folder is
                // always removed.
                if (!installer.HasExited) installer.Kill();
                Directory.Delete(program, true);
            }
        }
    }
}
