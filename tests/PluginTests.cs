using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WeldeLio.PossiblePlugin;
using Xunit;

namespace WeldeLio.Tests
{
    public class PluginTests
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        static readonly string Aup = Path.Combine(Bin, "plugins", "KalkulatorInwestycyjny.aup");

        // The calculator as WeldeLio opens it: the plug-in type found in the .aup, its menu item clicked.
        static Form OpenCalculator()
        {
            Assembly library = Assembly.LoadFrom(Aup);
            foreach (Type t in library.GetExportedTypes())
                if (t.GetInterface("WeldeLio.PossiblePlugin.IPlugin", true) != null)
                    ((IPlugin)Activator.CreateInstance(t)).RegisterMenu().PerformClick();
            foreach (Form f in Application.OpenForms)
                if (f.Name == "InvestmentCalc") return f;
            throw new InvalidOperationException("InvestmentCalc not opened");
        }

        // Yearly payments, 2 years, 10 % a year: 100 paid at the start of each year grows to (100*1.1+100)*1.1 = 231.
        static decimal Count(string mode, string collection, string stock)
        {
            Form f = OpenCalculator();
            try
            {
                ((ComboBox)f.Controls.Find("cbFrequency", true)[0]).SelectedIndex = 3;
                f.Controls.Find("tbPeriodYears", true)[0].Text = "2";
                f.Controls.Find("tbYearRefund", true)[0].Text = "10";
                f.Controls.Find("mbStartMoney", true)[0].Text = "0";
                f.Controls.Find("mbCollection", true)[0].Text = collection;
                f.Controls.Find("mbStock", true)[0].Text = stock;
                ((RadioButton)f.Controls.Find(mode, true)[0]).Checked = true;
                ((Button)f.Controls.Find("btCount", true)[0]).PerformClick();
                return decimal.Parse(f.Controls.Find(mode == "rbStock" ? "mbStock" : "mbCollection", true)[0].Text);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void CalculatorGivesCapitalOfYearlyPayments()
        {
            Assert.Equal(231m, Count("rbStock", "100", "0"));
        }

        [Fact]
        public void CalculatorGivesPremiumForTargetCapital()
        {
            Assert.Equal(100m, Count("rbCollection", "0", "231"));
        }

        // Answers a message box of PluginInstaller.exe (a separate process on the same X display).
        static void Answer(string title, params string[] keys)
        {
            string win = "";
            for (int i = 0; i < 60 && win == ""; i++)
            {
                win = Xdotool("search --name ^" + title + "$").Trim().Split('\n')[0];
                if (win == "") Thread.Sleep(500);
            }
            Assert.NotEqual("", win);
            Xdotool("windowfocus --sync " + win);
            Thread.Sleep(300);
            Xdotool("key " + string.Join(" ", keys));
        }

        static string Xdotool(string args)
        {
            Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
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
                if (!installer.HasExited) installer.Kill();
                Directory.Delete(program, true);
            }
        }
    }
}
