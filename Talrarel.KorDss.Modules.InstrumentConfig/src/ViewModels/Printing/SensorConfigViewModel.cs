/*
 * Stores the auto-stable flag and stability type as text, and the stability value as a float.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Printing
{
    public class SensorConfigViewModel
    {
        public string IsAutoStableEnabled { get; set; }
        public float StabilityValue { get; set; }
        public string StabilityType { get; set; }
    }
}
