/*
 * Declares a single Register call for site synchronisation.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
    public interface ISyncSiteService
    {
        void Register();
    }
}
