namespace Talrarel.Localization
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Contains methods for translations building
    /// </summary>
    public class TranslationBuilder
    {
        /// <summary>
        /// Collects translations from translation service's properties. Property must be annotated by DefaultTranslationAttribute. 
        /// </summary>
        /// <typeparam name="T">Type inherited of <see cref="BaseTranslationService"/></typeparam>
        /// <returns>Collection of default translations</returns>
        public IEnumerable<Translation> BuildDefaults<T>() where T : BaseTranslationService
        {
            // Only public instance string properties that can be read and carry the attribute
            // count; the property name becomes the key.
            var translationService = typeof(T);

            return
                translationService
                .GetProperties(
                    BindingFlags.Instance |
                    BindingFlags.Public |
                    BindingFlags.FlattenHierarchy)
            .Where(pi => pi.CanRead && pi.PropertyType == typeof(string)).Where(pi => pi.GetCustomAttributes(true).Any(attr => attr is DefaultTranslationAttribute))
            .Select(pi => new Translation(pi.Name, pi.GetCustomAttributes(true).OfType<DefaultTranslationAttribute>().First().DefaultValue));
        }

        /// <summary>
        /// Updates language dictionaries with new default translations
        /// </summary>
        /// <param name="defaultTranslations">New default translations</param>
        /// <param name="languages">Existing language definition to be updated</param>
        /// <returns>List of updated language dictionaries</returns>
        public IEnumerable<BuildResult> UpdateTranslations(
            IEnumerable<IEnumerable<Translation>> defaultTranslations,
            IEnumerable<Language> languages = null)
        {
            //at first build default translation definition which contains all default translations in all categories
            var defaultTranslation = defaultTranslations.SelectMany(x => x);
            
            //if there are no language definitions, create default language definition with only default translations
            if (languages == null || languages.Count() == 0)
            {
                // With no languages, a single "en" language is made from the defaults alone; a key
                // repeated across categories throws here.
                return new[] { new BuildResult(true, new Language("en", defaultTranslation.ToDictionary())) };
            }

            //update the each language definition with new default translations
            var result = new List<BuildResult>();
            // Each language is rebuilt from the default keys only, so keys missing from the
            // defaults are dropped without marking the language updated.
            foreach (var lang in languages)
            {
                // Example: defaults {A, B}, language {A: "x", C: "y"} gives {A: "x", B: default}
                // with updated true; C is lost.
                var updated = false;
                var dic = new Dictionary<string, string>();
                foreach (var defTrans in defaultTranslation)
                {
                    // The same key in two categories is a hard error, raised on the first language
                    // processed.
                    if (dic.ContainsKey(defTrans.Key))
                    {
                        throw new Exception("Key already defined (" + defTrans.Key + ")");
                    }

                    // An existing translation always wins over the default, even when the default
                    // text has changed.
                    if (lang.Dictionary.ContainsKey(defTrans.Key))
                    {
                        //if there is value in current language definition, use it
                        dic.Add(defTrans.Key, lang.Dictionary[defTrans.Key]);
                    }
                    else
                    {
                        //if there is no value in current language definition, use default value
                        dic.Add(defTrans.Key, defTrans.Value);
                        // Set only by filling a gap; dropped keys alone leave this false.
                        updated = true;
                    }
                }

                // A fresh Language is returned; the input language and its dictionary are left
                // untouched.
                result.Add(new BuildResult(updated, new Language(lang.Name, dic)));
            }

            // One result per input language, in input order.
            return result;
        }

        /// <summary>
        /// Builds the languages from specified translation base
        /// </summary>
        /// <param name="translations">The translations.</param>
        /// <param name="cultureNames">The culture names.</param>
        /// <returns>
        /// List of Language definition files
        /// </returns>
        public IList<Language> BuildLanguages(IEnumerable<Translation> translations, IEnumerable<string> cultureNames)
        {
            // Every culture gets the same key/value copy of the translations; a repeated key
            // throws.
            return cultureNames.Select(name => new Language(name, translations.Select(kvp => new KeyValuePair<string, string>(kvp.Key, kvp.Value)).ToDictionary())).ToList();
        }
    }
}
