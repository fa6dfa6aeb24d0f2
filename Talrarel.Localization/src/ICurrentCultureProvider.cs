/*
 * Exposes a default culture and switches the current culture, given a name or CultureInfo.
 */
using System.Globalization;

namespace Talrarel.Localization
{
    public interface ICurrentCultureProvider
    {
        CultureInfo DefaultCulture { get; }

        void SetCurrentCulture(string currentLanguage);
        void SetCurrentCulture(CultureInfo cultureInfo);
    }
}
