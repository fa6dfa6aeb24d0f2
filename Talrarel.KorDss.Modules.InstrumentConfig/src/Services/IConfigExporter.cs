/*
 * Declares an exporter that takes one InstrumentConfig; no destination is passed in.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
    using Talrarel.KorDss.Domain.Models.Config;

    public interface IConfigExporter
    {
        void Export(InstrumentConfig config);
    }
}
