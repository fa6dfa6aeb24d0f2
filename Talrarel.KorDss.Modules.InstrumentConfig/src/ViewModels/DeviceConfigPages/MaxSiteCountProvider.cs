/*
 * Supplies a fixed maximum site count of 100.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
    internal class MaxSiteCountProvider : IMaxSiteCountProvider
    {
        public int MaxSiteCount
        {
            get { return 100; }
        }
    }
}
