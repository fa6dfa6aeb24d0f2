/*
 * Turns parameter codes into display text: a short name, a unit abbreviation, or both as "Name
 * (Unit)". Two static tables, one for units and one for names, are built once and shared by every
 * instance. GetUnitName and GetNameWithUnit handle codes with no unit by falling back to an empty
 * string or to the bare name. GetName indexes the name table directly and throws for a code that
 * has no name. GetNameWithUnit relies on GetName for its fallback, so both methods share the same
 * name lookup.
 */
using System.Collections.Generic;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Interfaces;

namespace Talrarel.KorDss.Common.Services
{
    /// <summary>
    /// Has no instance fields, so every instance behaves the same and one instance can serve all
    /// callers.
    /// </summary>
    public class ParamCodeStringService : IParamCodeStringService, INameProvider<ParamCode>
    {
        /// <summary>
        /// Unit table. Of the codes in the name table, eight have no unit here: Allparams, ph_mv,
        /// WIPER_WORKLOAD, GPS_DATE, GPS_TIME, GPS_SOG, GPS_COG and ODO_TempCal. The methods below
        /// treat those codes as unitless. Some units hold non-ASCII characters (µ, °, σ), so the
        /// source file must be saved in an encoding that keeps them. Keys must be unique, or the
        /// type fails to initialize.
        /// </summary>
        private static readonly Dictionary<ParamCode, string> ParamCode_Unit = new Dictionary<ParamCode, string>
	            {
	                {ParamCode.BGA_PC_RFU, "RFU"},
	                {ParamCode.BGA_PC_UGL, "c/mL"},
	                {ParamCode.BGA_PC_raw, "raw"},
	                {ParamCode.BGA_PC_UGL2, "ug/L"},
	                {ParamCode.BGA_PE_RFU, "RFU"},
	                {ParamCode.BGA_PE_UGL, "c/mL"},
	                {ParamCode.BGA_PE_raw, "raw"},
	                {ParamCode.BGA_PE_UGL2, "ug/L"},
	                {ParamCode.PRESSURE_ADREMOTE, "Atm"},
	                {ParamCode.PRESSURE_hg_f, "inHg"},
	                {ParamCode.PRESSURE_kpa_f, "kPa"},
	                {ParamCode.PRESSURE_mbars_f, "mbars"},
	                {ParamCode.Barometric_Pressure, "mmHg"},
	                {ParamCode.PRESSURE_psia_f, "psi"},
	                {ParamCode.POWER, "volt"},
	                {ParamCode.CHLOROPHYLL, "RFU"},
	                {ParamCode.Chlorophyll_raw, "raw"},
	                {ParamCode.Chlorophyll, "ug/L"},
	                {ParamCode.POTASSIUM_mv, "mV"},
	                {ParamCode.POTASSIUM_mgl, "mg/L"},
	                {ParamCode.COND_CellConstant, "mS/cm"},
	                {ParamCode.Specific_Conductance_Cell_Constant_raw, "raw"},
	                {ParamCode.Specific_Conductance, "µS/cm"},
	                {ParamCode.DO_mgl_raw, "raw mg/L"},
	                {ParamCode.DO_percent, "raw"},
	                {ParamCode.Depth, "raw"},
	                {ParamCode.DEPTH_FT, "ft"},
	                {ParamCode.DEPTH_M, "m"},
	                {ParamCode.CALTIME, "seconds"},
	                {ParamCode.FDOM_QSU, "QSU"},
	                {ParamCode.FDOM_RFU, "RFU"},
	                {ParamCode.fDOM_QSU, "ppb"},
	                {ParamCode.fDOM_raw, "raw"},
	                {ParamCode.GPS_Lat_Deg, "°"},
	                {ParamCode.GPS_Long_Deg, "°"},
	                {ParamCode.Ammonium_mgnl, "mg/L"},
	                {ParamCode.AMMONIUM_mv, "mV"},
	                {ParamCode.AMMONIUM_mgl, "mg/L"},
	                {ParamCode.COND_CellConstant2, "mS/cm"},
	                {ParamCode.nLFCOND, "µS/cm"},
	                {ParamCode.Nitrate_mv, "mV"},
	                {ParamCode.Nitrate_mgl, "mg/L"},
	                {ParamCode.DO_rphl, "mg/L"},
	                {ParamCode.DO_percent_mgl, "% Sat"},
	                {ParamCode.DO_PCT_Local, "% Local"},
	                {ParamCode.ODO_LPCT, "% LocalB"},
	                {ParamCode.ORP, "mV"},
	                {ParamCode.ORProw, "raw mV"},
	                {ParamCode.ph, "mV"},
	                {ParamCode.Barometric_Pressure_compensated_Bara, "bar a"},
	                {ParamCode.Barometric_Pressure_compensated_Barg, "bar g"},
	                {ParamCode.Barometric_Pressure_compensated_psia, "psi a"},
	                {ParamCode.Barometric_Pressure_compensated_psig, "psi g"},
	                {ParamCode.RefTemp, "°C"},
	                {ParamCode.SPCOND_35mScm, "mS/cm"},
	                {ParamCode.Specific_Conductance2, "µS/cm"},
	                {ParamCode.Salinity_ppt, "ppt"},
	                {ParamCode.Salinity, "psu"},
	                {ParamCode.POWER2, "volt"},
	                {ParamCode.SONDEDATE, "dd/mm/yy"},
	                {ParamCode.IntPower, "volt"},
	                {ParamCode.RTC_inv, "volt"},
	                {ParamCode.SENSORPWR, "mV"},
	                {ParamCode.TDS_USER, "g/L"},
	                {ParamCode.TDS_Kmano_Liter, "Kg/L"},
	                {ParamCode.TDS, "mg/L"},
	                {ParamCode.Temp, "°C"},
	                {ParamCode.Temp2, "°F"},
	                {ParamCode.Temp3, "K"},
	                {ParamCode.TURB_RAW_ABS_, "FNU"},
	                {ParamCode.TSS_USER, "g/L"},
	                {ParamCode.TSS, "mg/L"},
	                {ParamCode.Turbidity_TBD000, "raw"},
                    {ParamCode.NotAssigned, "Unknown"},
                    {ParamCode.Conveyed_Position_Ft, "ft"},
                    {ParamCode.Conveyed_Position_M, "m"},
                    {ParamCode.WIPER_LOAD, "mA"},
                    {ParamCode.WIPER_SUPPLYVOLT, "mA"},
                    {ParamCode.WIPER_BATTERYVOLT, "volt"},
                    {ParamCode.GPS_Position, "volt"},
                    {ParamCode.ODO_T, "°C"},
                    {ParamCode.ODO_Resistivity, "ohms-cm"},
                    {ParamCode.ODO_ppm, "ppm"},
                    {ParamCode.ODO_NTU, "NTU"},
                    {ParamCode.ODO_Sigma, "σ"},
                    {ParamCode.ODO_Sigma_T, "σ t"},
                    {ParamCode.Conveyed_Position_Meter, "m"},
                    {ParamCode.Conveyed_Position_Foot, "ft"}
            };

