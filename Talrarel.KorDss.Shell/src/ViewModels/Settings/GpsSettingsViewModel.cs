/*
 * Exposes the GPS page settings: a switch for GPS data, plus a switch and a unit for altitude.
 * Values live only in the SettingsManager from the base class, and these setters write through
 * without raising events.
 */
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Enums.Units;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.Localization;

namespace Talrarel.KorDss.Shell.ViewModels.Settings
{
    /// <summary>
    /// Pass-through to SettingsManager. Altitude has its own DistanceUnits setting, separate from
    /// depth and vertical position.
    /// </summary>
    public class GpsSettingsViewModel : SettingsViewModel
    {
        public GpsSettingsViewModel(ISettingsManager settingsManager, ShellTranslations translations)
            : base(settingsManager, new TranslationViewModel(nameof(ShellTranslations.GPS), translations))
        {
        }

        public bool IsGpsDataEnabled
        {
            get { return SettingsManager.IsGpsDataEnabled; }
            set { SettingsManager.IsGpsDataEnabled = value; }
        }

        /// <summary>
        /// Altitude has its own switch, apart from IsGpsDataEnabled, and this class does not tie
        /// the two together.
        /// </summary>
        public bool IsAltitudeDataEnabled
        {
            get { return SettingsManager.IsAltitudeDataEnabled; }
            set { SettingsManager.IsAltitudeDataEnabled = value; }
        }

        public DistanceUnits AltitudeUnit
        {
            get { return SettingsManager.AltitudeUnit; }
            set { SettingsManager.AltitudeUnit = value; }
        }
    }
}
