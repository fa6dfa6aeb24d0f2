/*
 * Holds only the recalibration prompt flag and interval, without the sensor stability fields.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Printing
{
    public class DepthSensorConfigViewModel
    {
        public bool IsRecalibrationPromptEnabled { get; set; }
        public int RecalibrationPromptInterval { get; set; }
    }
}
