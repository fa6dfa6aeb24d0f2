/*
 * Exports an instrument configuration to a handheld. Each Export call builds a fresh applicator
 * from the given device and the stored PC settings, then applies the whole configuration in a
 * single call.
 */
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.ZenteNo.Configuration;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.ZenteNo.Services
{
    public class ConfigToInstrumentExporter : IConfigToInstrumentExporter
    {
        private readonly IPcSettings _pcSettings;

        public ConfigToInstrumentExporter(IPcSettings pcSettings)
        {
            _pcSettings = pcSettings;
        }

        public void Export(InstrumentConfig instrumentConfig, IHandheld device)
        {
            // The applicator is created for each call because it is bound to the device passed
            // into that call.
            var instApplicator = new InstrumentConfigApplicator(device, _pcSettings);
            instApplicator.ApplyConfig(instrumentConfig);
        }
    }
}
