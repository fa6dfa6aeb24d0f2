/*
 * Reports a fixed set of probe types through the IAvailableProbesProvider property, listing None
 * first, with no filtering and no outside input.
 */
using System.Collections.Generic;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Common.Services
{
    public class L3AvailableProbesProvider : IAvailableProbesProvider
    {
        public IEnumerable<ProbeType> AvailableProbes
        {
            get
            {
                // Each read builds a new list, so callers never share one instance. Several
                // entries, such as pHORP_Blue, ExoAuxiliary and Incyte7Amp, have no pattern in
                // FirmwareFileService, so GetLatestFileName returns an empty name for them.
                return new List<ProbeType>
                           {
                               ProbeType.None,
                               ProbeType.pH_ORP,
                               ProbeType.pHORP_Blue,
                               ProbeType.pHORP_Green,
                               ProbeType.pHORP_White,
                               ProbeType.DODPC,
                               ProbeType.Conductivity,
                               ProbeType.EXO_Turbidity,
                               ProbeType.Depth_MedVented,
                               ProbeType.Depth_ShallowVented,
                               ProbeType.ExoAuxiliary,
                               ProbeType.SelfAiding_WaterHydrocarbon_2,
                               ProbeType.SelfAidingAir_Carbonated_2,
                               ProbeType.PressureBaro_ShallowGauge,
                               ProbeType.PressureBaro_Base,
                               ProbeType.PressureBaro_Clam,
                               ProbeType.DODPC_proODO,
                               ProbeType.Incyte5_5Amp,
                               ProbeType.Incyte7Amp,
                           };
            }
        }
    }
}
