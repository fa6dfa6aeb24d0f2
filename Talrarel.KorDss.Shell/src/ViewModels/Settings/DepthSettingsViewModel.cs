/*
 * Exposes the depth page settings for binding: switches for absolute pressure, depth and vertical
 * position data, each paired with a unit. Reads and writes go straight to the SettingsManager from
 * the base class, with no copy kept here and no change event raised by these setters.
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
    public class DepthSettingsViewModel : SettingsViewModel
    {
        /// <summary>
        /// nameof passes the plain string "Depth" to TranslationViewModel, so renaming that
        /// ShellTranslations member changes the string passed.
        /// </summary>
        public DepthSettingsViewModel(ISettingsManager settingsManager, ShellTranslations translations)
            : base(settingsManager, new TranslationViewModel(nameof(ShellTranslations.Depth), translations))
        {
        }

        public bool IsAbsolutePressureDataEnabled
        {
            get { return SettingsManager.IsAbsolutePressureDataEnabled; }
            set { SettingsManager.IsAbsolutePressureDataEnabled = value; }
        }

        /// <summary>
        /// Typed as AbsolutePressureUnits, unlike the DistanceUnits used for depth, so the unit
        /// lists bound on this page hold values of different enums.
        /// </summary>
        public AbsolutePressureUnits AbsolutePressureUnit
        {
            get { return SettingsManager.AbsolutePressureUnit; }
            set { SettingsManager.AbsolutePressureUnit = value; }
        }

        public bool IsDepthDataEnabled
        {
            get { return SettingsManager.IsDepthDataEnabled; }
            set { SettingsManager.IsDepthDataEnabled = value; }
        }

        /// <summary>
        /// Depth and vertical position keep separate DistanceUnits settings, so one can change
        /// without affecting the other.
        /// </summary>
        public DistanceUnits DepthUnit
        {
            get {return SettingsManager.DepthUnit; }
            set { SettingsManager.DepthUnit = value; }
        }

        public bool IsVerticalPositionDataEnabled
        {
            get { return SettingsManager.IsVerticalPositionDataEnabled; }
            set { SettingsManager.IsVerticalPositionDataEnabled = value; }
        }

        public DistanceUnits VerticalPositionUnit
        {
            get { return SettingsManager.VerticalPositionUnit; }
            set { SettingsManager.VerticalPositionUnit = value; }
        }
    }
}
