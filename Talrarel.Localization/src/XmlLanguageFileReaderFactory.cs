/*
 * Produces XmlLanguageFileReader instances, so a path not ending in ".xml" fails at Create.
 */
namespace Talrarel.Localization
{
    public class XmlLanguageFileReaderFactory : ILanguageFileReaderFactory
    {
        public ILanguageFileReader Create(string path)
        {
            return new XmlLanguageFileReader(path);
        }
    }
}
