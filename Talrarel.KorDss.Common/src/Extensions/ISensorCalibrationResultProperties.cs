/*
 * Pairs a SensorCalibrationResult value with a display name.
 */
using Talrarel.KorDss.Common.Enums;

namespace Talrarel.KorDss.Common.Extensions
{
    public interface ISensorCalibrationResultProperties
    {
        SensorCalibrationResult SensorCalibrationResult { get; }
        string Name { get; }
    }
}
