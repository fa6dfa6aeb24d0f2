/*
 * Declares a single parameterless Startup call for instrument configuration.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
    public interface IInstrumentConfigStartupService
    {
        void Startup();
    }
}
