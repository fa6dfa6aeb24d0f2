/*
 * Contract for reading a handheld's current configuration into an InstrumentConfig.
 */
namespace Talrarel.KorDss.Domain.Services
{
    using Talrarel.KorDss.Domain.Models.Config;
    using Talrarel.ElroLin;

    public interface IInstrumentToConfigImporter
    {
        InstrumentConfig Import(IHandheld device);
    }
}
