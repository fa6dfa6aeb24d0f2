/*
 * Backs the general settings page: most switches pass straight through to the shared settings
 * manager, and two settings get translated views. The CSV delimiter enum is shown as one of three
 * translated labels, and the OS-culture flag as a pair of opposite options. Choosing a language
 * rechecks whether the system supports the culture built from it; if not, the OS option is forced
 * off and locked.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Input;
using Talrarel.KorDss.Domain.Enums.Units;
using Talrarel.KorDss.Shell.Helpers;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Shell.Services;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.Localization;

using Action = System.Action;

namespace Talrarel.KorDss.Shell.ViewModels.Settings
{
    public class GeneralSettingsViewModel : SettingsViewModel
    {
        public GeneralSettingsViewModel(ISettingsManager settingsManager, ShellTranslations translations, IFolderDialog folderDialog,
            ILanguagesProvider languagesProvider, ILocalizationService localizationService)
            : base(settingsManager, new TranslationViewModel(nameof(ShellTranslations.GeneralSettings), translations))
        {
            _translations = translations;
            _folderDialog = folderDialog;
            _languagesProvider = languagesProvider;
            _localizationService = localizationService;

            // The manager raises CsvDelimiter and UseOsSetCulture, which this page shows under
            // other names, so a reload refreshes those too.
            SettingsManager.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(ISettingsManager.CsvDelimiter))
                {
                    RaisePropertyChangedEvent(() => SelectedCsvDelimiter);
                }
                if (e.PropertyName == nameof(ISettingsManager.UseOsSetCulture))
                {
                    RaisePropertyChangedEvent(() => UseOsRegionalSetting);
                    RaisePropertyChangedEvent(() => UseLanguageRegionalSetting);
                }
            };
            // Runs once at construction so CanChangeRegionalSettings matches the stored language;
            // the field would otherwise start as false.
            AdjustUseOsRegionalSettingOptionBasedOnSelection();
        }

        private readonly IFolderDialog _folderDialog;
        private readonly ILanguagesProvider _languagesProvider;
        private readonly ShellTranslations _translations;
        private readonly ILocalizationService _localizationService;

        private bool _canChangeRegionalSettings;

        public ICommand BrowseExportDirectoryDialog
        {
            // A new command object on each read; it can always execute.
            get { return new Talrarel.Wpf.Utilities.BasicCommands(BrowseExportDirectoryDialogExecute, () => true); }
        }

        private void BrowseExportDirectoryDialogExecute()
        {
            // Only an OK result updates the path; cancel keeps the current directory.
            if (_folderDialog.ShowDialog() == DialogResult.OK)
            {
                ExportDirectory = _folderDialog.SelectedPath;
            }
        }

        public bool EnableAutomaticUpdate
        {
            get { return SettingsManager.EnableAutomaticUpdate; }
            set { SettingsManager.EnableAutomaticUpdate = value; }
        }

        public bool EnableAutomaticHHConnection
        {
            get { return SettingsManager.EnableAutomaticHHConnection; }
            set { SettingsManager.EnableAutomaticHHConnection = value; }
        }

         public bool EnableAutomaticSyncPcTimeToHandheld
        {
            get { return SettingsManager.EnableAutomaticSyncPcTimeToHandheld; }
            set { SettingsManager.EnableAutomaticSyncPcTimeToHandheld = value; }
        }

        public bool EnableSyncGLP
        {
            get { return SettingsManager.EnableSyncGLP; }
            set { SettingsManager.EnableSyncGLP = value; }
        }

        public bool EnableSyncMeasurementData
        {
            get { return SettingsManager.EnableSyncMeasurementData; }
            set { SettingsManager.EnableSyncMeasurementData = value; }
        }

        public bool EnableMeasurementDataDeletion
        {
            get { return SettingsManager.EnableMeasurementDataDeletion; }
            set { SettingsManager.EnableMeasurementDataDeletion = value; }
        }

        public string SelectedCsvDelimiter
        {
            // Maps the enum to its translated label; any value other than Comma or Period, Tab
            // included, shows as the tab label.
            get
            {
                if (SettingsManager.CsvDelimiter == CsvDelimiter.Comma)
                {
                    return _translations.UseCommaAsDelimiter;
                }
                if (SettingsManager.CsvDelimiter == CsvDelimiter.Period)
                {
                    return _translations.UsePeriodAsDelimiter;
                }
                return _translations.UseTabAsDelimiter;
            }
            set
            {
                // Matching is by translated text, so the value must be exactly one of the labels
                // from CsvDelimiters; any other string leaves the setting unchanged.
                if (_translations.UseCommaAsDelimiter == value)
                {
                    SettingsManager.CsvDelimiter = CsvDelimiter.Comma;
                    return;
                }
                if (_translations.UsePeriodAsDelimiter == value)
                {
                    SettingsManager.CsvDelimiter = CsvDelimiter.Period;
                    return;
                }
                if (_translations.UseTabAsDelimiter == value)
                {
                    SettingsManager.CsvDelimiter = CsvDelimiter.Tab;
                }
            }
        }

        public List<string> CsvDelimiters
        {
            get
            {
                // Built on each read from the current translations, with the same texts the setter
                // compares against.
                return new List<string>
                           {
                               _translations.UseCommaAsDelimiter,
                               _translations.UsePeriodAsDelimiter,
                               _translations.UseTabAsDelimiter
                           };
            }
        }

        public string ExportDirectory
        {
            get { return SettingsManager.ExportDirectory; }
            set { SettingsManager.ExportDirectory = value; }
        }

        public string CurrentLanguage
        {
            get { return SettingsManager.CurrentLanguage; }
            set
            {
                // Saved first so the check below reads the new language through CurrentLanguage.
                SettingsManager.CurrentLanguage = value;
                AdjustUseOsRegionalSettingOptionBasedOnSelection();
            }
        }

        public bool UseOsRegionalSetting
        {
            get { return SettingsManager.UseOsSetCulture; }
            set
            {
                SettingsManager.UseOsSetCulture = value;
                RaisePropertyChangedEvent(() => UseOsRegionalSetting);
            }
        }

        public bool UseLanguageRegionalSetting
        {
            // Derived from the same flag, so the two options always read as opposites.
            get { return !UseOsRegionalSetting; }
            set
            {
                // Setting this true writes false through UseOsRegionalSetting, so choosing the
                // language option clears the OS option and both properties raise a change.
                UseOsRegionalSetting = !value;
                RaisePropertyChangedEvent(() => UseLanguageRegionalSetting);
            }
        }

        public bool CanChangeRegionalSettings
        {
            get { return _canChangeRegionalSettings; }
            private set
            {
                _canChangeRegionalSettings = value;
                RaisePropertyChangedEvent(() => CanChangeRegionalSettings);
            }
        }

        public List<string> Languages
        {
            get
            {
                // Copies the provider's languages into a new list on each read.
                return _languagesProvider.Languages.ToList();
            }
        }

        /// <summary>
        /// Builds a culture name from the supported culture whose native name equals the current
        /// language, combined with the default culture. If the language is null, no culture
        /// matches, or the service throws, the name stays empty and goes to the support check as it
        /// is.
        /// </summary>
        private void AdjustUseOsRegionalSettingOptionBasedOnSelection()
        {
            var newCultureName = string.Empty;
            try
            {
                if (CurrentLanguage != null)
                {
                    newCultureName = _localizationService.GenerateNewCultureNameFromLanguageAndRegionalCultures(
                        _localizationService.SupportedCultures
                            .First(lang => lang.NativeName == CurrentLanguage),
                            _localizationService.DefaultCulture);
                }
            }
            catch {}

            // An unsupported name forces the page onto the language's regional setting and locks
            // the choice; a supported one only unlocks it and leaves the stored choice alone.
            if (!_localizationService.IsCultureNameSupportedBySystem(newCultureName))
            {
                // Chained assignment: CanChangeRegionalSettings is set to false first, then the
                // same false goes to UseOsRegionalSetting, and each setter raises its own change.
                UseOsRegionalSetting = CanChangeRegionalSettings = false;
                // Writes false to the OS flag again through the inverse property and raises
                // UseLanguageRegionalSetting, so both options refresh.
                UseLanguageRegionalSetting = true;
            }
            else
            {
                CanChangeRegionalSettings = true;
            }
        }
    }
}
