/*
 * Exposes the two ORP switches for binding. Both read from and write to the SettingsManager held
 * by the base class, which holds the only copy of the values.
 */
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.Localization;

namespace Talrarel.KorDss.Shell.ViewModels.Settings
{
    /// <summary>
    /// Pass-through toggles. The mV and raw mV ORP readings are enabled independently.
    /// </summary>
    public class OrpSettingsViewModel : SettingsViewModel
    {
        /// <summary>
        /// nameof passes the member name "ORP" as plain text, so renaming that ShellTranslations
        /// member changes the string passed.
        /// </summary>
        public OrpSettingsViewModel(ISettingsManager settingsManager, ShellTranslations translations)
            : base(settingsManager, new TranslationViewModel(nameof(ShellTranslations.ORP), translations))
        {
        }

        public bool IsORPmVEnabled
        {
            get { return SettingsManager.IsORPmVEnabled; }
            set { SettingsManager.IsORPmVEnabled = value; }
        }

        public bool IsORPmVRawEnabled
        {
            get { return SettingsManager.IsORPmVRawEnabled; }
            set { SettingsManager.IsORPmVRawEnabled = value; }
        }
    }
}
