/*
 * Groups PhConfig and OrpConfig settings; only PhConfig carries a buffer type.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Printing
{
    public class PhOrpConfigViewModel
    {
        public PhConfigViewModel PhConfig { get; set; }
        public CalibratableSensorConfigViewModel OrpConfig { get; set; }
    }
}
