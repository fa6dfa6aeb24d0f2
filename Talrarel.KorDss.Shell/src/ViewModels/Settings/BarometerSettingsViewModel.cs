/*
 * Exposes the barometer switch and unit of the shared settings manager to the settings page under
 * the Barometer header. Both properties read and write the manager directly; the base class
 * forwards the manager's own change events, and setting the unit also raises BarometerUnit here by
 * name.
 */
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Enums.Units;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.Localization;

namespace Talrarel.KorDss.Shell.ViewModels.Settings
{
    public class BarometerSettingsViewModel : SettingsViewModel
    {
        public BarometerSettingsViewModel(ISettingsManager settingsManager, ShellTranslations translations)
            : base(settingsManager, new TranslationViewModel(nameof(ShellTranslations.Barometer), translations))
        {
        }

        public bool IsBarometerDataEnabled
        {
            get { return SettingsManager.IsBarometerDataEnabled; }
            set { SettingsManager.IsBarometerDataEnabled = value; }
        }

        public BarometerUnits BarometerUnit
        {
            get { return SettingsManager.BarometerUnit; }
            set 
            {
                SettingsManager.BarometerUnit = value;
                RaisePropertyChangedEvent(() => BarometerUnit);
            }
        }
    }
}
