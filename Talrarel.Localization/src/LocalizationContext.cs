using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrarel.Localization
{
    /// <summary>
    /// Process-wide registry of translation services that decides which service owns a translation
    /// key. Registration rejects a second service of the same type and any service whose property
    /// names overlap one already registered, so each key belongs to at most one service. Lookups
    /// fall back to the first registered service when no service defines the key.
    /// </summary>
    public sealed class LocalizationContext : IDisposable
    {
        private static LocalizationContext _instance;
        private readonly List<BaseTranslationService> _translationServices = new List<BaseTranslationService>();

        private LocalizationContext() { }

        public static LocalizationContext Instance
        {
            get
            {
                // The instance is created lazily on first access and reused afterwards, including
                // after Dispose.
                if (_instance == null)
                {
                    _instance = new LocalizationContext();
                }
                return _instance;
            }
        }

        /// <summary>
        /// A copy is returned, so callers cannot change the registry and the loop below iterates a
        /// snapshot.
        /// </summary>
        public IEnumerable<BaseTranslationService> TranslationServices { get { return _translationServices.ToArray(); } }

        internal BaseTranslationService GetTranslationServiceFor(string key)
        {
            if (_translationServices.Count == 0) throw new Exception("No translation services have been registered");

            foreach (var candidate in TranslationServices)
                if (candidate.HasProperty(key)) return candidate;

            // An unknown key goes to the first registered service, whose GetPropertyValue will
            // then throw for that key.
            return _translationServices.First();
        }

        public void RegisterTranslationService(BaseTranslationService translationService)
        {
            // Runtime types must match exactly, so a subclass of a registered service counts as a
            // different type.
            if (_translationServices.Select(ts => ts.GetType()).Any(t => t == translationService.GetType()))
                throw new ArgumentException("translationService", "translation service of type " + translationService.GetType() + " is already registered");

            var properties = translationService.GetProperties();
            // Every new property name is checked against every existing service's names.
            foreach (var existingService in _translationServices)
                foreach (var property in properties)
                    if (existingService.GetProperties().Contains(property))
                        throw new ArgumentException("translationService", "translation service of type " + translationService.GetType() + " duplicates a key defined by " + existingService.GetType());

            _translationServices.Add(translationService);
        }

        public void Dispose()
        {
            // Only the registered services are cleared; the singleton itself stays alive.
            _translationServices.Clear();
        }
    }
}
