/*
 * Exposes the turbidity and total suspended solids options, each an on/off flag or a unit choice,
 * to the settings pages.
 */
using Talrarel.KorDss.Shell.Settings;
using Talrarel.Localization;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Enums.Units;

namespace Talrarel.KorDss.Shell.ViewModels.Settings
{  
    /// <summary>
    /// Every property passes straight through to SettingsManager, so this view model holds no state
    /// of its own: reads show the stored setting and writes change it at once.
    /// </summary>
    public class TurbiditySettingsViewModel : SettingsViewModel
    {
        /// <summary>
        /// The base receives a translation view model built from the Turbidity key and the shared
        /// translations.
        /// </summary>
        public TurbiditySettingsViewModel(ISettingsManager settingsManager, ShellTranslations translations)
            : base(settingsManager, new TranslationViewModel(nameof(ShellTranslations.Turbidity), translations))
        {
        }

        public bool IsTurbidityDataEnabled
        {
            get { return SettingsManager.IsTurbidityDataEnabled; }
            // No setter here raises a change event of its own.
            set { SettingsManager.IsTurbidityDataEnabled = value; }
        }

        /// <summary>
        /// The unit stays editable while turbidity data is disabled, because nothing here ties the
        /// two settings together.
        /// </summary>
        public TurbidityUnits TurbidityUnit
        {
            get { return SettingsManager.TurbidityUnit; }
            set { SettingsManager.TurbidityUnit = value; }
        }

        public bool IsRawTurbidityDataEnabled
        {
            get { return SettingsManager.IsRawTurbidityDataEnabled; }
            set { SettingsManager.IsRawTurbidityDataEnabled = value; }
        }

        /// <summary>
        /// The TSS flag and unit are independent of the three turbidity settings above.
        /// </summary>
        public bool IsTSSDataEnabled
        {
            get { return SettingsManager.IsTSSDataEnabled; }
            set { SettingsManager.IsTSSDataEnabled = value; }
        }

        public TotalSuspendedSolidsUnits TSSUnit
        {
            get {return SettingsManager.TSSUnit; }
            set {SettingsManager.TSSUnit = value; }
        }
    }
}
