using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Microsoft.Practices.Prism.Modularity;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Files.Paths;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.KorDss.Shell.Startup;
using Talrarel.KorDss.Shell.Utility;
using Talrarel.Logging.Interfaces;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Shell.Tests
{
    /// <summary>
    /// The start's steps that open no window, run as the bootstrapper runs them on an empty data
    /// folder.
    /// </summary>
    [Collection("data folder")]
    public class StartupTests
    {
        [Fact]
        public void TranslationServiceInitializer_BuildsTheLocalizationFromTheShippedLanguageFiles()
        {
            using (new DataFolder())
            {
                new DirectoryInitializer(CommonConst.UserLanguageDirectoryPath).Initialize();

                var localization = new TranslationServiceInitializer().GetLocalization();

                Assert.Equal("en-US", localization.SupportedCultures.Single().Name);
                Assert.True(File.Exists(Path.Combine(CommonConst.UserLanguageDirectoryPath, "en-US.xml")));
            }
        }

        [Fact]
        public void PreSplashInit_OnAnEmptyDataFolder_MakesTheFoldersAndTheDatabase()
        {
            using (var data = new DataFolder())
            using (var bootstrapper = new StartupBootstrapper())
            {
                var container = bootstrapper.RegisterShell();
                var exportDirectory = container.Resolve<IExportDirectorySettingProvider>();
                var settingsDirectory = container.Resolve<ILocalAppDataTalrarelDirectoryProvider>();
                exportDirectory.ExportDirectory = Path.Combine(data.Path, "Exports");

                var preSplash = new PreSplashStartupService(exportDirectory, settingsDirectory);
                try
                {
                    preSplash.Init();
                }
                catch (Exception e) when (e.GetBaseException() is PlatformNotSupportedException)
                {
                    // Mono keeps no Windows file ACLs, so granting Everyone access to the copied
                    // database throws (after a message box). The copy stays, and the next start goes
                    // on from it to the migration.
                    preSplash.Init();
                }

                var paths = new PathProvider();
                Assert.True(Directory.Exists(settingsDirectory.AppDataTalrarelDirectory));
                Assert.True(Directory.Exists(paths.DataFilesPath));
                Assert.True(Directory.Exists(CommonConst.FirmwareDirectoryPath));
                Assert.True(Directory.Exists(exportDirectory.ExportDirectory));
                Assert.True(File.Exists(Path.Combine(paths.ImageDirectoryPath, paths.DefaultPictureName)));
                Assert.Contains("Method", Columns(paths.DatabaseFilePath, "CalPointEntity"));
                Assert.False(File.Exists(paths.DatabaseFilePath.Replace(".db", " - Copy.db")));
            }
        }

        /// <summary>
        /// Registered interfaces that the shell's registrations alone do not make: IBackgroundWorker
        /// only carries interception settings (its factory makes the workers); the exporter's
        /// IPcSettings is registered by the InstrumentConfig module; the growl notification window
        /// (and the service holding it) fills its XAML-named parts in its constructor, which needs
        /// WPF's XAML loader.
        /// </summary>
        private static readonly string[] NotMadeHere =
        {
            "IBackgroundWorker", "IConfigToInstrumentExporter", "IGrowlNotificationView", "IGrowlNotificationService"
        };

        [Fact]
        public void RegisterDependencies_ResolvesEveryRegisteredServiceInterface()
        {
            using (new DataFolder())
            using (var bootstrapper = new StartupBootstrapper())
            {
                var container = bootstrapper.RegisterShell();
                var failures = new List<string>();

                foreach (var registration in container.Registrations.Where(r => r.RegisteredType.IsInterface && !NotMadeHere.Contains(r.RegisteredType.Name)))
                {
                    try
                    {
                        Assert.NotNull(container.Resolve(registration.RegisteredType, registration.Name));
                    }
                    catch (Exception e)
                    {
                        failures.Add(registration.RegisteredType.Name + ": " + e.GetBaseException().Message);
                    }
                }

                Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
            }
        }

        [Fact]
        public void AServiceResolvedThroughItsInterface_LogsItsCallsThroughTheShippedLogSettings()
        {
            using (new DataFolder())
            using (var bootstrapper = new StartupBootstrapper())
            {
                var container = bootstrapper.RegisterShell();
                var logFile = new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TALRAREL", "KorDSS", "Logs", "KorDSS.log"));
                long logged = logFile.Exists ? logFile.Length : 0;

                var paths = container.Resolve<IPathProvider>();
                string databaseFilePath = paths.DatabaseFilePath;
                container.Resolve<ILogWriter>().FlushBufferedLogNow();

                string log;
                using (var reader = new StreamReader(new FileStream(logFile.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    reader.BaseStream.Seek(logged, SeekOrigin.Begin);
                    log = reader.ReadToEnd();
                }
                Assert.IsNotType<PathProvider>(paths);
                Assert.Contains("BufferLogger,DEBUG,Invoking Get property of 'System.String _DatabaseFilePath()' with parameter(s): {<none>}", log);
                Assert.Contains("BufferLogger,DEBUG,Get property of 'System.String _DatabaseFilePath()' returned '" + databaseFilePath + "'", log);
            }
        }

        [Fact]
        public void TheModulesOfTheBootstrappersCatalog_AreLoadedAndTheirRootsInitialized()
        {
            using (new DataFolder())
            using (var bootstrapper = new StartupBootstrapper())
            {
                var catalog = bootstrapper.BuildModuleCatalog();
                var container = bootstrapper.RegisterShell(catalog);
                bootstrapper.AddShellWindowRegions();

                container.Resolve<IModuleManager>().Run();

                Assert.Equal(new[] { "HomeModule", "GlpModule", "InstrumentConfigModule", "DataViewModule", "InstrumentModule" }, catalog.Modules.Select(m => m.ModuleName));
                Assert.All(catalog.Modules, m => Assert.Equal(ModuleState.Initialized, m.State));
            }
        }

        private static List<string> Columns(string databasePath, string table)
        {
            var columns = new List<string>();
            using (var connection = new SQLiteConnection("Data Source=" + databasePath))
            using (var command = new SQLiteCommand("PRAGMA table_info(" + table + ")", connection))
            {
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        columns.Add(reader.GetString(1));
                    }
                }
            }
            return columns;
        }
    }
}
