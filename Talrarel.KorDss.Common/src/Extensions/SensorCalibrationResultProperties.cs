/*
 * Defines one small class per calibration result, each setting its enum value and display text in
 * its constructor, and the extension's lookup table holds one instance of each. Only these
 * subclasses can assign the two properties, because the setters are protected.
 */
using Talrarel.KorDss.Common.Enums;

namespace Talrarel.KorDss.Common.Extensions
{
    /// <summary>
    /// If created directly, both properties keep their defaults: the enum's zero value and a null
    /// Name.
    /// </summary>
    public class BaseSensorCalibrationResultProperties : ISensorCalibrationResultProperties
    {
        public SensorCalibrationResult SensorCalibrationResult { get; protected set; }

        public string Name { get; protected set; }
    }

    public class SensorCalibrationResult_Aborted : BaseSensorCalibrationResultProperties
    {
        public SensorCalibrationResult_Aborted()
        {
            SensorCalibrationResult = SensorCalibrationResult.Aborted;
            Name = "Aborted";
        }
    }

    public class SensorCalibrationResult_Calibrated : BaseSensorCalibrationResultProperties
    {
        public SensorCalibrationResult_Calibrated()
        {
            SensorCalibrationResult = SensorCalibrationResult.Calibrated;
            Name = "Calibrated";
        }
    }

    public class SensorCalibrationResult_Uncalibrated : BaseSensorCalibrationResultProperties
    {
        public SensorCalibrationResult_Uncalibrated()
        {
            SensorCalibrationResult = SensorCalibrationResult.Uncalibrated;
            Name = "Uncalibrated";
        }
    }

    public class SensorCalibrationResult_Rejected : BaseSensorCalibrationResultProperties
    {
        public SensorCalibrationResult_Rejected()
        {
            SensorCalibrationResult = SensorCalibrationResult.Rejected;
            Name = "Rejected";
        }
    }
}
