/*
 * Maps a base measurement parameter to the parameters computed from it, mostly other units of the
 * same quantity such as Temp_C to Temp_F and Temp_K. One static dictionary, built once, serves
 * every instance. Lookups go through GetDerivedParams, which never returns null.
 */
using System.Collections.Generic;
using Talrarel.Common.Enums;

namespace Talrarel.Common.Services
{
	public class DerivedParamCodeService
	{
		/// <summary>
		/// 																	*************IMPORTANT************
		///                                   *** If changed must also alter the list of calibratable params ***
		/// </summary>
		private static readonly IDictionary<ParamCode, IEnumerable<ParamCode>> baseParam_derivedParam = new Dictionary<ParamCode, IEnumerable<ParamCode>>
		{
			{ParamCode.Baro_mmHg, new List<ParamCode>
				{
					ParamCode.Baro_mbar, 
					ParamCode.Baro_atm, 
					ParamCode.Baro_inHg, 
					ParamCode.Baro_kpa, 
					ParamCode.Baro_psi
				}
			},
			{ParamCode.ODOMgL, new List<ParamCode>
				{
					ParamCode.ODO_ppm,
				}
			},
			{ParamCode.ODOSat, new List<ParamCode>
				{
					ParamCode.ODO_LocalB,
				}
			},
			{ParamCode.Cond_us_cm, new List<ParamCode>
			    {
			        ParamCode.Cond_ms_cm, 
                    ParamCode.Cond_Resistance_ohm
			    }
			},
			{ParamCode.Depth_m, new List<ParamCode>
			    {
			        ParamCode.Depth_ft
			    }
			},
            {ParamCode.GPS_Altitude_m, new List<ParamCode>
			    {
			        ParamCode.GPS_Altitude_ft
			    }
			},
			{ParamCode.FDOM_QSU, new List<ParamCode>
			    {
			        ParamCode.FDOM_ppb
			    }
			},
			{ParamCode.nLFCond_us_cm, new List<ParamCode>
			    {
			        ParamCode.nLFCond_ms_cm
			    }
			},
			{ParamCode.Press_psi_a, new List<ParamCode>
			    {
			        ParamCode.Press_bar_a
			    }
			},
			{ParamCode.Press_psi_g, new List<ParamCode>
			    {
			        ParamCode.Press_bar_g
			    }
			},
			{ParamCode.SPC_us_cm, new List<ParamCode>
			    {
			        ParamCode.SPC_ms_cm
			    }
			},
			{ParamCode.Sal_psu, new List<ParamCode>
			    {
			        ParamCode.Sal_ppt, 
					ParamCode.Sigma_T,
				    ParamCode.Sigma
			    }
			},
			{ParamCode.TDS_mg_l, new List<ParamCode>
			    {
			        ParamCode.TDS_g_l,
                    ParamCode.TDS_kg_l
			    }
			},
			{ParamCode.Temp_C, new List<ParamCode>
			    {
			        ParamCode.Temp_F,
				    ParamCode.Temp_K
			    }
			},
			{ParamCode.Turb_FNU, new List<ParamCode>
			    {
			        ParamCode.Turb_NTU
			    }
			},
			{ParamCode.Turb_TSS_mg_L, new List<ParamCode>
			    {
			        ParamCode.Turb_TSS_g_L
			    }
			},
			{ParamCode.Vert_Pos_m, new List<ParamCode>
			    {
			        ParamCode.Vert_Pos_ft
			    }
			}
		};


		/// <summary>
		/// Returns the derived codes stored for a base code. A code that is not a key, including
		/// codes that are themselves derived such as Temp_F or Baro_psi, gets an empty list, so
		/// callers can enumerate the result without a null check.
		/// </summary>
		public IEnumerable<ParamCode> GetDerivedParams(ParamCode baseParam)
		{
			// The check guards the indexer, which would throw KeyNotFoundException for a code
			// without an entry.
			if (baseParam_derivedParam.ContainsKey(baseParam))
			{
				return baseParam_derivedParam[baseParam];
			}

			// A new empty list is made on each miss.
			return new List<ParamCode>();
		}
	}
}
