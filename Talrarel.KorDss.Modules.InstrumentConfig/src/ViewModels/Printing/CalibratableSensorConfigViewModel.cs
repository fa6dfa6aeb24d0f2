/*
 * Adds a recalibration prompt flag and interval to the printed sensor settings.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Printing
{
    public class CalibratableSensorConfigViewModel : SensorConfigViewModel
    {
        public bool IsRecalibrationPromptEnabled { get; set; }
        public int RecalibrationPromptInterval { get; set; }
    }
}
