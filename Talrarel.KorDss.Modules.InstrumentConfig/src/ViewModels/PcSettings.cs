/*
 * Exposes the current handheld language and radix type by asking CurrentCultureService on every
 * read, so nothing is cached and each value reflects the service's current state.
 */
using Talrarel.KorDss.Domain.Enums;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels
{
    public class PcSettings : IPcSettings
    {
        readonly CurrentCultureService _currentCultureService;

        public HandheldLanguage CurrentLanguage
        {
            get { return _currentCultureService.GetCurrentHandheldLanguage(); }
        }

        public RadixType CurrentRadixType
        {
            get { return _currentCultureService.GetCurrentRadixType(); }
        }

        public PcSettings(CurrentCultureService currentCultureService)
        {
            _currentCultureService = currentCultureService;
        }
    }
}
