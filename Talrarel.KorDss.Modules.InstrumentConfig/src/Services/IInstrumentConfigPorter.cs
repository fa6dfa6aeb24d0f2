/*
 * Declares two-way file transfer: Export writes an InstrumentConfig to a path, and Import reads
 * one back from a path.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
    using Talrarel.KorDss.Domain.Models.Config;

    public interface IInstrumentConfigPorter
    {
        void Export(InstrumentConfig config, string filepath);
        InstrumentConfig Import(string filepath);
    }
}
