namespace Talrarel.Localization.Tests
{
    /// <summary>
    /// A translation service as the modules write them: one key with a default, one without.
    /// </summary>
    public class SampleTranslations : BaseTranslationService
    {
        public SampleTranslations(ILocalizationService localizationService)
            : base(localizationService)
        {
        }

        [DefaultTranslation("Save")]
        public string Save { get { return TranslateProperty(() => Save); } }

        public string Untranslated { get { return TranslateProperty(() => Untranslated); } }
    }
}
