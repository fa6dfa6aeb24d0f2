/*
 * Supplies a fixed list of parameter codes that are treated as root or base parameters, the ones
 * whose values can be converted to derived parameters. The list is a static array built once for
 * the type, so every instance returns the same sequence in the declared order. It only names codes
 * and holds no conversion itself. Many listed codes, such as Ph or GPS_Lati, have no entry in
 * ParamValueConversionService, whose Convert then returns their value unchanged.
 */
using System.Collections.Generic;
using Talrarel.Common.Enums;

namespace Talrarel.Common.Services
{
    /// <summary>
    /// List of all root/base parameters that can have derived parameter.
    /// The values for base parameters will be converted to derived parameter.
    /// </summary>
    public class RootParameterProvider
    {
        //list of root/base parameters
        private static readonly IEnumerable<ParamCode> _rootParams = new[]
            {
                ParamCode.BGAPC_RFU,
                ParamCode.BGAPC_raw,
                ParamCode.BGAPC_ug_L,
                ParamCode.BGAPE_RFU,
                ParamCode.BGAPE_raw,
                ParamCode.BGAPE_ug_L,
                ParamCode.Baro_mmHg,
                ParamCode.Chlor_RFU,
                ParamCode.Chlor_raw,
                ParamCode.Chlor_ug_L,
                ParamCode.ClMINUS_mV,
                ParamCode.ClMINUS_mg_L,
                ParamCode.Cond_us_cm,
                ParamCode.DO_raw_mg_L,
                ParamCode.Depth_m,
                ParamCode.FDOM_QSU,
                ParamCode.FDOM_RFU,
                ParamCode.GPS_Lati,
                ParamCode.GPS_Long,
                ParamCode.NH3_mg_L,
                ParamCode.NH4PLUS_MINUSN_mV,
                ParamCode.NH4PLUS_MINUSN_mg_L,
                ParamCode.nLFCond_us_cm,
                ParamCode.NO3_MINUSN_mV,
                ParamCode.NO3_MINUSN_mg_L,
                ParamCode.ODOMgL,
                ParamCode.ODOSat,
                ParamCode.ODO_Local,
                ParamCode.ORPMv,
                ParamCode.ORPRawMv,
                ParamCode.Ph,
                ParamCode.PhMv,
                ParamCode.Press_psi_a,
                ParamCode.Press_psi_g,
                ParamCode.RefTemp,
                ParamCode.SPC_us_cm,
                ParamCode.Sal_psu,
                ParamCode.TDS_mg_l,
                ParamCode.Wip_Current,
                ParamCode.Temp_C,
                ParamCode.Turb_FNU,
                ParamCode.Turb_TSS_mg_L,
                ParamCode.Turb_raw,
                ParamCode.Vert_Pos_m,
                ParamCode.Wiper_Pos_V,
                ParamCode.Wip_Peak_Current,
                ParamCode.GPS_Date,
                ParamCode.GPS_Time,
                ParamCode.GPS_Altitude_m,
                ParamCode.GPS_SOG,
                ParamCode.GPS_COG,
                ParamCode.Barom_Temp,
                ParamCode.Cond_Resistance_ohm,
                ParamCode.ODO_ppm,
                ParamCode.Temp_Cal,
                ParamCode.GPS_Altitude_m
            };

        /// <summary>
        /// Returns list of root/base parameters
        /// </summary>
        public IEnumerable<ParamCode> RootParams
        {
            // Returns the shared static array itself rather than a copy, so all callers and all
            // instances see the same object.
            get
            {
                // The sequence is typed as IEnumerable, so callers only enumerate it through this
                // type; the order is the one listed above, not sorted by code value.
                return _rootParams;
            }
        }
    }
}
