/*
 * Builds a LocalizationService holding English and German and tests switching its culture. A bound
 * translation must report the change and then read the new language. An untranslated key must
 * yield a marker string, and a culture with no language must be refused. Dispose restores the
 * thread cultures captured when the instance was created, so a culture set during a test does not
 * carry over.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Xunit;

namespace Talrarel.Localization.Tests
{
    /// <summary>
    /// Choosing the program's language.
    /// </summary>
    public class LocalizationServiceTests : IDisposable
    {
        /// <summary>
        /// Captured when the instance is built, before the test runs.
        /// </summary>
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentCulture;
        private readonly CultureInfo _uiCulture = Thread.CurrentThread.CurrentUICulture;
        private readonly LocalizationService _service;

        public LocalizationServiceTests()
        {
            _service = new LocalizationService(new List<Language>
            {
                new Language("en-US", new Dictionary<string, string> { { "Save", "Save" } }),
                new Language("de-DE", new Dictionary<string, string> { { "Save", "Speichern" } }),
            });
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = _culture;
            Thread.CurrentThread.CurrentUICulture = _uiCulture;
        }

        [Fact]
        public void SwitchingCulture_RaisesTheChangeForBoundKeys_WhichThenReadTheNewLanguage()
        {
            var translations = new SampleTranslations(_service);
            var raised = new List<string>();
            // The bindable translation follows the Save key and raises PropertyChanged when the
            // culture changes.
            var save = translations.CreateBindableTranslation(() => translations.Save);
            save.PropertyChanged += (sender, e) => raised.Add(e.PropertyName);

            _service.CurrentCulture = new CultureInfo("de-DE");

            // The switch raises exactly one notification, named Value.
            Assert.Equal(new[] { "Value" }, raised);
            Assert.Equal("Speichern", save.Value);
            // A key with neither a translation nor a default returns this marker, not an empty
            // string.
            Assert.Equal("#{ Untranslated , No translation and no default }", translations.Untranslated);
        }

        [Fact]
        public void UnsupportedCulture_IsRefused()
        {
            // Japanese is not among the service's languages, so the setter throws.
            Assert.Throws<UnsupportedCultureException>(() => _service.CurrentCulture = new CultureInfo("ja-JP"));
        }
    }
}
