/*
 * Lists the localization service's supported cultures by their native display names.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.Localization;

namespace Talrarel.KorDss.Shell.Services
{
    public class LanguagesProvider : ILanguagesProvider
    {
        private readonly ILocalizationService _localizationService;

        public LanguagesProvider(ILocalizationService localizationService)
        {
            _localizationService = localizationService;
        }

        public IEnumerable<string> Languages
        {
            get
            {
                // The culture list is fetched on each property read, and the names are projected
                // lazily when the caller enumerates the result.
                return _localizationService.SupportedCultures.Select(lang => lang.NativeName);
            }
        }
    }
}
