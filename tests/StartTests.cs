using System;
using System.IO;
using ElteRio.LinkedPOS;
using Xunit;

// One test at a time: Mono's GDI+ (libgdiplus) is not safe to draw text from two threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class StartTests
    {
        // CAppConfig loads once per process from the program's .config (and the .config.json beside
        // it), so each start runs in its own AppDomain whose configuration file is a copy of the
        // shipped 018_ElteRioLinkedPOS/App.config.
        static string NewProgramConfig()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "018_ElteRioLinkedPOS", "App.config")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            string folder = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string config = Path.Combine(folder, "LinkedPOS.exe.config");
            File.Copy(Path.Combine(dir, "018_ElteRioLinkedPOS", "App.config"), config);
            return config;
        }

        static string Start(string _Config)
        {
            AppDomain domain = AppDomain.CreateDomain("start", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = _Config
            });
            try
            {
                domain.DoCallBack(ReadSettings);
                return (string)domain.GetData("settings");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        static void ReadSettings()
        {
            AppDomain.CurrentDomain.SetData("settings", string.Join("|", CAppConfig.PrimaryDBMSType, CAppConfig.PrimaryDbName,
                CAppConfig.OfficeId, CAppConfig.SalesDeskId, CAppConfig.LangISO, CAppConfig.ProgMode));
        }

        [Fact]
        public void FirstStartMovesShippedSettingsToTheSettingsFileOnce()
        {
            string config = NewProgramConfig();

            Assert.Equal("SQLite||DataDirectory|LinkedPOS.db|1|1|en|BackOffice", Start(config));
            Assert.True(File.Exists(config + ".json"));
            Assert.DoesNotContain("appSettings", File.ReadAllText(config));
        }

        [Fact]
        public void LaterStartsReadTheSettingsFile()
        {
            string config = NewProgramConfig();
            Start(config);
            File.WriteAllText(config + ".json", File.ReadAllText(config + ".json").Replace("|DataDirectory|LinkedPOS.db", "/tmp/other.db"));

            Assert.StartsWith("SQLite|/tmp/other.db|1|1|", Start(config));
        }
    }
}
