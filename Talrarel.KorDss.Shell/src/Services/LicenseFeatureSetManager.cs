/*
 * Works out the current feature set from the stored license key and lets callers try a new key.
 * The constructor checks the stored key immediately. TrySaveNewLicenseKey writes the new key,
 * checks it again, puts the old key back if the new one is invalid, and saves the setting in both
 * cases. The change callback runs on every assignment to CurrentFeatureSetType.
 */
using System;
using Talrarel.KorDss.Common.Enums;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Shell.Settings;

namespace Talrarel.KorDss.Shell.Services
{
    public class LicenseFeatureSetManager : ILicenseFeatureSetManager
    {
        private FeatureSetType _currentFeatureSetType;
        private readonly ILicenseKeySettingManager _licenseKeySettingManager;
        private readonly IShellTranslations _translations;

        public LicenseFeatureSetManager(ILicenseKeySettingManager licenseKeySettingManager, IShellTranslations translations)
        {
            _translations = translations;
            _licenseKeySettingManager = licenseKeySettingManager;
            RefreshLicensedFeatureSet();
        }

        public FeatureSetType CurrentFeatureSetType
        {
            get { return _currentFeatureSetType; }
            private set
            {
                _currentFeatureSetType = value;
                // The callback fires on every assignment, even when the value is the same. An
                // invalid key is assigned twice in one refresh, first the decoded set and then
                // Level3, so subscribers can be called twice. During construction no handler is
                // attached yet.
                if(CurrentFeatureSetTypeChangedEventHandler != null)
                {
                    CurrentFeatureSetTypeChangedEventHandler();
                }
            }
        }

        public bool TrySaveNewLicenseKey(string newLicenseKeyText, char separationCharacter, out string message)
        {
            var oldLicenseText = _licenseKeySettingManager.LicenseKey;

            try
            {
                // The key must be stored before the refresh, because RefreshLicensedFeatureSet
                // reads it from the setting manager.
                _licenseKeySettingManager.LicenseKey = newLicenseKeyText;
                if (RefreshLicensedFeatureSet())
                {
                    // The enum name is appended in quotes, for example "<success
                    // text><separator><mode text> 'Level3'".
                    message = _translations.LicenseActivationSuccessful + separationCharacter
                              + String.Format(_translations.TheLicenseModeIsSetTo + " '" + CurrentFeatureSetType + "'");
                    return true;
                }
                _licenseKeySettingManager.LicenseKey = oldLicenseText;
            }
            finally
            {
                // Save runs after success and after the revert, so the stored setting matches the
                // key held in memory.
                _licenseKeySettingManager.Save();
            }

            message = _translations.InvalidLicenseKeyEntered + separationCharacter
                      + _translations.AnInvalidLicenseKeyWasEntered + ". " + _translations.PleaseTryAgain_extra;
            return false;
        }

        public CurrentFeatureSetTypeChangedEvent CurrentFeatureSetTypeChangedEventHandler { get; set; }

        public bool RefreshLicensedFeatureSet()
        {
            PlatformProductType productType;
            FeatureSetType featureSetType;
            var licenseValid = LicenseGenerator.GetFeatureSet(_licenseKeySettingManager.LicenseKey, true, out productType, out featureSetType);

            CurrentFeatureSetType = featureSetType;

            // A key that is valid but belongs to a different product still counts as invalid.
            if (productType != PlatformProductType.KorDss)
            {
                licenseValid = false;
            }

            if (!licenseValid)
            {
                // Every invalid or foreign key falls back to Level3, so a feature set is always
                // assigned.
                CurrentFeatureSetType = FeatureSetType.Level3;
            }

            return licenseValid;
        }
    }
}
