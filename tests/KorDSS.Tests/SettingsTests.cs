/*
 * Tests the settings window resolved from the shell container. Edits made across its tabs are
 * saved and read back by a fresh SettingsManager over the same persister. Cancel puts the saved
 * values back and closes the top overlay. A saved language switches the localization culture and
 * retranslates a tab header, and the export folder browse takes a path only when the dialog is
 * confirmed. Each test calls MakeSettingsFolder before resolving the window, since that makes the
 * folder the file is written to and the overlay region Cancel acts on, and Tab picks each tab by
 * its type.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.Prism.Regions;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Enums.Units;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.KorDss.Shell.Files.Paths;
using Talrarel.KorDss.Shell.Helpers;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.KorDss.Shell.Startup;
using Talrarel.KorDss.Shell.Utility;
using Talrarel.KorDss.Shell.ViewModels.Settings;
using Talrarel.Localization;
using Unity;
using Xunit;

namespace Talrarel.KorDss.Shell.Tests
{
    /// <summary>
    /// The settings window and its tabs as the shell's container builds them, kept in
    /// settings.config in the test data folder's local user data.
    /// </summary>
    [Collection("data folder")]
    public class SettingsTests
    {
        /// <summary>
        /// The tabs' setters only change bound values; SaveCommand writes them, and a new
        /// SettingsManager reads the file again, so the asserts check what was kept rather than
        /// what the window still holds.
        /// </summary>
        [Fact]
        public void EditedTabs_AreSavedAndComeBackInAFreshSettingsManager()
        {
            using (var rig = new ShellRig())
            {
                // The returned path is checked after saving to exist and to lie inside the rig's
                // data folder.
                var settingsFile = MakeSettingsFolder(rig);
                var window = rig.Container.Resolve<ISettingsWindowViewModel>();
                var general = Tab<GeneralSettingsViewModel>(window);
                // The delimiter is chosen by its translated display text and must load back as
                // CsvDelimiter.Tab, so the text-to-value mapping is tested too.
                general.SelectedCsvDelimiter = rig.Container.Resolve<ShellTranslations>().UseTabAsDelimiter;
                general.EnableAutomaticUpdate = true;
                Tab<BarometerSettingsViewModel>(window).BarometerUnit = BarometerUnits.InchOfMercury;
                Tab<ConductivitySettingsViewModel>(window).TdsUnit = TdsUnits.KilogramsPerLitre;
                Tab<ConductivitySettingsViewModel>(window).SalinityUnit = SalinityUnits.PartsPerThousand;
                Tab<DepthSettingsViewModel>(window).AbsolutePressureUnit = AbsolutePressureUnits.Kilopacal;
                Tab<GpsSettingsViewModel>(window).AltitudeUnit = DistanceUnits.Feet;
                Tab<TemperatureSettingsViewModel>(window).TemperatureUnit = TemperatureUnits.Kelvin;
                Tab<TurbiditySettingsViewModel>(window).IsTSSDataEnabled = false;
                Tab<IseSettingsViewModel>(window).IsISENO3mgLEnabled = true;
                Tab<OdoSettingsViewModel>(window).IsODOPpmEnabled = true;
                Tab<OrpSettingsViewModel>(window).IsORPmVRawEnabled = false;
                Tab<PhSettingsViewModel>(window).IspHmVDataEnabled = false;

                window.SaveCommand.Execute(null);

                Assert.True(File.Exists(settingsFile) && settingsFile.StartsWith(rig.Data.Path));
                // A separate manager over the same persister, so nothing cached in the container's
                // manager can answer for the file.
                var loaded = new SettingsManager(rig.Container.Resolve<ISettingsPersister>());
                Assert.Equal(CsvDelimiter.Tab, loaded.CsvDelimiter);
                Assert.True(loaded.EnableAutomaticUpdate);
                Assert.Equal(BarometerUnits.InchOfMercury, loaded.BarometerUnit);
                Assert.Equal(TdsUnits.KilogramsPerLitre, loaded.TdsUnit);
                Assert.Equal(SalinityUnits.PartsPerThousand, loaded.SalinityUnit);
                Assert.Equal(AbsolutePressureUnits.Kilopacal, loaded.AbsolutePressureUnit);
                Assert.Equal(DistanceUnits.Feet, loaded.AltitudeUnit);
                Assert.Equal(TemperatureUnits.Kelvin, loaded.TemperatureUnit);
                Assert.False(loaded.IsTSSDataEnabled);
                Assert.True(loaded.IsISENO3mgLEnabled && loaded.IsODOPpmEnabled);
                Assert.False(loaded.IsORPmVRawEnabled || loaded.IspHmVDataEnabled);

                // The modules' parameter switches follow the saved tabs: TDS keeps its own switch
                // while TSS is off.
                var codes = rig.Container.Resolve<IParamCodeSettings>();
                Assert.True(codes.IsEnabled(ParamCode.TDS_kgL));
                Assert.False(codes.IsEnabled(ParamCode.TSS_mgL));
                // Barometer in inches of mercury is on, matching the unit picked on the barometer
                // tab.
                Assert.True(codes.IsEnabled(ParamCode.Barometer_inHg));
            }
        }

        /// <summary>
        /// One value is saved (the tab delimiter) and three more are edited without saving. Cancel
        /// must return all of them: the barometer was never set here, so millimetres of mercury is
        /// the value the saved file gives.
        /// </summary>
        [Fact]
        public void Cancel_PutsTheSavedValuesBackInTheBoundProperties()
        {
            using (var rig = new ShellRig())
            {
                MakeSettingsFolder(rig);
                var translations = rig.Container.Resolve<ShellTranslations>();
                var window = rig.Container.Resolve<ISettingsWindowViewModel>();
                var general = Tab<GeneralSettingsViewModel>(window);
                var barometer = Tab<BarometerSettingsViewModel>(window);
                // The regional options must be editable here, so the regional edit below is made
                // on an enabled option.
                Assert.True(general.CanChangeRegionalSettings);
                general.SelectedCsvDelimiter = translations.UseTabAsDelimiter;
                // Saved directly, before the edits that Cancel has to undo.
                window.Save();

                general.SelectedCsvDelimiter = translations.UsePeriodAsDelimiter;
                general.UseOsRegionalSetting = true;
                barometer.BarometerUnit = BarometerUnits.Kilopascal;
                // The handlers are attached only after the edits, so raised records only what
                // Cancel raises.
                var raised = new List<string>();
                general.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
                barometer.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);
                var overlays = rig.Container.Resolve<IRegionManager>().Regions["NavigatorRegion2"];
                // Two overlays are stacked, with the settings on top of the backstage.
                overlays.Add("backstage");
                overlays.Add("settings");
                window.Cancel.Execute(null);

                Assert.Equal(translations.UseTabAsDelimiter, general.SelectedCsvDelimiter);
                Assert.True(general.UseLanguageRegionalSetting);
                Assert.Equal(BarometerUnits.MillimeterOfMercury, barometer.BarometerUnit);
                // The first set is the superset: each of the four names must have been raised at
                // least once by Cancel, and other names may be raised as well.
                Assert.Subset(new HashSet<string>(raised),
                    new HashSet<string> { "SelectedCsvDelimiter", "UseOsRegionalSetting", "UseLanguageRegionalSetting", "BarometerUnit" });
                // The settings, the overlay on top, close; the one beneath shows again.
                Assert.Equal(new object[] { "backstage" }, overlays.Views);
                Assert.Equal(new object[] { "backstage" }, overlays.ActiveViews);
            }
        }

        [Fact]
        public void SavedLanguage_SetsTheCultureAndRetranslatesTheTabs()
        {
            // Restored in the finally block, so the culture the language switch sets does not
            // carry over into later tests on this thread.
            var culture = Thread.CurrentThread.CurrentCulture;
            var uiCulture = Thread.CurrentThread.CurrentUICulture;
            using (var rig = new ShellRig())
            {
                MakeSettingsFolder(rig);
                try
                {
                    // A second language beside the shipped one, read as the start reads them.
                    File.WriteAllText(Path.Combine(CommonConst.UserLanguageDirectoryPath, "de-DE.xml"),
                        "<Dictionary><Translation Key=\"GeneralSettings\" Value=\"Allgemeine Einstellungen\" /></Dictionary>");
                    // Built after the German file is written, so the localization reads it among
                    // its languages.
                    var localization = new TranslationServiceInitializer().GetLocalization();
                    // Registered under both interfaces before the window is resolved, so the tabs
                    // and the observer use this instance.
                    rig.Container.RegisterInstance<ILocalizationService>(localization).RegisterInstance<ICurrentCultureProvider>(localization);
                    // The observer watches the language setting, so saving the setting is what
                    // changes the culture.
                    rig.Container.Resolve<ILocalizationSettingsObserver>().Observe(rig.Container.Resolve<ICurrentLanguageSettingProvider>());
                    var window = rig.Container.Resolve<ISettingsWindowViewModel>();
                    var general = Tab<GeneralSettingsViewModel>(window);
                    var raised = new List<string>();
                    general.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

                    // The language is chosen by the culture's native name, the form the general
                    // tab shows.
                    general.CurrentLanguage = CultureInfo.GetCultureInfo("de-DE").NativeName;
                    window.SaveCommand.Execute(null);

                    Assert.Equal("de-DE", localization.CurrentCulture.Name);
                    Assert.Contains("Header", raised);
                    // The header now comes from the GeneralSettings key of the German file.
                    Assert.Equal("Allgemeine Einstellungen", general.Header);
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                    Thread.CurrentThread.CurrentUICulture = uiCulture;
                }
            }
        }

        /// <summary>
        /// The same dialog is answered Cancel first, then OK; no Save is run, so the chosen folder
        /// must reach the export directory provider through the browse command alone.
        /// </summary>
        [Fact]
        public void BrowseExportFolder_TakesTheChosenFolderOnlyWhenConfirmed()
        {
            using (var rig = new ShellRig())
            {
                MakeSettingsFolder(rig);
                var dialog = new ChosenFolder { Result = DialogResult.Cancel, SelectedPath = "/chosen" };
                // Registered before the window is resolved, so the general tab is built with this
                // dialog.
                rig.Container.RegisterInstance<IFolderDialog>(dialog);
                var general = Tab<GeneralSettingsViewModel>(rig.Container.Resolve<ISettingsWindowViewModel>());
                var before = general.ExportDirectory;

                general.BrowseExportDirectoryDialog.Execute(null);
                Assert.Equal(before, general.ExportDirectory);

                dialog.Result = DialogResult.OK;
                general.BrowseExportDirectoryDialog.Execute(null);
                Assert.Equal("/chosen", rig.Container.Resolve<IExportDirectorySettingProvider>().ExportDirectory);
            }
        }

        /// <summary>
        /// Makes the settings folder in the user's local data folder, as the start does before the
        /// splash, and the overlay region that the settings close, as the shell window holds it;
        /// gives the settings file's path.
        /// </summary>
        internal static string MakeSettingsFolder(ShellRig rig)
        {
            new DirectoryInitializer(rig.Container.Resolve<ILocalAppDataTalrarelDirectoryProvider>().AppDataTalrarelDirectory).Initialize();
            // The Cancel test looks this region up by name and stacks its overlays in it.
            rig.Container.Resolve<IRegionManager>().Regions.Add(new Region { Name = "NavigatorRegion2" });
            return rig.Container.Resolve<ISettingsFilePathProvider>().SettingsFilePath;
        }

        private static T Tab<T>(ISettingsWindowViewModel window)
        {
            // Fails the test when the window holds no tab of the type or more than one.
            return window.Tabs.OfType<T>().Single();
        }

        /// <summary>
        /// The folder picker, answered as the test says.
        /// </summary>
        private sealed class ChosenFolder : IFolderDialog
        {
            public DialogResult Result { get; set; }

            public string SelectedPath { get; set; }

            /// <summary>
            /// Shows nothing; the test sets Result between calls to choose the answer.
            /// </summary>
            public DialogResult ShowDialog()
            {
                return Result;
            }
        }
    }
}
