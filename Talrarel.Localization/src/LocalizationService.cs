/*
 * Holds the translation dictionaries for a set of languages and tracks which culture the
 * application displays. Supported cultures are the languages themselves plus, where the system
 * knows it, each language combined with the region of the culture in effect at construction. The
 * current culture lives in the thread's UI culture and is mirrored into a cached field, so a
 * thread that reads CurrentCulture first adopts the last culture that was set. Translate picks the
 * dictionary whose language part matches the current culture and returns an empty string for
 * unknown keys.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Talrarel.Localization
{
    public class LocalizationService : ILocalizationService, INotifyPropertyChanged, ICurrentCultureProvider
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private readonly IList<Language> _translations;
        private IList<CultureInfo> _supportedCultures = new List<CultureInfo>();
        private CultureInfo _cultureCache;

        public LocalizationService(IList<Language> languages)
        {
            // Captured once; it supplies the region for generated cultures and the formatting
            // culture used when a neutral culture is selected.
            DefaultCulture = CultureInfo.CurrentCulture;

            _translations = languages;

            Thread.CurrentThread.CurrentCulture.ClearCachedData();

            // Supported cultures must be built before the current culture is validated against
            // them.
            InitializeSupportedCultures();
            InitializeCurrentCulture();
        }

        public bool IsCultureNameSupportedBySystem(string cultureName)
        {
            var allCultures = CultureInfo.GetCultures(CultureTypes.AllCultures);

            // Scans every culture the system knows on each call.
            return allCultures.Any(x => x.Name == cultureName);
        }

        private void InitializeSupportedCultures()
        {
            // CultureInfo.GetCultureInfo throws CultureNotFoundException for a language name the
            // system does not know.
            var detectedpLanguages = _translations.Select(t => CultureInfo.GetCultureInfo(t.Name)).ToList();
            _supportedCultures = new List<CultureInfo>(detectedpLanguages);
            foreach (var languageCulture in detectedpLanguages)
            {
                // For example, language "fr" with default culture "en-GB" yields "fr-GB", which is
                // added only if the system knows it and it is not already listed.
                var newCultureName = GenerateNewCultureNameFromLanguageAndRegionalCultures(languageCulture, DefaultCulture);
                if (IsCultureNameSupportedBySystem(newCultureName) && _supportedCultures.All(x => x.Name != newCultureName))
                    _supportedCultures.Add(GenerateNewCultureFromLanguageAndRegionalCultures(languageCulture, DefaultCulture));
            }
        }

        public string GenerateNewCultureNameFromLanguageAndRegionalCultures(
            CultureInfo languageCulture,
            CultureInfo regionCulture)
        {
            var languageCultureParts = languageCulture.Name.Split('-');
            var regionCultureParts =
                regionCulture.Name.Split('-');

            // A region culture without a region part, such as "en" or the invariant culture,
            // yields "en-US" whatever the language.
            if (languageCultureParts.Length >= 1 && regionCultureParts.Length >= 2)
                return languageCultureParts[0] + '-'
                       + regionCultureParts[1];
            return "en-US";
        }

        public CultureInfo GenerateNewCultureFromLanguageAndRegionalCultures(
            CultureInfo languageCulture,
            CultureInfo regionCulture)
        {
            var newCultureName = GenerateNewCultureNameFromLanguageAndRegionalCultures(
                languageCulture, regionCulture);
            return new CultureInfo(newCultureName);
        }

        private CultureInfo CurrentThreadGlobalizationCulture
        {
            get { return Thread.CurrentThread.CurrentCulture; }
            set { Thread.CurrentThread.CurrentCulture = value; }
        }

        private void InitializeCurrentCulture()
        {
            // Construction throws UnsupportedCultureException if the thread's UI culture is
            // unsupported and "en-US" is not a supported culture either, because the setter
            // validates it.
            if (!_supportedCultures.Contains(CurrentThreadLocalizationCulture))
                CurrentCulture = GetEnglishCulture();
        }

        private static CultureInfo GetEnglishCulture()
        {
            return CultureInfo.CreateSpecificCulture("en-US");
        }

        public IList<CultureInfo> SupportedCultures
        {
            get { return _supportedCultures.ToList(); }
        }

        public CultureInfo CurrentCulture
        {
            get
            {
                // Thread cultures are per thread, so a culture set on one thread is applied to
                // another thread when it reads this; with nothing cached, the null is ignored by
                // both thread setters.
                if (!IsThreadCultureSynchronized())
                    UpdateThreadCulture(_cultureCache);

                return CurrentThreadLocalizationCulture;
            }
            set
            {
                ThrowIfUnsupported(value);
                // Assigning the culture the thread already has changes nothing and raises no
                // event.
                if (CurrentThreadLocalizationCulture == value)
                    return;

                // The cache is stored first so other threads can resynchronize to it in the
                // getter.
                _cultureCache = value;
                UpdateThreadCulture(value);

                var handler = PropertyChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs("CurrentCulture"));
            }
        }

        public CultureInfo DefaultCulture { get; private set; }

        private bool IsThreadCultureSynchronized()
        {
            return CurrentThreadLocalizationCulture == _cultureCache;
        }

        private void UpdateThreadCulture(CultureInfo value)
        {
            CurrentThreadLocalizationCulture = value;
            UpdateGlobalization(value);
        }

        private void UpdateGlobalization(CultureInfo value)
        {
            if (value != null)
                CurrentThreadGlobalizationCulture = value.IsNeutralCulture ? DefaultCulture : value;
        }

        private CultureInfo CurrentThreadLocalizationCulture
        {
            get { return Thread.CurrentThread.CurrentUICulture; }
            set
            {
                if (value != null)
                    Thread.CurrentThread.CurrentUICulture = value;
            }
        }

        private void ThrowIfUnsupported(CultureInfo culture)
        {
            if (!_supportedCultures.Contains(culture))
                throw new UnsupportedCultureException(culture.Name);
        }

        public string Translate(string key)
        {
            var dictionary = GetDictionaryForCurrentCulture();
            var value = string.Empty;
            // A missing key yields an empty string, which BaseTranslationService treats as
            // untranslated.
            return dictionary.TryGetValue(key, out value) ? value : string.Empty;
        }

        private Dictionary<string, string> GetDictionaryForCurrentCulture()
        {
            // Only the language part is compared, so "fr-CA" uses the first language whose name
            // starts with "fr"; First throws InvalidOperationException if none matches.
            return _translations.First(t => t.Name.Split('-').First() == CurrentCulture.Name.Split('-').First()).Dictionary;
        }

        public void SetCurrentCulture(string currentLanguage)
        {
            // Matches by native name, e.g. "français"; throws InvalidOperationException if no
            // supported culture has that name.
            CurrentCulture = SupportedCultures.First(lang => lang.NativeName == currentLanguage);
        }

        public void SetCurrentCulture(CultureInfo cultureInfo)
        {
            CurrentCulture = cultureInfo;
        }
    }
}
