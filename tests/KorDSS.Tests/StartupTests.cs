using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using KorDss.TestSupport;
using Talrarel.KorDss.DataAccess.Services;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Files.Paths;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.KorDss.Shell.Startup;
using Talrarel.KorDss.Shell.Utility;
using Talrarel.KorDss.Shell.Views;
using Talrarel.Localization;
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

        /// <summary>
        /// The first start's folders and database, as PreSplashStartupService makes them (its
        /// error paths show message boxes, so it is WPF; Mono keeps no Windows file ACLs for the
        /// access it grants on the copied database).
        /// </summary>
        [Fact]
        public void FirstStart_OnAnEmptyDataFolder_MakesTheFoldersTheDefaultPictureAndTheMigratedDatabase()
        {
            using (new DataFolder())
            {
                var paths = new PathProvider();
                new DirectoryInitializer(paths.DataFilesPath).Initialize();
                new DirectoryInitializer(paths.DataDirectoryPath).Initialize();
                new ImageDirectoryInitializer(paths.ImageDirectoryPath, paths.DefaultPictureName).Initialize();
                File.Copy(paths.BackupDatabaseFilePath, paths.DatabaseFilePath);

                new DbMigrator(paths).MigrateIfNeededToNewerSchema();

                Assert.True(File.Exists(Path.Combine(paths.ImageDirectoryPath, paths.DefaultPictureName)));
                Assert.Contains("Method", Columns(paths.DatabaseFilePath, "CalPointEntity"));
                Assert.False(File.Exists(paths.DatabaseFilePath.Replace(".db", " - Copy.db")));
            }
        }

        /// <summary>
        /// The shell's start-up steps after its registrations: the language of the first start,
        /// then a notice for each sensor that a connected handheld adds.
        /// </summary>
        [Fact]
        public void ShellStartup_SetsTheLanguageOfTheFirstStart_AndShowsANoticeForEachAddedSensor()
        {
            using (var rig = new ShellRig())
            {
                var notices = new GrowlLog();
                rig.Container.RegisterInstance<IGrowlNotificationView>(notices);
                var settings = rig.Container.Resolve<ISettingsManager>();

                new ShellStartupService(rig.Container, rig.Container.Resolve<ILocalizationSettingsObserver>()).Startup();

                Assert.Equal(rig.Container.Resolve<ILocalizationService>().CurrentCulture.NativeName, settings.CurrentLanguage);
                rig.Connect();
                var added = rig.Container.Resolve<IShellTranslations>().SensorAdded.ToUpperInvariant();
                Assert.Equal(new[] { "Bulkhead - 4 Port", "Cond and Temp", "ODO", "ProDSS Handheld" }, notices.Added.Where(n => n.Title == added).Select(n => n.Message).OrderBy(m => m));
            }
        }

        /// <summary>
        /// The five modules of the bootstrapper's catalog, each named by a type that loads: the
        /// type name carries the module file's version.
        /// </summary>
        [Fact]
        public void TheBootstrappersCatalog_NamesTheFiveModulesByTypesThatLoad()
        {
            var catalog = new StartupBootstrapper().BuildModuleCatalog();

            Assert.Equal(new[] { "HomeModule", "GlpModule", "InstrumentConfigModule", "DataViewModule", "InstrumentModule" }, catalog.Modules.Select(m => m.ModuleName));
            Assert.All(catalog.Modules, m => Assert.NotNull(Type.GetType(m.ModuleType, true)));
        }

        /// <summary>
        /// The notices the growl window would show.
        /// </summary>
        private sealed class GrowlLog : IGrowlNotificationView
        {
            public readonly List<Notification> Added = new List<Notification>();

            public double Top { get; set; }

            public double Left { get; set; }

            public void AddNotification(Notification notification)
            {
                Added.Add(notification);
            }

            public void AddNotifications(IEnumerable<Notification> notifications)
            {
                Added.AddRange(notifications);
            }

            public void RemoveNotification(Notification notification)
            {
            }

            public void Close()
            {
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
