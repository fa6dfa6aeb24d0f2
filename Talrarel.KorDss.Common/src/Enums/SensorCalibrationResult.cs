/*
 * Calibration outcomes with fixed values; Uncalibrated is 0, so it is the enum's default.
 */
namespace Talrarel.KorDss.Common.Enums
{
    public enum SensorCalibrationResult
    {
        Rejected = 3,
        Aborted = 2,
        Calibrated = 1,
        Uncalibrated = 0
    }
}
