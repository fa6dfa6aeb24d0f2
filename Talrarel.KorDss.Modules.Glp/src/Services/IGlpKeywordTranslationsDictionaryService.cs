/*
 * Exposes a string-keyed dictionary whose values each hold a list of accepted translations.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Modules.Glp.Domain;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    public interface IGlpKeywordTranslationsDictionaryService
    {
        Dictionary<string, IGlpKeywordTranslationsCollection> TranslationsDictionary { get; }
    }
}