        /// <summary>
        /// Name table. Many codes share one name; for example, six codes all map to "Barometer" and
        /// three to "Temp". In those cases only the unit added by GetNameWithUnit tells them apart.
        /// Every key in the unit table also appears here, so GetNameWithUnit never indexes a
        /// missing name.
        /// </summary>
        private static readonly Dictionary<ParamCode, string> ParamCode_Name = new Dictionary<ParamCode, string>
	            {
	                {ParamCode.Allparams,"All"},
	                {ParamCode.BGA_PC_RFU, "BGA PC"},
	                {ParamCode.BGA_PC_UGL, "BGA PC"},
	                {ParamCode.BGA_PC_raw, "BGA PC"},
	                {ParamCode.BGA_PC_UGL2, "BGA PC"},
	                {ParamCode.BGA_PE_RFU, "BGA PE"},
	                {ParamCode.BGA_PE_UGL, "BGA PE"},
	                {ParamCode.BGA_PE_raw, "BGA PE"},
	                {ParamCode.BGA_PE_UGL2, "BGA PE"},
	                {ParamCode.PRESSURE_ADREMOTE, "Barometer"},
	                {ParamCode.PRESSURE_hg_f, "Barometer"},
	                {ParamCode.PRESSURE_kpa_f, "Barometer"},
	                {ParamCode.PRESSURE_mbars_f, "Barometer"},
	                {ParamCode.Barometric_Pressure, "Barometer"},
	                {ParamCode.PRESSURE_psia_f, "Barometer"},
	                {ParamCode.POWER, "Sonde Cable Power"},
	                {ParamCode.CHLOROPHYLL, "Chlorophyll"},
	                {ParamCode.Chlorophyll_raw, "Chlorophyll"},
	                {ParamCode.Chlorophyll, "Chlorophyll"},
	                {ParamCode.POTASSIUM_mv, "Cl-"},
	                {ParamCode.POTASSIUM_mgl, "Cl-"},
	                {ParamCode.COND_CellConstant, "Cond"},
	                {ParamCode.Specific_Conductance_Cell_Constant_raw, "Cond"},
	                {ParamCode.Specific_Conductance, "Cond"},
	                {ParamCode.DO_mgl_raw, "DO raw"},
	                {ParamCode.DO_percent, "DO raw"},
	                {ParamCode.Depth, "Depth"},
	                {ParamCode.DEPTH_FT, "Depth"},
	                {ParamCode.DEPTH_M, "Depth"},
	                {ParamCode.CALTIME, "Engineering Time"},
	                {ParamCode.FDOM_QSU, "fDOM"},
	                {ParamCode.FDOM_RFU, "fDOM"},
	                {ParamCode.fDOM_QSU, "fDOM"},
	                {ParamCode.fDOM_raw, "fDOM"},
	                {ParamCode.GPS_Lat_Deg, "GPS Latitude"},
	                {ParamCode.GPS_Long_Deg, "GPS Longitude"},
	                {ParamCode.Ammonium_mgnl, "NH3"},
	                {ParamCode.AMMONIUM_mv, "NH4+ -N"},
	                {ParamCode.AMMONIUM_mgl, "NH4+ -N"},
	                {ParamCode.COND_CellConstant2, "nLFCond"},
	                {ParamCode.nLFCOND, "nLFCond"},
	                {ParamCode.Nitrate_mv, "NO3 -N"},
	                {ParamCode.Nitrate_mgl, "NO3 -N"},
	                {ParamCode.DO_rphl, "ODO"},
	                {ParamCode.DO_percent_mgl, "ODO"},
	                {ParamCode.DO_PCT_Local, "ODO"},
	                {ParamCode.ODO_LPCT, "ODO"},
	                {ParamCode.ORP, "ORP"},
	                {ParamCode.ORProw, "ORP"},
	                {ParamCode.ph_mv, "pH"},
                    {ParamCode.ph, "pH"},
	                {ParamCode.Barometric_Pressure_compensated_Bara, "Pressure"},
	                {ParamCode.Barometric_Pressure_compensated_Barg, "Pressure"},
	                {ParamCode.Barometric_Pressure_compensated_psia, "Pressure"},
	                {ParamCode.Barometric_Pressure_compensated_psig, "Pressure"},
	                {ParamCode.RefTemp, "Reference Temp"},
	                {ParamCode.SPCOND_35mScm, "Sp Cond"},
	                {ParamCode.Specific_Conductance2, "Sp Cond"},
	                {ParamCode.Salinity_ppt, "Sal"},
	                {ParamCode.Salinity, "Sal"},
	                {ParamCode.POWER2, "Sonde Battery Power"},
	                {ParamCode.SONDEDATE, "Sonde Date/Time"},
	                {ParamCode.IntPower, "Sonde Internal Pressure"},
	                {ParamCode.RTC_inv, "Sonde Real Time Clock"},
	                {ParamCode.SENSORPWR, "Sonde Sensor Power"},
	                {ParamCode.TDS_USER, "TDS"},
	                {ParamCode.TDS_Kmano_Liter, "TDS"},
	                {ParamCode.TDS, "TDS"},
	                {ParamCode.Temp, "Temp"},
	                {ParamCode.Temp2, "Temp"},
	                {ParamCode.Temp3, "Temp"},
	                {ParamCode.TURB_RAW_ABS_, "Turbidty"},
	                {ParamCode.TSS_USER, "TSS"},
	                {ParamCode.TSS, "TSS"},
	                {ParamCode.Turbidity_TBD000, "Turbidty"},
                    {ParamCode.NotAssigned, "Unknown"},
                    {ParamCode.Conveyed_Position_Ft, "Vertical Position"},
                    {ParamCode.Conveyed_Position_M, "Vertical Position"},
                    {ParamCode.WIPER_LOAD, "Wiper Current"},
                    {ParamCode.WIPER_WORKLOAD, "Wiper Parking Retries"},
                    {ParamCode.WIPER_SUPPLYVOLT, "Wiper Peak Current"},
                    {ParamCode.WIPER_BATTERYVOLT, "Wiper Profile Time"},
                    {ParamCode.GPS_Position, "Wiper Position"},
                    {ParamCode.GPS_DATE, "GPS Date"},
                    {ParamCode.GPS_TIME, "GPS Time"},
                    {ParamCode.GPS_SOG, "GPS Speed Over Ground (SOG)"},
                    {ParamCode.GPS_COG, "GPS Course Over Ground (SOG)"},
                    {ParamCode.ODO_T, "Barometer Temperature"},
                    {ParamCode.ODO_Resistivity, "Resistivity"},
                    {ParamCode.ODO_ppm, "ODO"},
                    {ParamCode.ODO_NTU, "Turbidty"},
                    {ParamCode.ODO_TempCal, "Temporary Calibration Value"},
                    {ParamCode.ODO_Sigma, "Sigma"},
                    {ParamCode.ODO_Sigma_T, "Sigma-T"},
                    {ParamCode.Conveyed_Position_Meter, "Altitude"},
                    {ParamCode.Conveyed_Position_Foot, "Altitude"},
            };

