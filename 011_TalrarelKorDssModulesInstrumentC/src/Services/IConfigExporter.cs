using Talrarel.KorDss.Domain.Models.Config;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
    /// <summary>
    /// Same signature as IConfigExportService: exports a configuration with no destination
    /// argument.
    /// </summary>
    public interface IConfigExporter
    {
        void Export(InstrumentConfig config);
    }
}
