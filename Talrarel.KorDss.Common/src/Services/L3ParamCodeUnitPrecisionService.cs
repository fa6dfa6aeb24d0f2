/*
 * Formats measurement values to a fixed number of decimal places chosen per parameter code. A
 * static table maps each code to a .NET custom numeric format string such as "0.000". Format and
 * LocalizedFormat splice that string into the composite format "{0:...}" and apply it to the
 * value. GetFormat returns the bare string for callers that format the value themselves. Format
 * uses the current thread culture and LocalizedFormat uses the culture passed in; the culture
 * decides the decimal separator.
 */
using System.Collections.Generic;
using System.Globalization;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Common.Services
{
    public class L3ParamCodeUnitPrecisionService
    {
        /// <summary>
        /// Example: ParamCode.DEPTH_M maps to "0.000", so the composite becomes "{0:0.000}" and
        /// 12.3456 gives "12.346" under a culture whose decimal separator is a dot. A code with no
        /// entry makes the dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public string Format(double value, ParamCode param)
        {
            // string.Format without a provider formats with the current thread culture.
            return string.Format("{0:" + paramCode_format[param] + "}", value);
        }

        /// <summary>
        /// Same lookup as Format, but the given culture supplies the separator: ParamCode.ph maps
        /// to "0.0", so 7.24 under a German culture gives "7,2".
        /// </summary>
        public string LocalizedFormat(double value, ParamCode param, CultureInfo currentCulture)
        {
            return string.Format(currentCulture, "{0:" + paramCode_format[param] + "}", value);
        }

        /// <summary>
        /// Returns the bare pattern, e.g. "0.000000" (six decimals) for GPS_Lat_Deg. It throws
        /// KeyNotFoundException for an unmapped code, like Format.
        /// </summary>
        public string GetFormat(ParamCode param)
        {
            return paramCode_format[param];
        }

        /// <summary>
        /// Keys must be unique, or the collection initializer throws ArgumentException when the
        /// type initializes and every later use of the class fails. Patterns are spliced into
        /// "{0:...}" unescaped, so a pattern containing a brace would break the composite format.
        /// Codes mapped to "0" round to whole numbers: TDS 512.7 gives "513".
        /// </summary>
        private static readonly IDictionary<ParamCode, string> paramCode_format =
            new Dictionary<ParamCode, string>
	            {
	                {ParamCode.Allparams, @"0"},
	                {ParamCode.BGA_PC_RFU, @"0.00"},
	                {ParamCode.BGA_PC_UGL, @"0"},
	                {ParamCode.BGA_PC_raw, @"0.00"},
	                {ParamCode.BGA_PC_UGL2, @"0.00"},
	                {ParamCode.BGA_PE_RFU, @"0.00"},
	                {ParamCode.BGA_PE_UGL, @"0"},
	                {ParamCode.BGA_PE_raw, @"0.00"},
	                {ParamCode.BGA_PE_UGL2, @"0.00"},
	                {ParamCode.PRESSURE_ADREMOTE, @"0.000"},
	                {ParamCode.PRESSURE_hg_f, @"0.000"},
	                {ParamCode.PRESSURE_kpa_f, @"0.00"},
	                {ParamCode.PRESSURE_mbars_f, @"0.0"},
	                {ParamCode.Barometric_Pressure, @"0.0"},
	                {ParamCode.PRESSURE_psia_f, @"0.000"},
	                {ParamCode.POWER, @"0.0"},
	                {ParamCode.CHLOROPHYLL, @"0.00"},
	                {ParamCode.Chlorophyll_raw, @"0.00"},
	                {ParamCode.Chlorophyll, @"0.00"},
	                {ParamCode.POTASSIUM_mv, @"0.00"},
	                {ParamCode.POTASSIUM_mgl, @"0"},
	                {ParamCode.COND_CellConstant, @"0.0000"},
	                {ParamCode.Specific_Conductance_Cell_Constant_raw, @"0"},
	                {ParamCode.Specific_Conductance, @"0.0"},
	                {ParamCode.DO_mgl_raw, @"0"},
	                {ParamCode.DO_percent, @"0"},
	                {ParamCode.Depth, @"0"},
	                {ParamCode.DEPTH_FT, @"0.000"},
	                {ParamCode.DEPTH_M, @"0.000"},
	                {ParamCode.CALTIME, @"0"},
	                {ParamCode.FDOM_QSU, @"0.00"},
	                {ParamCode.FDOM_RFU, @"0.00"},
	                {ParamCode.fDOM_QSU, @"0.00"},
	                {ParamCode.fDOM_raw, @"0.00"},
	                {ParamCode.GPS_Lat_Deg, @"0.000000"},
	                {ParamCode.GPS_Long_Deg, @"0.000000"},
	                {ParamCode.Ammonium_mgnl, @"0.00"},
	                {ParamCode.AMMONIUM_mv, @"0.00"},
	                {ParamCode.AMMONIUM_mgl, @"0.00"},
	                {ParamCode.COND_CellConstant2, @"0.000"},
	                {ParamCode.nLFCOND, @"0.0"},
	                {ParamCode.Nitrate_mv, @"0.00"},
	                {ParamCode.Nitrate_mgl, @"0.00"},
	                {ParamCode.DO_rphl, @"0.00"},
	                {ParamCode.DO_percent_mgl, @"0.0"},
	                {ParamCode.DO_PCT_Local, @"0.0"},
	                {ParamCode.ODO_LPCT, @"0.0"},
	                {ParamCode.ORP, @"0.0"},
	                {ParamCode.ORProw, @"0.0"},
	                {ParamCode.ph_mv, @"0.00"},
	                {ParamCode.ph, @"0.0"},
	                {ParamCode.Barometric_Pressure_compensated_Bara, @"0.000"},
	                {ParamCode.Barometric_Pressure_compensated_Barg, @"0.000"},
	                {ParamCode.Barometric_Pressure_compensated_psia, @"0.000"},
	                {ParamCode.Barometric_Pressure_compensated_psig, @"0.000"},
	                {ParamCode.RefTemp, @"0"},
	                {ParamCode.SPCOND_35mScm, @"0.000"},
	                {ParamCode.Specific_Conductance2, @"0.0"},
	                {ParamCode.Salinity_ppt, @"0.00"},
	                {ParamCode.Salinity, @"0.00"},
	                {ParamCode.POWER2, @"0.0"},
	                {ParamCode.SONDEDATE, @"0"},
	                {ParamCode.IntPower, @"0"},
	                {ParamCode.RTC_inv, @"0"},
	                {ParamCode.SENSORPWR, @"0"},
	                {ParamCode.TDS_USER, @"0"},
	                {ParamCode.TDS_Kmano_Liter, @"0"},
	                {ParamCode.TDS, @"0"},
	                {ParamCode.Temp, @"0.0"},
	                {ParamCode.Temp2, @"0.0"},
	                {ParamCode.Temp3, @"0.0"},
	                {ParamCode.TURB_RAW_ABS_, @"0.00"},
	                {ParamCode.TSS_USER, @"0.0"},
	                {ParamCode.TSS, @"0"},
	                {ParamCode.Turbidity_TBD000, @"0.0"},
                    {ParamCode.NotAssigned, @"0"},
                    {ParamCode.Conveyed_Position_Ft, @"0.000"},
                    {ParamCode.Conveyed_Position_M, @"0.000"},
                    {ParamCode.WIPER_LOAD, @"0"},
                    {ParamCode.WIPER_WORKLOAD, @"0"},
                    {ParamCode.WIPER_SUPPLYVOLT, @"0"},
                    {ParamCode.WIPER_BATTERYVOLT, @"0"},
                    {ParamCode.GPS_Position, @"0.00"},
                    {ParamCode.GPS_DATE, @"0"},
                    {ParamCode.GPS_TIME, @"0"},
                    {ParamCode.Conveyed_Position_Meter, @"0.000"},
                    {ParamCode.GPS_SOG, @"0.00"},
                    {ParamCode.GPS_COG, @"0.00"},
                    {ParamCode.ODO_T, @"0.00"},
                    {ParamCode.ODO_Resistivity, @"0.00"},
                    {ParamCode.ODO_ppm, @"0.00"},
                    {ParamCode.ODO_NTU, @"0.00"},
                    {ParamCode.ODO_TempCal, @"0.00"},
                    {ParamCode.ODO_Sigma, @"0.0"},
                    {ParamCode.ODO_Sigma_T, @"0.0"},
                    {ParamCode.Conveyed_Position_Foot, @"0.000"}
	            };
    }
}
