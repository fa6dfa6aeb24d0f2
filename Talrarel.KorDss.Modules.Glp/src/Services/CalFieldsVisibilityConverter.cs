using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.KorDss.Common.Services;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    /// <summary>
    /// Tells which calibration fields a record of a parameter carries, so the view, the print
    /// preview and the CSV export show the same ones. Parameters are grouped by their display
    /// name, which the codes of one quantity share (every pH code reads "pH").
    /// </summary>
    public static class CalFieldsVisibilityConverter
    {
        private static readonly ParamCodeStringService ParamCodeStringService = new ParamCodeStringService();
        private static readonly string[] ConductivityNames = { "Cond", "Sp Cond", "nLFCond" };
        private static readonly string[] SensorValueNames = ConductivityNames.Concat(new[] { "pH", "ORP", "Turbidty", "NH4+ -N", "NO3 -N", "Cl-", "Chlorophyll", "BGA PC", "BGA PE", "fDOM" }).ToArray();
        private static readonly string[] OffsetNames = { "ORP", "Depth", "Barometer" };

        /// <summary>
        /// Gain: the ODO sensor's gain.
        /// </summary>
        public static bool IsGainVisible(ParamCode paramCode)
        {
            return NameOf(paramCode) == "ODO";
        }

        /// <summary>
        /// Sensor value: the reading of the sensors that calibrate against a standard solution.
        /// </summary>
        public static bool IsSensorValueVisible(ParamCode paramCode)
        {
            return SensorValueNames.Contains(NameOf(paramCode));
        }

        /// <summary>
        /// Slope and slope percent: pH only.
        /// </summary>
        public static bool IsSlopeVisible(ParamCode paramCode)
        {
            return NameOf(paramCode) == "pH";
        }

        /// <summary>
        /// Pre calibration value: the sensors calibrated to a reading rather than a solution.
        /// </summary>
        public static bool IsPreCalValueVisible(ParamCode paramCode)
        {
            return IsMethodVisible(paramCode) || OffsetNames.Contains(NameOf(paramCode));
        }

        /// <summary>
        /// Cell constant: conductivity only.
        /// </summary>
        public static bool IsCellConstantVisible(ParamCode paramCode)
        {
            return ConductivityNames.Contains(NameOf(paramCode));
        }

        /// <summary>
        /// Calibration offset: the parameters calibrated by an offset.
        /// </summary>
        public static bool IsCalOffsetVisible(ParamCode paramCode)
        {
            return OffsetNames.Contains(NameOf(paramCode));
        }

        /// <summary>
        /// Method: ODO, calibrated in air, to a mg/L value or at zero.
        /// </summary>
        public static bool IsMethodVisible(ParamCode paramCode)
        {
            return IsGainVisible(paramCode);
        }

        /// <summary>
        /// Raw value: no GLP record, from the handheld or from an XML file, carries one.
        /// </summary>
        public static bool IsRawValueVisibile(ParamCode paramCode)
        {
            return false;
        }

        private static string NameOf(ParamCode paramCode)
        {
            string name;
            return ParamCodeNames.TryGetValue(paramCode, out name) ? name : string.Empty;
        }

        /// <summary>
        /// The display names of the codes that have one.
        /// </summary>
        private static readonly IDictionary<ParamCode, string> ParamCodeNames = ParamCodeNamesOf();

        private static IDictionary<ParamCode, string> ParamCodeNamesOf()
        {
            var names = new Dictionary<ParamCode, string>();
            foreach (ParamCode paramCode in System.Enum.GetValues(typeof(ParamCode)))
            {
                try
                {
                    names[paramCode] = ParamCodeStringService.GetName(paramCode);
                }
                catch (KeyNotFoundException)
                {
                }
            }
            return names;
        }
    }
}
