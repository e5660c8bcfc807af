using System;
using System.Collections.Generic;
using System.IO;
using WeldeLio.PossiblePlugin;
using Xunit;

namespace WeldeLio.Tests
{
    public class PluginHostTests
    {
        [Fact]
        public void InitializeRegistersCalculatorAndAddsItsMenu()
        {
            PlugHost host = new PlugHost();
            List<IPlugin> menus = new List<IPlugin>();
            host.AddPluginMenu += menus.Add;
            host.Initialize(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins"), "aup");
            IPlugin calc = Assert.Single(host.Plugins);
            Assert.Equal("Kalkulator Inwestycyjny", calc.Name);
            Assert.EndsWith("kalkulatorinwestycyjny.aup", calc.Filename);
            Assert.Same(calc, Assert.Single(menus));
            Assert.Equal("Kalkulator Inwestycyjny", calc.RegisterMenu().Text);
        }

        [Fact]
        public void ScripterWritesQueuedOperationsOnDispose()
        {
            string dir = Path.Combine(Path.GetTempPath(), "weldelio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Scripter scripts = new Scripter("scripts", dir);
            scripts.AddScript(@"d C:\AU\plugins\a.aup");
            scripts.AddScript(@"d C:\AU\plugins\b.aup");
            Assert.False(File.Exists(Path.Combine(dir, "scripts")));
            scripts.Dispose();
            Assert.Equal("d C:\\AU\\plugins\\a.aup\r\nd C:\\AU\\plugins\\b.aup\r\n", File.ReadAllText(Path.Combine(dir, "scripts")));
            Directory.Delete(dir, true);
        }
    }
}
