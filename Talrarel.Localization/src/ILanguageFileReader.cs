/*
 * Reads one language file and returns its contents as a Language.
 */
namespace Talrarel.Localization
{
    public interface ILanguageFileReader
    {
        Language Read();
    }
}
