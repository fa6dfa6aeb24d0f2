/*
 * Exposes only on/off switches for the ISE readings, with no unit choice on this page. Every
 * getter and setter goes straight to the SettingsManager held by the base class, so the manager
 * holds the only copy of each value, and no event is raised here.
 */
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.Localization;

namespace Talrarel.KorDss.Shell.ViewModels.Settings
{
    /// <summary>
    /// Pass-through toggles for each ISE reading. The mg/L and mV variants of the same ion are
    /// enabled independently.
    /// </summary>
    public class IseSettingsViewModel : SettingsViewModel
    {
        /// <summary>
        /// nameof passes the plain member name "ISE" to TranslationViewModel, not translated text,
        /// so renaming that ShellTranslations member changes it.
        /// </summary>
        public IseSettingsViewModel(ISettingsManager settingsManager, ShellTranslations translations)
            : base(settingsManager, new TranslationViewModel(nameof(ShellTranslations.ISE), translations))
        {
        }

        public bool IsISENH4mgLEnabled
        {
            get { return SettingsManager.IsISENH4mgLEnabled; }
            set { SettingsManager.IsISENH4mgLEnabled = value; }
        }

        public bool IsISENH4mVEnabled
        {
            get { return SettingsManager.IsISENH4mVEnabled; }
            set { SettingsManager.IsISENH4mVEnabled = value; }
        }

        /// <summary>
        /// Unlike the other readings on this page, this one has an mg/L switch with no mV partner.
        /// </summary>
        public bool IsISENH3mgLEnabled
        {
            get { return SettingsManager.IsISENH3mgLEnabled; }
            set { SettingsManager.IsISENH3mgLEnabled = value; }
        }

        public bool IsISENO3mgLEnabled
        {
            get { return SettingsManager.IsISENO3mgLEnabled; }
            set { SettingsManager.IsISENO3mgLEnabled = value; }
        }

        public bool IsISENO3mVEnabled
        {
            get { return SettingsManager.IsISENO3mVEnabled; }
            set { SettingsManager.IsISENO3mVEnabled = value; }
        }

        public bool IsISECLmgLEnabled
        {
            get { return SettingsManager.IsISECLmgLEnabled; }
            set { SettingsManager.IsISECLmgLEnabled = value; }
        }

        public bool IsISECLmVEnabled
        {
            get { return SettingsManager.IsISECLmVEnabled; }
            set { SettingsManager.IsISECLmVEnabled = value; }
        }
    }
}
