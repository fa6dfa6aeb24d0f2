/*
 * Declares ribbon actions for a new site, site management and all devices disconnected, plus a
 * settable enabled flag.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels
{
    public interface IInstruConfigRibbonViewModel
    {
        void CreateNewSite();
        void ManageSites();
        void ShowAllDevicesDisconnected();
        bool InstruConfigRibbonEnabled { get; set; }
    }
}
