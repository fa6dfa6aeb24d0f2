/*
 * Exposes one read-only integer giving the maximum site count.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.DeviceConfigPages
{
    public interface IMaxSiteCountProvider
    {
        int MaxSiteCount { get; }
    }
}
