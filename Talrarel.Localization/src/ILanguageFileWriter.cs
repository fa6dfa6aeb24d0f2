/*
 * Writes a Language to storage chosen by each implementation.
 */
namespace Talrarel.Localization
{
    public interface ILanguageFileWriter
    {
        void Write(Language language);
    }
}
