/*
 * Exposes five independent switches for ODO readings and no unit choices. Every property reads
 * from and writes to the SettingsManager held by the base class, so this class keeps no state and
 * raises no events itself.
 */
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.Localization;

namespace Talrarel.KorDss.Shell.ViewModels.Settings
{
    /// <summary>
    /// Pass-through toggles for each ODO reading. Each one is enabled independently in
    /// SettingsManager, and the view refreshes through name-based forwarding.
    /// </summary>
    public class OdoSettingsViewModel : SettingsViewModel
    {
        /// <summary>
        /// The TranslationViewModel receives the member name string "OpticalDissolvedOxygen" from
        /// nameof, not the translated text.
        /// </summary>
        public OdoSettingsViewModel(ISettingsManager settingsManager, ShellTranslations translations)
            : base(settingsManager, new TranslationViewModel(nameof(ShellTranslations.OpticalDissolvedOxygen), translations))
        {
        }

        public bool IsODOSatEnabled
        {
            get { return SettingsManager.IsODOSatEnabled; }
            set { SettingsManager.IsODOSatEnabled = value; }
        }

        public bool IsODOmgLEnabled
        {
            get { return SettingsManager.IsODOmgLEnabled; }
            set { SettingsManager.IsODOmgLEnabled = value; }
        }

        /// <summary>
        /// IsODOLocalEnabled and IsODOLocalBEnabled are separate settings, and setting one leaves
        /// the other unchanged.
        /// </summary>
        public bool IsODOLocalEnabled
        {
            get { return SettingsManager.IsODOLocalEnabled; }
            set { SettingsManager.IsODOLocalEnabled = value; }
        }

        public bool IsODOLocalBEnabled
        {
            get { return SettingsManager.IsODOLocalBEnabled; }
            set { SettingsManager.IsODOLocalBEnabled = value; }
        }

        public bool IsODOPpmEnabled
        {
            get { return SettingsManager.IsODOPpmEnabled; }
            set { SettingsManager.IsODOPpmEnabled = value; }
        }
    }
}
