/*
 * Creates a language file writer aimed at a given directory path.
 */
namespace Talrarel.Localization
{
    public interface ILanguageFileWriterFactory
    {
        ILanguageFileWriter Create(string directoryPath);
    }
}
