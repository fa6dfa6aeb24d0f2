/*
 * Checks TranslationBuilder in three ways. Defaults come only from properties that carry
 * DefaultTranslation. With no languages, an English language is made from the defaults. A key
 * supplied by two default lists is refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Talrarel.Localization.Tests
{
    /// <summary>
    /// Default texts gathered from translation services and merged into the languages.
    /// </summary>
    public class TranslationBuilderTests
    {
        private readonly TranslationBuilder _builder = new TranslationBuilder();

        [Fact]
        public void BuildDefaults_TakesOnlyKeysWithADefaultTranslation()
        {
            var defaults = _builder.BuildDefaults<SampleTranslations>().ToList();

            // Untranslated has no DefaultTranslation, so Save is the only key.
            Assert.Equal("Save", Assert.Single(defaults).Key);
            Assert.Equal("Save", defaults[0].Value);
        }

        [Fact]
        public void UpdateTranslations_WithNoLanguages_MakesEnglishFromTheDefaults()
        {
            // Without a language list the builder creates one language named "en" holding the
            // defaults.
            var result = Assert.Single(_builder.UpdateTranslations(new[] { _builder.BuildDefaults<SampleTranslations>() }));

            Assert.True(result.Updated);
            Assert.Equal("en", result.Language.Name);
            Assert.Equal("Save", result.Language.Dictionary["Save"]);
        }

        [Fact]
        public void UpdateTranslations_SameKeyInTwoServices_IsRefused()
        {
            var defaults = _builder.BuildDefaults<SampleTranslations>();
            var languages = new[] { new Language("de-DE", new Dictionary<string, string>()) };

            // The same list given twice repeats every key. ToList enumerates the result so any
            // deferred work throws inside the assertion, and Assert.Throws requires exactly
            // Exception.
            Assert.Throws<Exception>(() => _builder.UpdateTranslations(new[] { defaults, defaults }, languages).ToList());
        }
    }
}
