/*
 * Reads a directory of language files into a list of Language objects.
 */
using System.Collections.Generic;

namespace Talrarel.Localization
{
    public interface ILanguageFilesReader
    {
        IList<Language> Read(string languageFilesDirectory);
    }
}
