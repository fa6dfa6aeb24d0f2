/*
 * Maps the localization service's current culture to the handheld's language and number radix
 * settings.
 */
using Talrarel.KorDss.Domain.Enums;
using Talrarel.Localization;

namespace Talrarel.KorDss.Modules.InstrumentConfig.Services
{
    public class CurrentCultureService
    {
        private readonly ILocalizationService _localizationService;

        public CurrentCultureService(ILocalizationService localizationService)
        {
            _localizationService = localizationService;
        }

        public HandheldLanguage GetCurrentHandheldLanguage()
        {
            // Any prefix that is not matched, such as ru, falls through to English.
            HandheldLanguage retVal = HandheldLanguage.English;

            // Only the two-letter prefix decides the language, so de-AT and de-DE both give
            // German. A culture name shorter than two characters makes Substring throw.
            switch (_localizationService.CurrentCulture.Name.Substring(0, 2))
            {
                case "fr"://.NET returns "fr-FR" and "fr-CA" but we need to return the instrument specific French language in both cases.
                    retVal = HandheldLanguage.French;
                    break;
                case "de":
                    retVal = HandheldLanguage.German;
                    break;
                case "es":
                    retVal = HandheldLanguage.Spanish;
                    break;
                case "it":
                    retVal = HandheldLanguage.Italian;
                    break;
                case "pt":
                    retVal = HandheldLanguage.Portuguese;
                    break;
                case "nb"://.NET returns "nb-NO" and "nn-NO" but we need to return the instrument specific norwegian
                case "nn":
                    retVal = HandheldLanguage.Norwegian;
                    break;
                case "ja":
                    retVal = HandheldLanguage.Japanese;
                    break;
                case "zh":
                    // Characters 3 and 4 of the name decide the script, so zh-CN gives Simplified
                    // and zh-TW or zh-HK gives Traditional.
                    retVal = _localizationService.CurrentCulture.Name.Substring(3, 2) == "CN"
                                 ? HandheldLanguage.ChineseSimplified
                                 : HandheldLanguage.ChineseTraditional;
                    break;
            }
            return retVal;
        }

        public RadixType GetCurrentRadixType()
        {
            // Decides by the currency decimal separator, not the number one. A comma, as in de-DE,
            // gives Continental, and anything else gives Standard.
            return _localizationService.CurrentCulture.NumberFormat.CurrencyDecimalSeparator == "," ? RadixType.Continental : RadixType.Standard;
        }
    }
}
