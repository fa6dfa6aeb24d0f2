/*
 * Contract for writing an instrument configuration onto a given handheld device.
 */
namespace Talrarel.KorDss.Domain.Services
{
    using Talrarel.KorDss.Domain.Models.Config;
    using Talrarel.ElroLin;

    public interface IConfigToInstrumentExporter
    {
        void Export(InstrumentConfig instrumentConfig, IHandheld device);
    }
}
