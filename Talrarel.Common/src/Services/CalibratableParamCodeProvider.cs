/*
 * Exposes the fixed list of parameter codes that can be calibrated, held in one static array
 * shared by every instance.
 */
using System.Collections.Generic;
using Talrarel.Common.Enums;

namespace Talrarel.Common.Services
{
	public class CalibratableParamCodeProvider
	{
		/// <summary>
		/// Callers get the shared array as a plain sequence, in the order declared below.
		/// </summary>
		public IEnumerable<ParamCode> CalibratableParams { get { return _calibratableParams; } }

		/// <summary>
		/// Lists some derived codes such as Depth_ft, ODO_LocalB and Turb_NTU alongside their base
		/// codes; the base-to-derived map in DerivedParamCodeService is meant to stay in step with
		/// it.
		/// </summary>
		private static readonly IList<ParamCode> _calibratableParams = new[]{
			ParamCode.Baro_mmHg,
			ParamCode.BGAPC_RFU,
			ParamCode.BGAPC_ug_L,
			ParamCode.BGAPE_RFU,
			ParamCode.BGAPE_ug_L,
			ParamCode.Chlor_RFU,
			ParamCode.Chlor_ug_L,
			ParamCode.ClMINUS_mg_L,
			ParamCode.Cond_ms_cm,
			ParamCode.Cond_us_cm,
			ParamCode.Depth_ft,
			ParamCode.Depth_m,
			ParamCode.FDOM_QSU,
			ParamCode.FDOM_RFU,
			ParamCode.FDOM_ppb,
			ParamCode.NH3_mg_L,
			ParamCode.NH4PLUS_MINUSN_mg_L,
			ParamCode.nLFCond_ms_cm,
			ParamCode.nLFCond_us_cm,
			ParamCode.NO3_MINUSN_mg_L,
			ParamCode.ODOMgL,
			ParamCode.ODOSat,
			ParamCode.ODO_Local,
			ParamCode.ODO_LocalB,
			ParamCode.ORPMv,
			ParamCode.Ph,
			ParamCode.SPC_ms_cm,
			ParamCode.SPC_us_cm,
			ParamCode.Sal_ppt,
			ParamCode.Sal_psu,
			ParamCode.Turb_FNU,
			ParamCode.Vert_Pos_ft,
			ParamCode.Wiper_Pos_V,
			ParamCode.Turb_NTU,
		};
	}
}
