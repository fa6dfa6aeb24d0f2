/*
 * Defines a single Startup entry point for the view-data startup service.
 */
namespace Talrarel.KorDss.Modules.DataView.Services
{
    public interface IViewDataStartupService
    {
        void Startup();
    }
}
