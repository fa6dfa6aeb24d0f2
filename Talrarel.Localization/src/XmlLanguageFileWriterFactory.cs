/*
 * Produces XmlLanguageFileWriter instances for the given directory, passing the path on unchanged.
 */
namespace Talrarel.Localization
{
    public class XmlLanguageFileWriterFactory : ILanguageFileWriterFactory
    {
        public ILanguageFileWriter Create(string directoryPath)
        {
            return new XmlLanguageFileWriter(directoryPath);
        }
    }
}
