/*
 * Declares one ExecuteAsync call taking an InstrumentConfig; it returns void, so callers cannot
 * await it.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels
{
    using Talrarel.KorDss.Domain.Models.Config;

    public interface ISendAndSaveInstrumentConfigProcess
    {
        void ExecuteAsync(InstrumentConfig model);
    }
}
