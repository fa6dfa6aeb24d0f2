/*
 * Maps a sensor calibration result to a status icon stored as a resource in the
 * Talrarel.KorDss.Common assembly. The icon is loaded through ImageSourceHelper.
 */
using System.Windows.Media;
using Talrarel.KorDss.Common.Enums;
using Talrarel.KorDss.Common.Utilities;

namespace Talrarel.KorDss.Common.Extensions
{
    public static class SensorCalibrationResultExtensions
    {
        public static ImageSource ImageSource(this SensorCalibrationResult sensorCalResult)
        {
            ImageSource imageSource;
            switch (sensorCalResult)
            {
                case SensorCalibrationResult.Calibrated:
                    // Each call builds a new frame through ImageSourceHelper; nothing is cached
                    // here.
                    imageSource = ImageSourceHelper.DoGetImageSourceFromResource("Talrarel.KorDss.Common", "/Images/greenCheckmark.png");
                    break;
                case SensorCalibrationResult.Uncalibrated:
                    imageSource = ImageSourceHelper.DoGetImageSourceFromResource("Talrarel.KorDss.Common", "/Images/redX.png");
                    break;
                // Rejected, Aborted and any undefined numeric value all land here and share the
                // Unknown icon.
                default:
                    imageSource = ImageSourceHelper.DoGetImageSourceFromResource("Talrarel.KorDss.Common", "/Images/Unknown.png");
                    break;
            }

            return imageSource;
        }
    }
}
