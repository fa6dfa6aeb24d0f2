/*
 * Gathers application settings into one interface: it inherits the language, licence key with Save
 * and Load, auto-update and export directory contracts, and adds property change notification.
 * Most measurement settings come as an Is...Enabled flag paired with a unit enum, while others are
 * flags alone. An implementation also satisfies each narrower inherited interface, so callers can
 * be handed only the slice they need.
 */
using System.ComponentModel;
using Talrarel.KorDss.Domain.Enums.Units;

namespace Talrarel.KorDss.Shell.Settings
{
    public interface ISettingsManager : INotifyPropertyChanged,
                                        ICurrentLanguageSettingProvider,
                                        ILicenseKeySettingManager,
        IAutomaticUpdateEnabledSettingProvider,
        IExportDirectorySettingProvider
    {
        bool EnableSyncMeasurementData { get; set; }
        bool EnableSyncGLP { get; set; }
        bool EnableAutomaticHHConnection { get; set; }
        bool EnableAutomaticSyncPcTimeToHandheld { get; set; }
        bool EnableMeasurementDataDeletion { get; set; }
        HourFormat HourFormat { get; set; }
        CsvDelimiter CsvDelimiter { get; set; }

        bool IsBarometerDataEnabled { get; set; }
        BarometerUnits BarometerUnit { get; set; }

        /// <summary>
        /// Conductivity, specific conductivity and NLF conductivity each keep their own flag but
        /// share the ConductivityUnits enum, so each can hold a different unit.
        /// </summary>
        bool IsConductivityDataEnabled { get; set; }
        ConductivityUnits ConductivityUnit { get; set; }

        bool IsSpecificConductivityDataEnabled { get; set; }
        ConductivityUnits SpecificConductivityUnit { get; set; }

        bool IsNlfConductivityDataEnabled { get; set; }
        ConductivityUnits NlfConductivityUnit { get; set; }

        bool IsTdsDataEnabled { get; set; }
        TdsUnits TdsUnit { get; set; }

        bool IsSalinityDataEnabled { get; set; }
        SalinityUnits SalinityUnit { get; set; }

        /// <summary>
        /// Sigma and resistance settings here, and the GPS, ISE, ODO, ORP and pH settings below,
        /// are flags only, with no unit property.
        /// </summary>
        bool IsSigmaEnabled { get; set; }
        bool IsSigmaTEnabled { get; set; }
        bool IsCondResistanceOhmEnabled { get; set; }

        /// <summary>
        /// Depth, vertical position and altitude each pick a unit from the same DistanceUnits enum,
        /// set independently of one another.
        /// </summary>
        bool IsDepthDataEnabled { get; set; }
        DistanceUnits DepthUnit { get; set; }

        bool IsVerticalPositionDataEnabled { get; set; }
        DistanceUnits VerticalPositionUnit { get; set; }

        bool IsGpsDataEnabled { get; set; }

        bool IsAltitudeDataEnabled { get; set; }
        DistanceUnits AltitudeUnit { get; set; }

        bool IsISENH4mgLEnabled { get; set; }
        bool IsISENH4mVEnabled { get; set; }

        bool IsISENH3mgLEnabled { get; set; }

        bool IsISENO3mgLEnabled { get; set; }
        bool IsISENO3mVEnabled { get; set; }

        bool IsISECLmgLEnabled { get; set; }
        bool IsISECLmVEnabled { get; set; }

        bool IsODOSatEnabled { get; set; }
        bool IsODOmgLEnabled { get; set; }
        bool IsODOLocalEnabled { get; set; }
        bool IsODOLocalBEnabled { get; set; }
        bool IsODOPpmEnabled { get; set; }

        bool IsORPmVEnabled { get; set; }
        bool IsORPmVRawEnabled { get; set; }

        bool IsAbsolutePressureDataEnabled { get; set; }
        AbsolutePressureUnits AbsolutePressureUnit { get; set; }

        bool IsGaugePressureDataEnabled { get; set; }
        GaugePressureUnits GaugePressureUnit { get; set; }

        bool IspHDataEnabled { get; set; }
        bool IspHmVDataEnabled { get; set; }

        bool IsTemperatureDataEnabled { get; set; }
        TemperatureUnits TemperatureUnit { get; set; }

        bool IsTurbidityDataEnabled { get; set; }
        TurbidityUnits TurbidityUnit { get; set; }
        bool IsRawTurbidityDataEnabled { get; set; }

        bool IsTSSDataEnabled { get; set; }
        TotalSuspendedSolidsUnits TSSUnit { get; set; }

        bool FirstTimeStartup { get; set; }
    }
}
