using System.Collections.Generic;

namespace Talrarel.KorDss.Modules.Glp.Domain
{
    /// <summary>
    /// A structure with the purpose of mapping common translations to a collection
    /// of acceptable possibilties from importing a GLP txt file.
    /// </summary>
    public interface IGlpKeywordTranslationsCollection
    {
        /// <summary>
        /// The GLP translation 
        /// </summary>
        IList<string> Translation { get; }
    }
}
