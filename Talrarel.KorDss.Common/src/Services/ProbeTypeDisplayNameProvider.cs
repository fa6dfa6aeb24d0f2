/*
 * Maps probe types to human-readable names through a fixed static table, and supplies fixed labels
 * for conductivity, temperature, pH and ORP. GetName looks a type up in the table and returns an
 * empty string for types the table lacks, so it does not throw on an unmapped value. The table is
 * shared by all instances and is not modified after type initialization.
 */
using System.Collections.Generic;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Interfaces;

namespace Talrarel.KorDss.Common.Services
{
    public class ProbeTypeDisplayNameProvider : INameProvider<ProbeType>
    {
        /// <summary>
        /// Built once per type; the collection initializer calls Add, so a repeated key would throw
        /// during type initialization. Many types share a label: the four depth models all read
        /// "Depth", and Unknown reads "All" while UnknownProDSS reads "Unknown".
        /// </summary>
        private static readonly IDictionary<ProbeType, string> ProbeType_DisplayName =
            new Dictionary<ProbeType, string>
                {
            { ProbeType.Unknown, "All" },
            { ProbeType.TalrarelPurgingAmmonium540A, "Ammonium" },
            { ProbeType.TalrarelAlgae600A, "Chlorophyll and BGA-PC" },
            { ProbeType.TalrarelPhycoplating600A, "Chlorophyll and BGA-PE" },
            { ProbeType.BulkHead2PortExo, "Bulkhead - 2 Port" },
            { ProbeType.BulkHead4PortExo, "Bulkhead - 4 Port" },
            { ProbeType.BulkHead5PortExo, "Bulkhead - 5 Port" },
            { ProbeType.TalrarelStandardICCA, "Cond and Temp" },
            { ProbeType.TalrarelPurgingCl530A, "Chloride" },
            { ProbeType.EXODepth500M, "Depth" },
            { ProbeType.EXODepth200M, "Depth" },
            { ProbeType.EXODepth100M, "Depth" },
            { ProbeType.EXODepth600M, "Depth" },
            { ProbeType.Empty, "Empty" },
            { ProbeType.Exo1PortSonde, "Exo1 - 4 port Sonde" },
            { ProbeType.Exo2PortSonde, "Exo2 - 6 port Sonde" },
            { ProbeType.Exo3PortSonde, "Exo3 - 8 port Sonde" },
            { ProbeType.BulkHead2Port, "Bulkhead - 2 Port" },
            { ProbeType.BulkHead4Port, "Bulkhead - 4 Port" },
            { ProbeType.BulkHead5Port, "Bulkhead - 5 Port" },
            { ProbeType.Exo1PortSondeMonitoring, "Exo1 - 4 port Sonde" },
            { ProbeType.Exo2PortSondeMonitoring, "Exo2 - 6 port Sonde" },
            { ProbeType.Exo3PortSondeMonitoring, "Exo3 - 8 port Sonde" },
            { ProbeType.ProDSSPurgingDeviceMonitoring, "ProDSS Handheld" },
            { ProbeType.EXO1PortHandheldMonitoring, "Exo Handheld" },
            { ProbeType.ProDSSPurgingDeviceGPSMonitoring, "ProDSS Handheld with GPS" },
            { ProbeType.EXOODOHandheldMonitoring, "ProDSS Handheld" },
            { ProbeType.EXOWBHPMetals, "Metal" },
            { ProbeType.TalrarelPurgingNitrate540A, "Nitrate" },
            { ProbeType.TalrarelPurgingODO600A, "ODO" },
            { ProbeType.TalrarelOpticalpHOrp600G, "pH" },
            { ProbeType.TalrarelOpticalpHOrp600M, "pH" },
            { ProbeType.TalrarelPh10LOrp10L600M, "pH" },
            { ProbeType.TalrarelPh10LOrp10LCoplated, "pH/ORP" },
            { ProbeType.TalrarelPh10AOrp10A, "pH/ORP" },
            { ProbeType.TalrarelPh100AOrp10ACoplated, "pH/ORP" },
            { ProbeType.TalrarelPh100AOrp10A, "pH/ORP" },
            { ProbeType.TalrarelOpticalpHOrp600D, "pH" },
            { ProbeType.Phloptode, "Phloptode" },
            { ProbeType.TalrarelPurgingPotassium550A, "Potassium" },
            { ProbeType.EXOSOA, "SOA" },
            { ProbeType.EXOSCATPortBig, "Turbidity" },
            { ProbeType.UnknownProDSS, "Unknown" },
            { ProbeType.VarioProParameter, "Variable Fluorometer" },
            { ProbeType.ProxWiper, "Wiper" },
            { ProbeType.ExofDOMQuinine, "fDOM" },
            { ProbeType.ProODO, "ProODO" },
                };

        /// <summary>
        /// Checks ContainsKey before indexing because the dictionary indexer throws
        /// KeyNotFoundException on an absent key; for example Empty returns "Empty", while any type
        /// not listed returns "".
        /// </summary>
        public string GetName(ProbeType probeType)
        {
            if (ProbeType_DisplayName.ContainsKey(probeType))
                return ProbeType_DisplayName[probeType];
            return "";
        }

        /// <summary>
        /// These labels are constants independent of the table, so changing a table entry such as
        /// "Cond and Temp" does not change them.
        /// </summary>
        public string GetConductivityName()
        {
            return "Conductivity";
        }

        public string GetTemperatureName()
        {
            return "Temperature";
        }

        public string GetPhName()
        {
            return "pH";
        }

        public string GetOrpName()
        {
            return "ORP";
        }
    }
}
