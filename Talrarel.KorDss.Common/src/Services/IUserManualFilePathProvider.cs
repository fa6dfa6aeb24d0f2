/*
 * Gives the help file path for the current language and for English.
 */
namespace Talrarel.KorDss.Common.Services
{
    public interface IUserManualFilePathProvider
    {
        string GetCurrentLanguagesHelpFilePath();
        string GetEnglishLanguageHelpFilePath();
    }
}
