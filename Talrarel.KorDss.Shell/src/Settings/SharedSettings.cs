/*
 * Answers questions from the modules about which measurement parameters are shown and about export
 * and sync options, by reading them from one ISettingsManager. IsEnabled maps each ParamCode to a
 * stored enable flag. For parameters that can be shown in several units, it also checks that the
 * selected unit matches the code. Every save on the manager raises
 * ParamCodeEnablementChangedEvent, so listeners know to ask IsEnabled again.
 */
using Talrarel.Common.Enums;
using Talrarel.KorDss.Domain.Enums.Units;
using Talrarel.KorDss.Domain.Extensions;
using Talrarel.KorDss.Domain.Settings;

namespace Talrarel.KorDss.Shell.Settings
{
    /// <summary>
    /// This class is a facade onto the ISettingsManager specific for the
    /// needs of the modules.
    /// </summary>
    public class SharedSettings : IViewDataSettings, IGlpSettings,
                                             IInstrumentConfigurationSettings, IParamCodeSettings, IHomeScreenSettings
    {
        /// <summary>
        /// The only state this class keeps. Every property and IsEnabled reads through it on each
        /// call, so values reflect the manager's current contents and nothing is cached here.
        /// </summary>
        private readonly ISettingsManager _settingsManager;

        public SharedSettings(ISettingsManager settingsManager)
        {
            _settingsManager = settingsManager;

            // Raises the event after every save, whether or not any enable flag or unit actually
            // changed. Subscribers should treat it as "re-query" rather than as proof of a change.
            // The anonymous delegate keeps no handle, so this subscription cannot be removed
            // later.
            _settingsManager.SettingsSavedEvent += delegate
             {
                 if (ParamCodeEnablementChangedEvent != null) ParamCodeEnablementChangedEvent();
             };
            
        }

        /// <summary>
        /// Raised only from the SettingsSavedEvent handler set up in the constructor. It has no
        /// arguments, so listeners must call IsEnabled again to learn the new state.
        /// </summary>
        public event ParamCodeEnablementChangedEventHandler ParamCodeEnablementChangedEvent;

        public string ExportDirectory => _settingsManager.ExportDirectory;

        /// <summary>
        /// The manager stores the delimiter as a setting value, and the GetValue extension converts
        /// it to the single char that CSV writers need.
        /// </summary>
        public char CsvDelimiterChar => _settingsManager.CsvDelimiter.GetValue();

        public bool EnableMeasurementDataDeletion => _settingsManager.EnableMeasurementDataDeletion;

        public bool EnableAutomaticHHConnection => _settingsManager.EnableAutomaticHHConnection;

        /// <summary>
        /// The names differ between the two sides: SyncBinaryData reads EnableSyncMeasurementData,
        /// and SyncGLPRecords below reads EnableSyncGLP.
        /// </summary>
        public bool SyncBinaryData => _settingsManager.EnableSyncMeasurementData;

        public bool SyncGLPRecords => _settingsManager.EnableSyncGLP;

        /// <summary>
        /// Returns true when the parameter should be shown. Some codes depend on one flag. Codes
        /// that stand for one unit of a quantity need the quantity's flag and also that quantity's
        /// selected unit equal to this code's unit. Within such a family, at most one code is true
        /// at a time. For example, with barometer data enabled and the unit set to kPa, only
        /// Barometer_kPa returns true, while Barometer_mmHg and the other four barometer codes
        /// return false.
        /// </summary>
        public bool IsEnabled(ParamCode parameter)
        {
            switch (parameter)
            {
                // pH and pHmV have separate flags, so both can be enabled together, unlike the
                // unit families below.
                case ParamCode.pH:
                    return _settingsManager.IspHDataEnabled;
                case ParamCode.pHmV:
                    return _settingsManager.IspHmVDataEnabled;
                    
                case ParamCode.DOSat:
                    return _settingsManager.IsODOSatEnabled;
                case ParamCode.Depth:
                    // Depth and DepthFeet, further down, share IsDepthDataEnabled and are told
                    // apart only by DepthUnit. A change to one case must be matched in the other.
                    return _settingsManager.IsDepthDataEnabled && _settingsManager.DepthUnit == DistanceUnits.Meters;
                case ParamCode.ORPmV:
                    return _settingsManager.IsORPmVEnabled;
                case ParamCode.ORPmv_Raw:
                    return _settingsManager.IsORPmVRawEnabled;

                // Example: with temperature enabled and TemperatureUnit set to Fahrenheit, TEMP_C
                // and TEMP_K return false and only TEMP_F returns true. With temperature disabled,
                // all three return false whatever the unit is.
                case ParamCode.TEMP_C:
                    return _settingsManager.IsTemperatureDataEnabled && _settingsManager.TemperatureUnit == TemperatureUnits.Celsius;
                case ParamCode.TEMP_F:
                    return _settingsManager.IsTemperatureDataEnabled && _settingsManager.TemperatureUnit == TemperatureUnits.Fahrenheit;
                case ParamCode.TEMP_K:
                    return _settingsManager.IsTemperatureDataEnabled && _settingsManager.TemperatureUnit == TemperatureUnits.Kelvin;
                case ParamCode.COND:
                    return _settingsManager.IsConductivityDataEnabled && _settingsManager.ConductivityUnit == ConductivityUnits.Us;
                case ParamCode.COND_mScm:
                    return _settingsManager.IsConductivityDataEnabled && _settingsManager.ConductivityUnit == ConductivityUnits.mScm;
                case ParamCode.SPCOND:
                    return _settingsManager.IsSpecificConductivityDataEnabled && _settingsManager.SpecificConductivityUnit == ConductivityUnits.Us;
                case ParamCode.SPCOND_mScm:
                    return _settingsManager.IsSpecificConductivityDataEnabled && _settingsManager.SpecificConductivityUnit == ConductivityUnits.mScm;
                case ParamCode.NLF_COND:
                    return _settingsManager.IsNlfConductivityDataEnabled && _settingsManager.NlfConductivityUnit == ConductivityUnits.Us;
                case ParamCode.NLF_COND_mScm:
                    return _settingsManager.IsNlfConductivityDataEnabled && _settingsManager.NlfConductivityUnit == ConductivityUnits.mScm;
                case ParamCode.TDS:
                    return _settingsManager.IsTdsDataEnabled && _settingsManager.TdsUnit == TdsUnits.gL;
                case ParamCode.TDS_mgL:
                    return _settingsManager.IsTdsDataEnabled && _settingsManager.TdsUnit == TdsUnits.mgL;
                case ParamCode.TDS_kgL:
                    return _settingsManager.IsTdsDataEnabled && _settingsManager.TdsUnit == TdsUnits.kgL;
                case ParamCode.SAL:
                    return _settingsManager.IsSalinityDataEnabled && _settingsManager.SalinityUnit == SalinityUnits.ppt;
                case ParamCode.SAL_PSU:
                    return _settingsManager.IsSalinityDataEnabled && _settingsManager.SalinityUnit == SalinityUnits.psu;
                case ParamCode.ODO_mgL:
                    return _settingsManager.IsODOmgLEnabled;
                case ParamCode.Barometer_mmHg:
                    return _settingsManager.IsBarometerDataEnabled && _settingsManager.BarometerUnit == BarometerUnits.mmHg;
                case ParamCode.Barometer_inHg:
                    return _settingsManager.IsBarometerDataEnabled && _settingsManager.BarometerUnit == BarometerUnits.inHg;
                case ParamCode.Barometer_kPa:
                    return _settingsManager.IsBarometerDataEnabled && _settingsManager.BarometerUnit == BarometerUnits.kPa;
                case ParamCode.Barometer_psia:
                    return _settingsManager.IsBarometerDataEnabled && _settingsManager.BarometerUnit == BarometerUnits.psi;
                case ParamCode.Barometer_hPa:
                    return _settingsManager.IsBarometerDataEnabled && _settingsManager.BarometerUnit == BarometerUnits.hPa;
                case ParamCode.Barometer_bar:
                    return _settingsManager.IsBarometerDataEnabled && _settingsManager.BarometerUnit == BarometerUnits.bar;
                case ParamCode.sigma:
                    return _settingsManager.IsSigmaEnabled;
                case ParamCode.sigmaT:
                    return _settingsManager.IsSigmaTEnabled;
                case ParamCode.Cond_Resistance_ohm:
                    return _settingsManager.IsCondResistanceOhmEnabled;
                case ParamCode.ODOLocal:
                    return _settingsManager.IsODOLocalEnabled;
                case ParamCode.ODOLocalB:
                    return _settingsManager.IsODOLocalBEnabled;
                case ParamCode.ODOppm:
                    return _settingsManager.IsODOPpmEnabled;
                case ParamCode.AbsolutePressure:
                    return _settingsManager.IsAbsolutePressureDataEnabled && _settingsManager.AbsolutePressureUnit == AbsolutePressureUnits.Kilopacal;
                case ParamCode.AbsolutePressurePsi:
                    return _settingsManager.IsAbsolutePressureDataEnabled && _settingsManager.AbsolutePressureUnit == AbsolutePressureUnits.Psi;
                case ParamCode.GaugePressure:
                    return _settingsManager.IsGaugePressureDataEnabled && _settingsManager.GaugePressureUnit == GaugePressureUnits.Psi;
                case ParamCode.GaugePressureMbar:
                    return _settingsManager.IsGaugePressureDataEnabled && _settingsManager.GaugePressureUnit == GaugePressureUnits.Mbar;
                case ParamCode.ISE_NH4_mgL: 
                    return _settingsManager.IsISENH4mgLEnabled;
                case ParamCode.ISE_NH4_mV: 
                    return _settingsManager.IsISENH4mVEnabled;
                case ParamCode.ISE_NH3_mgL: 
                    return _settingsManager.IsISENH3mgLEnabled;
                case ParamCode.ISE_NO3_mgL: 
                    return _settingsManager.IsISENO3mgLEnabled;
                case ParamCode.ISE_NO3_mV: 
                    return _settingsManager.IsISENO3mVEnabled;
                case ParamCode.ISE_CL_mgL: 
                    return _settingsManager.IsISECLmgLEnabled;
                case ParamCode.ISE_CL_mV: 
                    return _settingsManager.IsISECLmVEnabled;
                case ParamCode.DepthFeet: 
                    return _settingsManager.IsDepthDataEnabled && _settingsManager.DepthUnit == DistanceUnits.Feet;
                case ParamCode.POSITION_METERS: 
                    return _settingsManager.IsVerticalPositionDataEnabled && _settingsManager.VerticalPositionUnit == DistanceUnits.Meters;
                case ParamCode.POSITION_FEET: 
                    return _settingsManager.IsVerticalPositionDataEnabled && _settingsManager.VerticalPositionUnit == DistanceUnits.Feet;
                case ParamCode.Turbidity:
                    return  _settingsManager.IsTurbidityDataEnabled && _settingsManager.TurbidityUnit == TurbidityUnits.NTU;
                case ParamCode.Turbidity_FNU:
                    return _settingsManager.IsTurbidityDataEnabled && _settingsManager.TurbidityUnit == TurbidityUnits.FNU;
                // The TSS codes have their own enable flag and select on TSSUnit, apart from the
                // TDS codes.
                case ParamCode.TSS_mgL:
                    return _settingsManager.IsTSSDataEnabled && _settingsManager.TSSUnit == TotalSuspendedSolidsUnits.mgL;
                case ParamCode.TSS_gL:
                    return _settingsManager.IsTSSDataEnabled && _settingsManager.TSSUnit == TotalSuspendedSolidsUnits.gL;
                // Both GPS coordinates are controlled by a single flag, so they are shown or
                // hidden together.
                case ParamCode.Latitude:
                case ParamCode.Longitude:
                    return _settingsManager.IsGpsDataEnabled;
                case ParamCode.RawTurbidity:
                    return _settingsManager.IsRawTurbidityDataEnabled;
                case ParamCode.ALTITUDE_METERS:
                    return _settingsManager.IsAltitudeDataEnabled && _settingsManager.AltitudeUnit == DistanceUnits.Meters;
                case ParamCode.ALTITUDE_FEET:
                    return _settingsManager.IsAltitudeDataEnabled && _settingsManager.AltitudeUnit == DistanceUnits.Feet;
                // Any code without a case, including a member added to ParamCode later, is
                // reported as disabled. A new parameter needs its own case here before it can ever
                // be shown.
                default:
                    return false;
            }
        }
    }
}
