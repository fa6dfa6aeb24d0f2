/*
 * Declares a service that exports one InstrumentConfig, with no destination argument.
 */
namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
    using Talrarel.KorDss.Domain.Models.Config;

    public interface IConfigExportService
    {
        void Export(InstrumentConfig config);
    }
}