        /// <summary>
        /// Returns an empty string rather than null for a unitless code such as Allparams, so the
        /// result can be shown or concatenated without a null check.
        /// </summary>
        public string GetUnitName(ParamCode paramCode)
        {
            if (ParamCode_Unit.ContainsKey(paramCode))
            {
                return ParamCode_Unit[paramCode];
            }
            return "";
        }

        /// <summary>
        /// No ContainsKey guard: a code absent from ParamCode_Name makes the indexer throw
        /// KeyNotFoundException. Every code offered by L3AvailableParamCodeProvider has a name
        /// here.
        /// </summary>
        public string GetName(ParamCode paramCode)
        {
            return ParamCode_Name[paramCode];
        }

        /// <summary>
        /// Example: DEPTH_M gives "Depth (m)" and Temp2 gives "Temp (°F)". Codes that share a name,
        /// such as the Barometer group, come out distinct: "Barometer (kPa)" and "Barometer (psi)".
        /// </summary>
        public string GetNameWithUnit(ParamCode paramCode)
        {
            // The unit check decides the layout; only a code with a unit gets the parenthesised
            // suffix.
            if (ParamCode_Unit.ContainsKey(paramCode))
            {
                // The name is read through the indexer, which is safe here only because every unit
                // key also has a name entry.
                return string.Format("{0} ({1})", ParamCode_Name[paramCode], ParamCode_Unit[paramCode]);
            }
            else
            {
                // Unitless codes get the bare name with no empty parentheses: ph_mv gives "pH" and
                // Allparams gives "All".
                return GetName(paramCode);
            }
        }
    }
}
