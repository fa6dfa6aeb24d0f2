/*
 * Combines culture switching with change notification, a list of supported cultures, building
 * culture names from a language culture and a region culture, and key translation.
 */
using System.ComponentModel;
using System.Globalization;
using System.Collections.Generic;

namespace Talrarel.Localization
{
    public interface ILocalizationService : INotifyPropertyChanged, ICurrentCultureProvider
    {
        IList<CultureInfo> SupportedCultures { get; }

        /// <summary>
        /// Settable here, alongside the SetCurrentCulture methods inherited from
        /// ICurrentCultureProvider.
        /// </summary>
        CultureInfo CurrentCulture { get; set; }
        bool IsCultureNameSupportedBySystem(string cultureName);
        string GenerateNewCultureNameFromLanguageAndRegionalCultures(CultureInfo languageCulture, CultureInfo regionCulture);
        CultureInfo GenerateNewCultureFromLanguageAndRegionalCultures(CultureInfo languageCulture, CultureInfo regionCulture);

        string Translate(string key);
    }
}
