/*
 * Holds the application's settings as a flat set of public bool and string properties, with
 * defaults applied by the constructor. Because every property is either a bool or a string,
 * SettingsSerializer writes each one and ObjectSetter can read each one back. ObjectSetter builds
 * this reference type with its parameterless constructor, so any key missing from the text keeps
 * the default set here. Units, formats and the CSV delimiter are stored as plain text rather than
 * as typed values.
 */
using System.IO;

namespace Talrarel.KorDss.Shell.Settings
{
    public class KorDssSettings
    {
        /// <summary>
        /// Defaults are applied before any caller touches the object, so object initializers and
        /// later assignments override them.
        /// </summary>
        public KorDssSettings()
        {
            SetDefaults();
        }

        private void SetDefaults()
        {
            // The export directory is resolved against the current user's Personal folder when the
            // object is built, so it follows the profile of whoever runs the program.
            ExportDirectory = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "Talrarel", "ProDSS Exports");

            // Most data channels default to enabled, so with no stored settings these channels all
            // start switched on.
            IsAbsolutePressureDataEnabled = true;
            IsBarometerDataEnabled = true;
            IsConductivityDataEnabled = true;
            IsDepthDataEnabled = true;
            IsGpsDataEnabled = true;
            IsISENH4mVEnabled = true;
            IsISENO3mVEnabled = true;
            IsISECLmVEnabled = true;
            IsODOSatEnabled = true;
            IsODOmgLEnabled = true;
            IsODOLocalEnabled = true;
            IsODOLocalBEnabled = true;
            IsORPmVEnabled = true;
            IsNlfConductivityDataEnabled = true;
            IsTdsDataEnabled = true;
            IsSalinityDataEnabled = true;
            IsTurbidityDataEnabled = true;
            IsRawTurbidityDataEnabled = true;
            IsVerticalPositionDataEnabled = true;
            IspHDataEnabled = true;
            IspHmVDataEnabled = true;
            IsSpecificConductivityDataEnabled = true;
            IsTSSDataEnabled = true;
            IsTemperatureDataEnabled = true;
            IsGaugePressureDataEnabled = true;
            IsSyncGlpEnabled = true;
            IsAutomaticSyncPcTimeToHandheldEnabled = true;
            IsSyncMeasurementDataEnabled = true;
            IsFirstTimeStartup = true;
            IsORPmVRawEnabled = true;
            IsSigmaEnabled = true;
            IsSigmaTEnabled = true;
            // Automatic handheld connection, automatic update and measurement data deletion
            // default to off, and each must be switched on explicitly.
            EnableAutomaticHHConnection = false;
            EnableAutomaticUpdate = false;
            EnableMeasurementDataDeletion = false;
            // The ISE mg/L channels default to off, unlike the ISE mV channels that are switched
            // on above.
            IsISENH4mgLEnabled = false;
            IsISENH3mgLEnabled = false;
            IsISENO3mgLEnabled = false;
            IsISECLmgLEnabled = false;
            UseOsSetCulture = false;
            CurrentLanguage = "";
            MainWindowPlacement = "";

            // Each unit and format value is a plain string. ObjectSetter copies whatever text the
            // file holds without checking it against any list, so an unknown name is kept exactly
            // as written.
            TSSUnit = "MilligramsPerLitre";
            TdsUnit = "MilligramsPerLitre";
            HourFormat = "TwelveHour";
            CsvDelimiter = "Comma";
            SalinityUnit = "PracticalSalinityUnits";
            TurbidityUnit = "FormazinNephelometricUnits";
            LicenseKey = "LICENSE_KEY_PLACEHOLDER";
            DepthUnit = "Meters";
            AltitudeUnit = "Meters";
            VerticalPositionUnit = "Meters";
            AbsolutePressureUnit = "PoundsPerSquareInch";
            GaugePressureUnit = "PoundsPerSquareInch";
            BarometerUnit = "MillimeterOfMercury";
            SpecificConductivityUnit = "MicrosiemensPerCentimeter";
            NlfConductivityUnit = "MicrosiemensPerCentimeter";
            ConductivityUnit = "MicrosiemensPerCentimeter";
            TemperatureUnit = "Fahrenheit";
        }

