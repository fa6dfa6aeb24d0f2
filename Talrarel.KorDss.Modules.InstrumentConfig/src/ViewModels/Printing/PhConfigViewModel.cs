/*
 * Adds the buffer type, as text, to calibratable sensor settings.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Printing
{
    public class PhConfigViewModel : CalibratableSensorConfigViewModel
    {
        public string BufferType { get; set; }
    }
}
