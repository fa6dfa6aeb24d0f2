using System.Collections.Generic;

namespace Talrarel.KorDss.Modules.Glp.Domain
{
    /// <summary>
    /// The spellings, in every supported language, of one keyword of the handheld's GLP text.
    /// </summary>
    public class GlpKeywordTranslationsCollection : IGlpKeywordTranslationsCollection
    {
        /// <summary>
        /// Keeps the given list as it is.
        /// </summary>
        public GlpKeywordTranslationsCollection(IList<string> translation)
        {
            Translation = translation;
        }

        /// <summary>
        /// The spellings of the keyword.
        /// </summary>
        public IList<string> Translation { get; private set; }
    }
}