        /// <summary>
        /// SettingsSerializer writes properties in the order reflection returns them, while
        /// ObjectSetter matches them by name. Reordering declarations therefore changes only the
        /// file layout, and existing files still load.
        /// </summary>
        public bool EnableAutomaticHHConnection { get; set; }
        public bool IsSyncGlpEnabled { get; set; }
        public bool EnableAutomaticUpdate { get; set; }
        public bool IsAutomaticSyncPcTimeToHandheldEnabled { get; set; }
        public bool IsSyncMeasurementDataEnabled { get; set; }
        public bool EnableMeasurementDataDeletion { get; set; }
        public bool IsFirstTimeStartup { get; set; }

        public string ExportDirectory { get; set; }
        public string HourFormat { get; set; }
        public string CsvDelimiter { get; set; }
        public string CurrentLanguage { get; set; }
        public string MainWindowPlacement { get; set; }
        public string LicenseKey { get; set; }

        public bool IsGpsDataEnabled { get; set; }

        /// <summary>
        /// SetDefaults never assigns IsAltitudeDataEnabled, so it starts false even though
        /// AltitudeUnit has a default.
        /// </summary>
        public bool IsAltitudeDataEnabled { get; set; }
        public string AltitudeUnit { get; set; }
        public bool IsISENH4mgLEnabled { get; set; }
        public bool IsISENH4mVEnabled { get; set; }
        public bool IsISENH3mgLEnabled { get; set; }
        public bool IsISENO3mgLEnabled { get; set; }
        public bool IsISENO3mVEnabled { get; set; }
        public bool IsISECLmgLEnabled { get; set; }
        public bool IsISECLmVEnabled { get; set; }
        public bool IsODOSatEnabled { get; set; }
        public bool IsODOmgLEnabled { get; set; }
        public bool IsODOLocalEnabled { get; set; }
        public bool IsODOLocalBEnabled { get; set; }
        /// <summary>
        /// IsODOPpmEnabled is not assigned in SetDefaults, so it starts false, unlike the other ODO
        /// channels.
        /// </summary>
        public bool IsODOPpmEnabled { get; set; }
        public bool IsORPmVEnabled { get; set; }
        public bool IsORPmVRawEnabled { get; set; }
        public bool IsRawTurbidityDataEnabled { get; set; }
        public bool IsTSSDataEnabled { get; set; }
        public string TSSUnit { get; set; }
        public bool IsBarometerDataEnabled { get; set; }
        public string BarometerUnit { get; set; }
        public bool IsConductivityDataEnabled { get; set; }
        public string ConductivityUnit { get; set; }
        public bool IsSpecificConductivityDataEnabled { get; set; }
        public string SpecificConductivityUnit { get; set; }
        public bool IsNlfConductivityDataEnabled { get; set; }
        public string NlfConductivityUnit { get; set; }
        public bool IsTdsDataEnabled { get; set; }
        public string TdsUnit { get; set; }
        public bool IsSalinityDataEnabled { get; set; }
        public string SalinityUnit { get; set; }
        public bool IsSigmaEnabled { get; set; }
        public bool IsSigmaTEnabled { get; set; }
        /// <summary>
        /// IsCondResistanceOhmEnabled is not assigned in SetDefaults either, so it starts false.
        /// </summary>
        public bool IsCondResistanceOhmEnabled { get; set; }
        public bool IsTurbidityDataEnabled { get; set; }
        public string TurbidityUnit { get; set; }
        public bool IsDepthDataEnabled { get; set; }
        public string DepthUnit { get; set; }
        public bool IsVerticalPositionDataEnabled { get; set; }
        public string VerticalPositionUnit { get; set; }
        public bool IsAbsolutePressureDataEnabled { get; set; }
        public string AbsolutePressureUnit { get; set; }
        public bool IsGaugePressureDataEnabled { get; set; }
        public string GaugePressureUnit { get; set; }
        public bool IspHDataEnabled { get; set; }
        public bool IspHmVDataEnabled { get; set; }
        public bool IsTemperatureDataEnabled { get; set; }
        public string TemperatureUnit { get; set; }
        public bool UseOsSetCulture { get; set; }
    }
}
