/*
 * Backs a setup wizard covering language choice, license key entry and premium and auto-update
 * toggles, writing choices straight into the settings manager. Turning premium mode on shows the
 * basic-mode instruction and blocks CanGoNext until SetLicenseCmd saves a valid key. Turning it
 * off also clears automatic update. Property changes on the settings manager are filtered by name
 * and re-raised as SelectedLanguage or LanguageOptions. ResetSettings restores the instruction
 * visibility, utility mode, key text and auto-update flag.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Shell.Services;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.KorDss.Shell.Utility;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Shell.ViewModels
{
    public class WizardViewModel : NotifyPropertyChangedBase, IWizardViewModel
    {
        public ICommand SetLicenseCmd
        {
            // A new command object is built on every read; it can always execute.
            get { return new BasicCommands(SetLicenseCmdExecute, () => true); }
        }

        private string _newLicenseKeyText = string.Empty;
        private bool _canGoNext = true;
        private bool _enablePremiumMode;
        private bool _enableUtility;
        private bool _isAutoUpdateEnabled;
        private Visibility _basicModeInstctVis;

        private readonly ISettingsManager _settingsPropertiesManager;
        private readonly ILicenseFeatureSetManager _licenseFeatureSetManager;
        private readonly IShellTranslations _translationService;
        private readonly IMessageBoxWrapper _messageBoxWrapper;
        private readonly ILanguagesProvider _languagesProvider;

        public WizardViewModel(ISettingsManager settingsPropertiesManager, 
            ILicenseFeatureSetManager licenseFeatureSetManager,
            IShellTranslations translationService,
            IMessageBoxWrapper messageBoxWrapper,
            ILanguagesProvider languagesProvider)
        {
            _settingsPropertiesManager = settingsPropertiesManager;
            // Both handlers listen to the settings manager and pass on only events whose property
            // name they match.
            _settingsPropertiesManager.PropertyChanged += HandleLanguageOptionsUpdatedMessage;
            _settingsPropertiesManager.PropertyChanged += HandleCurrentLanguageUpdatedMessage;

            _licenseFeatureSetManager = licenseFeatureSetManager;
            _translationService = translationService;
            _messageBoxWrapper = messageBoxWrapper;
            _languagesProvider = languagesProvider;
        }

        private void SetLicenseCmdExecute()
        {
            string errorMessage;

            // The save result drives CanGoNext: false keeps the wizard on this page and shows the
            // message, true lets it move on.
            CanGoNext = _licenseFeatureSetManager.TrySaveNewLicenseKey(NewLicenseKeyText, ';', out errorMessage);

            if (CanGoNext == false) {
                // Joins two translated strings with ". " for the text and uses a third as the
                // caption.
                _messageBoxWrapper.Show($"{_translationService.AnInvalidLicenseKeyWasEntered}. {_translationService.PleaseTryAgain_extra}", _translationService.InvalidLicenseKeyEntered);
            }
        }

        private void HandleCurrentLanguageUpdatedMessage(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(ISettingsManager.CurrentLanguage)) return;

            RaisePropertyChangedEvent(() => SelectedLanguage);
        }

        private void HandleLanguageOptionsUpdatedMessage(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(ILanguagesProvider.Languages)) return;

            RaisePropertyChangedEvent(() => LanguageOptions);
        }

        public void ResetSettings()
        {
            BasicModeInstctVis = Visibility.Collapsed;
            // Setting this to true also clears the stored license key, and the auto-update line
            // below writes false into the settings.
            EnableUtility = true;
            NewLicenseKeyText = string.Empty;
            IsAutoUpdateEnabled = false;
        }

        public bool CanGoNext
        {
            get { return _canGoNext; }
            set
            {
                _canGoNext = value;
                RaisePropertyChangedEvent(() => CanGoNext);
            }
        }

        public List<string> LanguageOptions
        {
            // Copies the provider's languages into a new list on every read.
            get { return _languagesProvider.Languages.ToList(); }
        }

        public string SelectedLanguage
        {
            get
            {
                return _settingsPropertiesManager.CurrentLanguage;
            }
            set
            {
                // Written through to the settings manager. If that manager then raises its own
                // CurrentLanguage change, the handler above raises SelectedLanguage a second time.
                _settingsPropertiesManager.CurrentLanguage = value;
                RaisePropertyChangedEvent(() => SelectedLanguage);
            }
        }

        public bool EnablePremiumMode
        {
            get { return _enablePremiumMode; }
            set
            {
                _enablePremiumMode = value;
                // Premium on: the instruction shows and Next stays blocked until a valid key is
                // saved. Premium off: Next is allowed and auto-update is forced off, which also
                // writes false into the settings.
                BasicModeInstctVis = value ? Visibility.Visible : Visibility.Collapsed;
                CanGoNext = !value;
                if (value == false) {
                    IsAutoUpdateEnabled = false;
                }
               
                RaisePropertyChangedEvent(() => EnablePremiumMode);
            }
        }

        public bool IsAutoUpdateEnabled
        {
            get { return _isAutoUpdateEnabled; }
            set
            {
                _isAutoUpdateEnabled = value;
                // Every set persists at once, including the ones made by ResetSettings and by
                // turning premium mode off.
                _settingsPropertiesManager.EnableAutomaticUpdate = value;
                RaisePropertyChangedEvent(() => IsAutoUpdateEnabled);
            }
        }

        public bool EnableUtility
        {
            get { return _enableUtility; }
            set
            {
                _enableUtility = value;
                if (value) 
                {
                    // Turning utility mode on wipes the stored license key; turning it off leaves
                    // the key untouched.
                    _settingsPropertiesManager.LicenseKey = string.Empty;
                }

                RaisePropertyChangedEvent(() => EnableUtility);
            }
        }

        public Visibility BasicModeInstctVis
        {
            get { return _basicModeInstctVis; }
            set
            {
                _basicModeInstctVis = value;
                RaisePropertyChangedEvent(() => BasicModeInstctVis);
            }
        }

        public string NewLicenseKeyText
        {
            get { return _newLicenseKeyText; }
            set
            {
                _newLicenseKeyText = value;
                RaisePropertyChangedEvent(() => NewLicenseKeyText);
            }
        }
    }
}
