/*
 * Turns numeric readings into text with a fixed number of decimal places for each parameter code.
 * A static table maps each code to a .NET custom numeric format pattern. Format and
 * LocalizedFormat splice that pattern into a composite format item and apply it to the value.
 * Format uses the current culture and LocalizedFormat uses the culture passed in. GetFormat
 * returns the raw pattern, and a code missing from the table makes all three methods throw
 * KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Common.Services
{
    /// <summary>
    /// The class holds no instance state, so every instance reads the same static table.
    /// </summary>
    public class ExoParamCodeUnitPrecisionService
    {
        /// <summary>
        /// In these patterns, "0" rounds to a whole number and each "0" after the point fixes one
        /// decimal place: "0.000" always shows three digits, so 1.5 becomes "1.500". The collection
        /// initializer calls Add, so listing a code twice would make the type initializer throw on
        /// first use of the class. A code must be added here before any of the methods can format
        /// it.
        /// </summary>
        private static readonly IDictionary<ParamCode, String> paramCode_format =
            new Dictionary<ParamCode, String>()
                {                
			        {ParamCode.CHLOROPHYLL_LIVE, "0"},
                    {ParamCode.FDOM_QSD_SHIFT, "0.00"},
                    {ParamCode.Display_Conductance_USPERCM, "0"},                    
                    {ParamCode.FDOM_14350_26000_RFU, "0.00"},                    
                    {ParamCode.Involtage_V, "0.00"},                
                    {ParamCode.FDOM_RFU, "0.00"},               
                    {ParamCode.Display_pH, "0"},                    
                    {ParamCode.C13_PERCENT, "0.00"},                    
                    {ParamCode.Outvoltage_V, "0.00"},
                    {ParamCode.EXO_BGA_PC_PE_PPB_ADDED_COEFF, "0.000"},
                    {ParamCode.EXO_BGA_PC_PE_PPB_ABSOLUTE_COEFF, "0.000"},
                    {ParamCode.Display_TotalSuspSolids_GRAMSPERL, "0.00"},
                    {ParamCode.Display_TurbidityEXO_FNU, "0.0"},
                    {ParamCode.Display_TurbidityBVR_FNU, "0.0"},
                    {ParamCode.EXO_BGA_PC_RFU, "0.000"},
                    {ParamCode.RDOMED_SATURATION, "0.0"},
                    {ParamCode.BLUE_GREEN_ALGAE_PC_PPB, "0.00"},                    
				    {ParamCode.AcceptedFDOMValue, "0.00"},
				    {ParamCode.FDOM_COEFF, "0.00"},
				    {ParamCode.BACKROUND_FLUORESCENCE_COEFF, "0.00"},
                    {ParamCode.UV_POST_CLEAN_FLAG, "0"},
                    {ParamCode.FDOM_EXCEPTION, "0.0000"},
                    {ParamCode.GAIN_APPLIED, "0"},
				    {ParamCode.EXO_TURBIDITY_CENSORED, "0.0"},
                    {ParamCode.EXO_DISSOLVED_OXYGEN_SATURATION_PERCENT, "0"},
                    {ParamCode.EXO_pHParkCheckFlag, "0"},
                    {ParamCode.EXO_RDO_cALDataGainCal, "0"},
                    {ParamCode.EXO_fDOMPostParkChecksCoefficient, "0.000"},
                    {ParamCode.EXO_fDOMPreParkChecksCoefficient, "0.000"},
                    {ParamCode.EXO_RDO_cALDataAirCalTemp, "0"},
                    {ParamCode.EXO_fDOMPostParkChecksMedianCounts, "0.00"},
                    {ParamCode.EXO_fDOMPreParkChecksMedianCounts, "0.00"},
                    {ParamCode.EXO_TemperatureParkChecksZeroOffset, "0.00"},
                    {ParamCode.EXO_TemperatureParkChecksCoefficient, "0.00"},
                    {ParamCode.EXO_TDS_GPERL, "0.000000"},
                    {ParamCode.EXO_SP_CONDUCTIVITY_MSPERCM, "0.000000"},
                    {ParamCode.TripleTensP_NORM, "0.00"},
                    {ParamCode.TripleTensP_MIN, "0.00"},
                    {ParamCode.TripleTensP_MAX, "0.00"},
                    {ParamCode.EXO_BATTERY_V, "0.000"},
                    {ParamCode.EXO_ORP_MILLIVOLT, "0.0"},
                    {ParamCode.EXO_TRUE_CHL_CALIBRATION_OFFSET, "0.00"},
                    {ParamCode.EXO_SPECIFIC_CONDUCTANCE_USE_COND_TEMP, "0.00"},
                    {ParamCode.EXO_SPECIFIC_CONDUCTANCE_USE_SP_COND_TEMP, "0.00"},
                    {ParamCode.EXO_TurbidityPostParkChecksCoefficient, "0.0"},
                    {ParamCode.EXO_TurbidityPreParkChecksCoefficient, "0.0"},
                    {ParamCode.EXO_ODOPostParkChecksSaturatedMV, "0.0"},
                    {ParamCode.EXO_ODOPostParkChecksUnsaturatedMV, "0.0"},
                    {ParamCode.EXO_ODOPreParkChecksSaturatedMV, "0.0"},
                    {ParamCode.Display_Temperature_DEG_C, "0.00"},
                    {ParamCode.EXO_pHPostParkChecksYIntercept, "0.0"},
                    {ParamCode.EXO_RDOPreParkChecksSaturatedPhase, "0.000"},
                    {ParamCode.EXO_RDOPreParkChecksUnsaturatedPhase, "0.000"},
                    {ParamCode.EXO_RDOPostParkChecksSaturatedPhase, "0.000"},
                    {ParamCode.EXO_RDOPostParkChecksUnsaturatedPhase, "0.000"},
                    {ParamCode.EXO_RDOPreParkChecksUncompensatedPhase, "0"},
                    {ParamCode.EXO_RDO_cALDataGain, "0.000"},
                    {ParamCode.EXOTurbidityNANCorrected, "0.0"},
                    {ParamCode.Display_EXODissolvedOxygenWithOffset_MILLIGRAMSPERL, "0.00"},
                    {ParamCode.EXO_DISSOLVED_OXYGEN_USE_OFFSET, "0.00"},
                    {ParamCode.EXO_TWO_PORT_FDOM_RFU, "0.0"},
                    {ParamCode.EXO_RDOPreParkChecksTemperatureCompensatedPhase, "0"},
                    {ParamCode.EXO_RDOPreParkChecksUncompensatedDO, "0"},
                    {ParamCode.EXO_RDOPreParkChecksTemperatureCompensatedDO, "0"},
                    {ParamCode.EXO_RDOPostParkChecksUncompensatedPhase, "0"},
                    {ParamCode.BGAChlorophyllHoldOffCalculation, "0"},
                    {ParamCode.TurbFluoroHoldOffCalc, "0"},
                    {ParamCode.TurbidityHoldOffCalculation, "0"},
                    {ParamCode.EXO_RDOPreParkChecksUncompensatedPhaseReferenceVoltage, "0.000"},
                    {ParamCode.EXO_RDOPreParkChecksTemperatureCompensatedPhaseReferenceVoltage, "0.000"},
                    {ParamCode.EXO_RDOPostParkChecksUncompensatedPhaseReferenceVoltage, "0.000"},
                    {ParamCode.RDOTemperatureHoldOffCalculation, "0.00"},
                    {ParamCode.Display_EXO_Start_Up_Stabilizing_Delay_Time, "0.0"},
                    {ParamCode.EXO_STATUS_FLAGS, "0"},
                    {ParamCode.EXO_RHODAMINE_WT_PPB, "0.0"},
                    {ParamCode.DeviceErrors, "0"},
                    {ParamCode.EXO_CHLOROPHYLL_RFU, "0.000"},
                    {ParamCode.EXO_RDOPostParkChecksTemperatureCompensatedPhaseReferenceVoltage, "0.000"},
                    {ParamCode.EXO_RDOPreParkChecksUncompensatedPhaseReference, "0"},
                    {ParamCode.EXO_RDOPreParkChecksTemperatureCompensatedPhaseReference, "0"},
                    {ParamCode.EXO_RDOPostParkChecksUncompensatedPhaseReference, "0"},
                    {ParamCode.EXO_RDOPostParkChecksTemperatureCompensatedPhaseReference, "0"},
                    {ParamCode.TRUE_FDOM_QSD_ABSOLUTE_QS, "0.00"},
                    {ParamCode.EXO_SDI12_ADDR, "0"},
                    {ParamCode.EXO_ORP_SDI12_ADDR, "0"},
                    {ParamCode.UNCALIBRATED_FDOM_USE_OFFSET, "0.000"},
                    {ParamCode.EXO_ODOPostParkChecksAirCalFactor, "0.00"},
                    {ParamCode.EXO_ODOPostParkChecksAirMeanPartialPressure, "0.00"},
                    {ParamCode.EXO_ODOPostParkChecksAirMeanTemperature, "0.00"},
                    {ParamCode.EXO_ODOPreParkChecksAirCalFactor, "0.00"},
                    {ParamCode.EXO_ODOPreParkChecksAirMeanPartialPressure, "0.00"},
                    {ParamCode.EXO_ODOPreParkChecksAirMeanTemperature, "0.00"},
                    {ParamCode.EXO_TemperaturePreParkChecksZeroOffset, "0.00"},
                    {ParamCode.RhodaminePreParkChecksZeroOffset, "0.0"},
                    {ParamCode.RhodaminePostParkChecksZeroOffset, "0.0"},
                    {ParamCode.EXO_TurbidityPostParkChecksMedianCounts, "0.000"}
                };

        public String Format(
            Double value,
            ParamCode param
            )
        {
            // This builds a composite format such as "{0:0.00}" from the pattern for the code.
            // With ParamCode.FDOM_RFU ("0.00"), 12.3456 becomes "12.35", and with
            // ParamCode.Display_pH ("0"), 7.6 becomes "8". No provider is passed, so the decimal
            // separator follows the current thread culture.
            return (String.Format("{0:" + 
                paramCode_format[param] +
                "}", value));
        }
        /// <summary>
        /// This is the same as Format except for the culture, which lets the caller choose the
        /// decimal separator without depending on the thread's culture.
        /// </summary>
        public String LocalizedFormat(
            Double value,
            ParamCode param,
            CultureInfo currentCulture
            )
        {
            // For example, with ParamCode.FDOM_RFU and 12.3456, the invariant culture gives
            // "12.35" and a German culture gives "12,35".
            return (String.Format(currentCulture, "{0:" + 
                paramCode_format[param] +
                "}", value));
        }

        /// <summary>
        /// This returns the pattern alone, for example "0.000" for ParamCode.EXO_BATTERY_V, without
        /// formatting any value.
        /// </summary>
        public String GetFormat(ParamCode param)
        {
            return paramCode_format[param];
        }

    }
}
