/*
 * Exposes the conductivity page settings for binding: on/off switches for the conductivity family
 * of readings, and a unit choice for five of them. The class keeps no state of its own. Every
 * getter reads from, and every setter writes to, the SettingsManager held by the base class, so
 * two view models built on the same manager show the same values. None of these setters raises a
 * change event itself.
 */
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Enums.Units;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.Localization;

namespace Talrarel.KorDss.Shell.ViewModels.Settings
{
    /// <summary>
    /// Every property passes straight through to SettingsManager. The view refreshes through the
    /// base class's name-based forwarding, so names here must match the manager's.
    /// </summary>
    public class ConductivitySettingsViewModel : SettingsViewModel
    {
        /// <summary>
        /// nameof yields the member name "Conductivity" as plain text, not the translated value, so
        /// renaming that ShellTranslations member changes the string given to TranslationViewModel.
        /// </summary>
        public ConductivitySettingsViewModel(ISettingsManager settingsManager, ShellTranslations translations)
            : base(settingsManager, new TranslationViewModel(nameof(ShellTranslations.Conductivity), translations))
        {
        }

        /// <summary>
        /// The resistance switch is a separate setting from IsConductivityDataEnabled, and this
        /// class never sets one when the other changes.
        /// </summary>
        public bool IsCondResistanceOhmEnabled
        {
            get { return SettingsManager.IsCondResistanceOhmEnabled; }
            set { SettingsManager.IsCondResistanceOhmEnabled = value; }
        }

        public bool IsSigmaEnabled
        {
            get { return SettingsManager.IsSigmaEnabled; }
            set { SettingsManager.IsSigmaEnabled = value; }
        }

        /// <summary>
        /// Sigma and sigma-T are two separate settings, and writing one leaves the other as it was.
        /// </summary>
        public bool IsSigmaTEnabled
        {
            get { return SettingsManager.IsSigmaTEnabled; }
            set { SettingsManager.IsSigmaTEnabled = value; }
        }

        public bool IsConductivityDataEnabled
        {
            get { return SettingsManager.IsConductivityDataEnabled; }
            set { SettingsManager.IsConductivityDataEnabled = value; }
        }

        /// <summary>
        /// Conductivity, specific conductivity and Nlf conductivity each keep their own
        /// ConductivityUnits setting, so changing one leaves the others as they are.
        /// </summary>
        public ConductivityUnits ConductivityUnit
        {
            // The value is written straight through without checking IsConductivityDataEnabled, so
            // a unit can be chosen while that reading is switched off.
            get { return SettingsManager.ConductivityUnit; }
            set { SettingsManager.ConductivityUnit = value; }
        }

        public bool IsSpecificConductivityDataEnabled
        {
            get { return SettingsManager.IsSpecificConductivityDataEnabled; }
            set { SettingsManager.IsSpecificConductivityDataEnabled = value; }
        }

        public ConductivityUnits SpecificConductivityUnit
        {
            get { return SettingsManager.SpecificConductivityUnit; }
            set { SettingsManager.SpecificConductivityUnit = value; }
        }

        public bool IsNlfConductivityDataEnabled
        {
            get { return SettingsManager.IsNlfConductivityDataEnabled; }
            set { SettingsManager.IsNlfConductivityDataEnabled = value; }
        }

        public ConductivityUnits NlfConductivityUnit
        {
            get { return SettingsManager.NlfConductivityUnit; }
            set { SettingsManager.NlfConductivityUnit = value; }
        }

        /// <summary>
        /// TDS and salinity use their own unit enums, separate from ConductivityUnits.
        /// </summary>
        public bool IsTdsDataEnabled
        {
            get { return SettingsManager.IsTdsDataEnabled; }
            set { SettingsManager.IsTdsDataEnabled = value; }
        }

        /// <summary>
        /// Typed as TdsUnits, so a unit list bound here must hold TdsUnits values rather than the
        /// ConductivityUnits used by the properties above.
        /// </summary>
        public TdsUnits TdsUnit
        {
            get { return SettingsManager.TdsUnit; }
            set { SettingsManager.TdsUnit = value; }
        }

        public bool IsSalinityDataEnabled
        {
            get { return SettingsManager.IsSalinityDataEnabled; }
            set { SettingsManager.IsSalinityDataEnabled = value; }
        }

        /// <summary>
        /// SalinityUnit is written without checking IsSalinityDataEnabled, so the unit and the
        /// switch can be changed in either order.
        /// </summary>
        public SalinityUnits SalinityUnit
        {
            get { return SettingsManager.SalinityUnit; }
            set { SettingsManager.SalinityUnit = value; }
        }
    }
}
