/*
 * Maps each calibration result value to a properties object and exposes its display name as an
 * extension method. DisplayName looks the value up in a static dictionary built once per type
 * load; a value with no entry makes the dictionary indexer throw KeyNotFoundException.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Common.Enums;

namespace Talrarel.KorDss.Common.Extensions
{
    public static class SensorCalibrationResultExtension
    {
        public static string DisplayName(this SensorCalibrationResult sensorCalibrationResult)
        {
            return SensorCalibrationResultPropertiesClasses[sensorCalibrationResult].Name;
        }

        /// <summary>
        /// Holds one shared instance per listed result value, reused by every call.
        /// </summary>
        private static readonly Dictionary<SensorCalibrationResult, ISensorCalibrationResultProperties> SensorCalibrationResultPropertiesClasses =
            new Dictionary
            <SensorCalibrationResult, ISensorCalibrationResultProperties>
                {
                    {SensorCalibrationResult.Uncalibrated, new SensorCalibrationResult_Uncalibrated()},
                    {SensorCalibrationResult.Calibrated, new SensorCalibrationResult_Calibrated()},
                    {SensorCalibrationResult.Aborted, new SensorCalibrationResult_Aborted()},
                    {SensorCalibrationResult.Rejected, new SensorCalibrationResult_Rejected()},
                };

    }
}
