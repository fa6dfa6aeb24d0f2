/*
 * Declares an export of handheld descriptions to a named file, returning nothing.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Modules.Glp.Domain;

namespace Talrarel.KorDss.Modules.Glp.Services
{
    public interface IGlpToXmlConverter
    {
        void Export(IEnumerable<HandheldDescription> glpData, string fileName);
    }
}
