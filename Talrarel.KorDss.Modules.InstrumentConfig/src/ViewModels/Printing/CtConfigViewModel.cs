/*
 * Pairs calibratable Conductivity settings with plain Temperature sensor settings for printing.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Printing
{
    public class CtConfigViewModel
    {
        public CalibratableSensorConfigViewModel Conductivity { get; set; }
        public SensorConfigViewModel Temperature { get; set; }
    }
}
