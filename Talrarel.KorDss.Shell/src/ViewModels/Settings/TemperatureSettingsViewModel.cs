/*
 * Exposes the temperature switch and unit for binding. Both properties go straight to the
 * SettingsManager from the base class, so the manager holds the only copy, and these setters raise
 * no event themselves.
 */
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Enums.Units;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.Localization;

namespace Talrarel.KorDss.Shell.ViewModels.Settings
{
    /// <summary>
    /// Pass-through to SettingsManager. Refresh relies on property names matching those in the
    /// manager.
    /// </summary>
    public class TemperatureSettingsViewModel : SettingsViewModel
    {
        public TemperatureSettingsViewModel(ISettingsManager settingsManager, ShellTranslations translations)
            : base(settingsManager, new TranslationViewModel(nameof(ShellTranslations.Temperature), translations))
        {
        }

        public bool IsTemperatureDataEnabled
        {
            get { return SettingsManager.IsTemperatureDataEnabled; }
            set { SettingsManager.IsTemperatureDataEnabled = value; }
        }

        /// <summary>
        /// Any TemperatureUnits value is passed through without checking IsTemperatureDataEnabled,
        /// so the unit can be set while temperature data is off.
        /// </summary>
        public TemperatureUnits TemperatureUnit
        {
            get { return SettingsManager.TemperatureUnit; }
            set { SettingsManager.TemperatureUnit = value; }
        }
    }
}
