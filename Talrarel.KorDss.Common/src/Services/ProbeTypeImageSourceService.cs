/*
 * Turns a probe type into an icon by looking up a file name in a static table, prefixing it with
 * the /Images folder, and passing that path with the assembly name to ImageSourceHelper. Each call
 * builds the path afresh; nothing is cached here beyond the table itself. Types absent from the
 * table produce null, so callers must handle a missing icon.
 */
using System.Collections.Generic;
using System.Windows.Media;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Common.Services
{
    /// <summary>
    /// Resolves a probe type to an icon image held in the Talrarel.KorDss.Common assembly under
    /// /Images.
    /// </summary>
    public class ProbeTypeImageSourceService : IProbeTypeImageSourceService
    {
        /// <summary>
        /// Many types share a file, such as every bulkhead variant using bulkhead.png, and several
        /// types point to Unknown.png. Values are plain file names relative to /Images, and a
        /// repeated key would make the initializer's Add throw at type initialization.
        /// </summary>
        private static readonly IDictionary<ProbeType, string> _probeType_ImageSource =
            new Dictionary<ProbeType, string>
                {
                    { ProbeType.Unknown, "Unknown.png" },
                    { ProbeType.TalrarelPurgingAmmonium540A, "AmmoniumSmall.png" },
                    { ProbeType.TalrarelAlgae600A, "TotalAlgaeBGA-PCSmall.png" },
                    { ProbeType.TalrarelPhycoplating600A, "TotalAlgaeBGA-PESmall.png" },
                    { ProbeType.BulkHead2PortExo, "bulkhead.png" },
                    { ProbeType.BulkHead4PortExo, "bulkhead.png" },
                    { ProbeType.BulkHead5PortExo, "bulkhead.png" },
                    { ProbeType.TalrarelStandardICCA, "ConductivityTempSmall.png" },
                    { ProbeType.TalrarelPurgingCl530A, "ChlorideSmall.png" },
                    { ProbeType.EXODepth500M, "DepthSmall.png" },
                    { ProbeType.EXODepth200M, "DepthSmall.png" },
                    { ProbeType.EXODepth100M, "DepthSmall.png" },
                    { ProbeType.EXODepth600M, "DepthSmall.png" },
                    { ProbeType.Empty, "Unknown.png" },
                    { ProbeType.Exo1PortSonde, "EXO1SondeSmall.png" },
                    { ProbeType.Exo2PortSonde, "EXO2SondeSmall.png" },
                    { ProbeType.Exo3PortSonde, "EXO2SondeSmall.png" },
                    { ProbeType.BulkHead2Port, "bulkhead.png" },
                    { ProbeType.BulkHead4Port, "bulkhead.png" },
                    { ProbeType.BulkHead5Port, "bulkhead.png" },
                    { ProbeType.Exo1PortSondeMonitoring, "EXO1SondeSmall.png" },
                    { ProbeType.Exo2PortSondeMonitoring, "EXO2SondeSmall.png" },
                    { ProbeType.Exo3PortSondeMonitoring, "EXO2SondeSmall.png" },
                    { ProbeType.ProDSSPurgingDeviceMonitoring, "ProODO.png" },
                    { ProbeType.EXO1PortHandheldMonitoring, "ProODO.png" },
                    { ProbeType.ProDSSPurgingDeviceGPSMonitoring, "ProODO.png" },
                    { ProbeType.EXOODOHandheldMonitoring, "ProODO.png" },
                    { ProbeType.EXOWBHPMetals, "Unknown.png" },
                    { ProbeType.TalrarelPurgingNitrate540A, "NitrateSmall.png" },
                    { ProbeType.TalrarelPurgingODO600A, "OpticalDOSmall.png" },
                    { ProbeType.TalrarelOpticalpHOrp600G, "pHSmall.png" },
                    { ProbeType.TalrarelOpticalpHOrp600M, "pHSmall.png" },
                    { ProbeType.TalrarelPh10LOrp10L600M, "pHORPsmall.png" },
                    { ProbeType.TalrarelPh10LOrp10LCoplated, "pHORPsmall.png" },
                    { ProbeType.TalrarelPh10AOrp10A, "pHORPSmall.png" },
                    { ProbeType.TalrarelPh100AOrp10ACoplated, "pHSmall.png" },
                    { ProbeType.TalrarelPh100AOrp10A, "pHORPsmall.png" },
                    { ProbeType.TalrarelOpticalpHOrp600D, "pHSmall.png" },
                    { ProbeType.Phloptode, "Unknown.png" },
                    { ProbeType.TalrarelPurgingPotassium550A, "Unknown.png" },
                    { ProbeType.EXOSOA, "Unknown.png" },
                    { ProbeType.EXOSCATPortBig, "TurbiditySmall.png" },
                    { ProbeType.UnknownProDSS, "Unknown.png" },
                    { ProbeType.VarioProParameter, "Unknown.png" },
                    { ProbeType.ProxWiper, "WiperSmall.png" },
                    { ProbeType.ExofDOMQuinine, "FDOMSmall.png" },
                    { ProbeType.ProODO, "OpticalDOSmall.png" }
                };

        /// <summary>
        /// Does a ContainsKey check and then an indexer lookup on the same key, so an unmapped type
        /// never reaches the resource helper.
        /// </summary>
        public ImageSource GetImageSource(ProbeType probeType)
        {
            if (_probeType_ImageSource.ContainsKey(probeType))
            {
                // For EXODepth100M the entry DepthSmall.png becomes "/Images/DepthSmall.png"; the
                // leading slash is part of the path handed to the helper.
                string resourceFilePath =
                    string.Format("/Images/{0}", _probeType_ImageSource[probeType]);
                // The assembly name is passed as a literal, so moving the images to another
                // assembly means changing this string as well as the table.
                return Utilities.ImageSourceHelper.DoGetImageSourceFromResource("Talrarel.KorDss.Common",
                                                                             resourceFilePath);
            }
            // Null, not a default image, is the result for unmapped types; Unknown.png is returned
            // only for types whose entry lists it.
            return null;
        }
    }
}
