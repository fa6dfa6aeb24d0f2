/*
 * Supplies a fixed list of parameter codes as the available parameters through the AvailableParams
 * property. The list is static and built once, so every instance returns the same list object in
 * the same order. Every code in it also has an entry in the format table of
 * L3ParamCodeUnitPrecisionService and in the name table of ParamCodeStringService, so formatting
 * or naming any listed code does not throw.
 */
using System.Collections.Generic;
using Talrarel.Common.Enums;
using Talrarel.Common.Services;

namespace Talrarel.KorDss.Common.Services
{
    public class L3AvailableParamCodeProvider : IAvailableParamCodeProvider
    {
        /// <summary>
        /// Order is kept as written and repeats are not removed: POWER2 and SONDEDATE each appear
        /// twice, so a consumer that enumerates AvailableParams sees each of them twice unless it
        /// filters. Allparams and NotAssigned are included as ordinary entries. Several codes in
        /// the shown format and name tables, such as the BGA, Chlorophyll and fDOM codes, are not
        /// offered here.
        /// </summary>
        private static readonly IList<ParamCode> ParamCodes =
                new List<ParamCode>
                {
                    ParamCode.Allparams,
                    ParamCode.PRESSURE_ADREMOTE,
                    ParamCode.PRESSURE_hg_f,
                    ParamCode.PRESSURE_kpa_f,
                    ParamCode.PRESSURE_mbars_f,
                    ParamCode.Barometric_Pressure,
                    ParamCode.PRESSURE_psia_f,
                    ParamCode.POTASSIUM_mv,
                    ParamCode.POTASSIUM_mgl,
                    ParamCode.COND_CellConstant,
                    ParamCode.Specific_Conductance_Cell_Constant_raw,
                    ParamCode.Specific_Conductance,
                    ParamCode.Depth,
                    ParamCode.DEPTH_FT,
                    ParamCode.DEPTH_M,
                    ParamCode.GPS_Lat_Deg,
                    ParamCode.GPS_Long_Deg,
                    ParamCode.Ammonium_mgnl,
                    ParamCode.AMMONIUM_mv,
                    ParamCode.AMMONIUM_mgl,
                    ParamCode.COND_CellConstant2,
                    ParamCode.nLFCOND,
                    ParamCode.Nitrate_mv,
                    ParamCode.Nitrate_mgl,
                    ParamCode.DO_rphl,
                    ParamCode.DO_percent_mgl,
                    ParamCode.DO_PCT_Local,
                    ParamCode.ODO_LPCT,
                    ParamCode.ORP,
                    ParamCode.ph_mv,
                    ParamCode.ph,
                    ParamCode.Barometric_Pressure_compensated_Bara,
                    ParamCode.Barometric_Pressure_compensated_Barg,
                    ParamCode.Barometric_Pressure_compensated_psia,
                    ParamCode.Barometric_Pressure_compensated_psig,
                    ParamCode.SPCOND_35mScm,
                    ParamCode.Specific_Conductance2,
                    ParamCode.Salinity_ppt,
                    ParamCode.Salinity,
                    ParamCode.POWER2,
                    ParamCode.SONDEDATE,
                    ParamCode.TDS_USER,
                    ParamCode.TDS_Kmano_Liter,
                    ParamCode.TDS,
                    ParamCode.Temp,
                    ParamCode.Temp2,
                    ParamCode.Temp3,
                    ParamCode.TURB_RAW_ABS_,
                    ParamCode.TSS_USER,
                    ParamCode.TSS,
                    ParamCode.NotAssigned,
                    ParamCode.ODO_Resistivity,
                    ParamCode.ODO_ppm,
                    ParamCode.ODO_NTU,
                    ParamCode.ODO_Sigma,
                    ParamCode.ODO_Sigma_T,
                    ParamCode.Conveyed_Position_Foot,
                    ParamCode.Conveyed_Position_Meter,
                    ParamCode.Conveyed_Position_Ft,
                    ParamCode.Conveyed_Position_M,
                    ParamCode.CALTIME,
                    ParamCode.RefTemp,
                    ParamCode.SENSORPWR,
                    ParamCode.POWER2,
                    ParamCode.RTC_inv,
                    ParamCode.SONDEDATE
                };

        /// <summary>
        /// Returns the shared static list itself rather than a copy, so no new collection is built
        /// per call.
        /// </summary>
        public IEnumerable<ParamCode> AvailableParams
        {
            get { return ParamCodes; }
        }
    }
}
