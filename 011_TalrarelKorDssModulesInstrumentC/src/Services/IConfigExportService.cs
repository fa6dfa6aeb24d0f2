using Talrarel.KorDss.Domain.Models.Config;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
    /// <summary>
    /// Exports one instrument configuration. No destination is passed.
    /// </summary>
    public interface IConfigExportService
    {
        void Export(InstrumentConfig config);
    }
}
