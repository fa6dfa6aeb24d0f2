/*
 * Creates a language file reader bound to one file path.
 */
namespace Talrarel.Localization
{
    public interface ILanguageFileReaderFactory
    {
        ILanguageFileReader Create(string path);        
    }
}
