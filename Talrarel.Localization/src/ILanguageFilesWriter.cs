/*
 * Writes a list of Language objects into a language files directory.
 */
using System.Collections.Generic;

namespace Talrarel.Localization
{
    public interface ILanguageFilesWriter
    {
        void Write(string languageFilesDirectory, IList<Language> languages);
    }
}
