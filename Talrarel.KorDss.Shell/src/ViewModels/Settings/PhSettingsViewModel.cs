/*
 * Exposes the two pH switches for binding. Neither property keeps a local copy: reads and writes
 * go straight to the SettingsManager held by the base class, and no event is raised here.
 */
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.Localization;

namespace Talrarel.KorDss.Shell.ViewModels.Settings
{
    /// <summary>
    /// Pass-through toggles. The pH value and pH mV readings are enabled independently.
    /// </summary>
    public class PhSettingsViewModel : SettingsViewModel
    {
        /// <summary>
        /// nameof gives the plain string "pH", with the same casing as the ShellTranslations member
        /// name.
        /// </summary>
        public PhSettingsViewModel(ISettingsManager settingsManager, ShellTranslations translations)
            : base(settingsManager, new TranslationViewModel(nameof(ShellTranslations.pH), translations))
        {
        }

        public bool IspHDataEnabled
        {
            get { return SettingsManager.IspHDataEnabled; }
            set { SettingsManager.IspHDataEnabled = value; }
        }

        public bool IspHmVDataEnabled
        {
            get { return SettingsManager.IspHmVDataEnabled; }
            set { SettingsManager.IspHmVDataEnabled = value; }
        }
    }
}
