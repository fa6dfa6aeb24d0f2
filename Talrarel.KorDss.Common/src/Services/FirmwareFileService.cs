/*
 * Finds the newest firmware file for a probe type in one directory. GetLatestFileName takes the
 * probe's wildcard pattern from a static table and lists the matching files. It sorts their names
 * newest first with FirmwareFileUtils.CompareByVersion. For the proODO probe only, it then keeps
 * the names whose prefix fits the hardware generation read from the probe's current firmware
 * version. GetLatestVersion runs the same search and reads the version from the chosen name.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.Common.Extensions;
using System;

namespace Talrarel.KorDss.Common.Services
{
    public class FirmwareFileService : IFirmwareFileService
    {
        private readonly string _firmwareDirectory;

        /// <summary>
        /// Patterns use DirectoryInfo.GetFiles wildcard syntax, and several probe types share one
        /// pattern, so they resolve to the same file. A probe type missing from this table yields
        /// an empty name.
        /// </summary>
        private static readonly Dictionary<ProbeType, string> _fileFilterMap = new Dictionary<ProbeType, string>
        {
            {ProbeType.pH_ORP, "603725-*REF_Firmware_PHORP_*.ExoSensor" }, 
            {ProbeType.TotalAlgae_PC, "603725-06REF_Firmware_TAL_PC_*.ExoSensor"},
            {ProbeType.TotalAlgae_PE, "603725-06REF_Firmware_TAL_PE_*.ExoSensor"},
            {ProbeType.SelfAidingAir_Carbonated, "L3_bulkhead*.hex"},
            {ProbeType.SelfAidingAir_Carbonated_2, "L3_bulkhead*.hex"},
            {ProbeType.SelfAidingAir_Carbonated_3, "L3_bulkhead*.hex"},
            {ProbeType.SelfAiding_WaterHydrocarbon, "L3_bulkhead*.hex"},
            {ProbeType.Conductivity, "603725-*REF_Firmware_CT_*.ExoSensor" },
            {ProbeType.Depth_MedVented, "603725-*REF_Firmware_DepthMediumNonVented*.ExoSensor" },
            {ProbeType.Depth_ShallowVented, "603725-*REF_Firmware_DepthShallowNonVented*.ExoSensor" },
            {ProbeType.Depth_DeepVented, "603725-*REF_Firmware_DepthDeepNonVented*.ExoSensor" },
            {ProbeType.Depth_Vented, "603725-*REF_Firmware_DepthBase*.ExoSensor" },
            {ProbeType.PressureBaro, "*L3_bulkhead*.hex"},
            {ProbeType.PressureBaro_VeryShallowGauge, "*L3_bulkhead*.hex"},
            {ProbeType.PressureBaro_DeepGauge, "*L3_bulkhead*.hex"},
            {ProbeType.PressureBaro_SuperDeepGauge, "*L3_bulkhead*.hex"},
            {ProbeType.PressureBaro_MediumGauge, "*L3_bulkhead*.hex"},
            {ProbeType.PressureBaro_VentedGauge, "*L3_bulkhead*.hex"},
            {ProbeType.PressureBaro_ShallowGauge, "L3_handheld*.hex"},
            {ProbeType.PressureBaro_Base, "L3_handheld*.hex"},
            {ProbeType.PressureBaro_Clam, "L3_handheld*.hex"},
            {ProbeType.Wiper, "603725-*REF_Firmware_Wiper_*.ExoSensor" },
            {ProbeType.DODPC_proODO, "65100-*REF_Firmware_ProODOprobe_*.hex"},
            {ProbeType.ExoFDOM, "603725-*REF_Firmware_fDOM_*.ExoSensor"},
            {ProbeType.EXO_Turbidity, "603725-*REF_Firmware_TURB_*.ExoSensor"},
            {ProbeType.DODPC, "603725-*REF_Firmware_ODO_*.ExoSensor" },
            {ProbeType.pH_ORP_ISEISE, "603725-*REF_Firmware_PHORP_*.ExoSensor"},
            {ProbeType.pH_ORP_ise, "603725-*REF_Firmware_PH_*.ExoSensor"},
            {ProbeType.pH_normal, "603725-*REF_Firmware_PH_*.ExoSensor"},
            {ProbeType.pH_accessory, "603725-*REF_Firmware_PHORP_*.ExoSensor"},
            {ProbeType.pHORP_Red, "603725-*REF_Firmware_PH_*.ExoSensor"},
            {ProbeType.pHORP_Black, "603725-*REF_Firmware_PHORP_*.ExoSensor"},
            {ProbeType.pHORP_Amber, "603725-*REF_Firmware_PH_*.ExoSensor"},
            {ProbeType.Incyte, "exo_soa_*.hex"}
        };

        public FirmwareFileService(string firmwareDirectory)
        {
            _firmwareDirectory = firmwareDirectory;
        }

        public string GetLatestFileName(ProbeType probe, string firmwareVersion)
        {
            if (!_fileFilterMap.ContainsKey(probe))
            {
                return "";
            }

            var directory = new DirectoryInfo(_firmwareDirectory);

            // GetFiles throws DirectoryNotFoundException if the directory is missing, and it
            // searches only the top directory, not subfolders.
            var files = directory.GetFiles(_fileFilterMap[probe]).ToList();

            // Sorting in descending order puts the highest version first, so after any filtering
            // the first remaining name is the latest.
            var fileNames = files.Select(f => f.Name).OrderByDescending(f => f, Comparer<string>.Create(FirmwareFileUtils.CompareByVersion)).ToList();

            if (fileNames.Count == 0)
            {
                return "";
            }

            // Both checks are false for every other probe and their tests are opposite, so at most
            // one filter runs. A filter can empty the list, and then the method returns an empty
            // string.
            if (IsProOdoVersion1Hardware(probe, firmwareVersion))
            {
                fileNames = GetProOdoVersion1FirmwareFiles(fileNames);
                }
            else if (IsProOdoVersion2Hardware(probe, firmwareVersion))
            {
                fileNames = GetProOdoVersion2FirmwareFiles(fileNames);
            }
            
            return fileNames.FirstOrDefault() ?? "";
        }

        private static bool IsProOdoVersion2Hardware(ProbeType probe, string firmwareVersion)
        {
            if (probe == ProbeType.DODPC_proODO)
            {
                // The part before the first dot is taken as the major number, so "3.1.0" gives 3
                // and selects the 65100-02 files. A null version throws NullReferenceException, an
                // empty one throws InvalidOperationException, and a non-numeric major part throws
                // FormatException.
                return Int32.Parse(firmwareVersion.Split(new []{"."}, StringSplitOptions.RemoveEmptyEntries).First()) >= 3;
            }

            return false;
        }

        private static List<string> GetProOdoVersion2FirmwareFiles(List<string> fileNames)
        {
            // Where keeps the descending version order, so the first name is still the latest
            // within this prefix.
            fileNames = fileNames.Where(x => x.StartsWith("65100-02")).ToList();
            return fileNames;
        }

        private static List<string> GetProOdoVersion1FirmwareFiles(List<string> fileNames)
        {
            fileNames = fileNames.Where(x => x.StartsWith("65100-01")).ToList();
            return fileNames;
        }

        private static bool IsProOdoVersion1Hardware(ProbeType probe, string firmwareVersion)
        {
            if (probe == ProbeType.DODPC_proODO)
            {
                // This uses the same major-number parse as the check above with the opposite test,
                // so "2.4" gives 2 and selects the 65100-01 files.
                return Int32.Parse(firmwareVersion.Split(new[] { "." }, StringSplitOptions.RemoveEmptyEntries).First()) < 3;
            }

            return false;
        }

        /// <summary>
        /// GetVersion is called on the chosen name, including the empty string returned when
        /// nothing matched or the probe has no pattern.
        /// </summary>
        public string GetLatestVersion(ProbeType probe, string firmwareVersion)
        {
            return GetLatestFileName(probe, firmwareVersion).GetVersion();
        }
    }
}
