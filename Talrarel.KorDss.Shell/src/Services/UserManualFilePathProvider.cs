/*
 * Builds the full path of the compiled HTML help manual, either for the current culture or always
 * for English. The culture name is mapped to a language word, the word is put into a fixed file
 * name, and that name is combined with the running executable's directory. Neither method checks
 * that the file exists.
 */
using System.IO;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.Shell.Services
{
    public class UserManualFilePathProvider : IUserManualFilePathProvider
    {
        private readonly ICurrentCultureNameProvider _currentCultureNameProvider;
        private readonly IPathProvider _pathProvider;

        public UserManualFilePathProvider(
            ICurrentCultureNameProvider currentCultureNameProvider,
            IPathProvider pathProvider)
        {
            _currentCultureNameProvider = currentCultureNameProvider;
            _pathProvider = pathProvider;
        }

        /// <summary>
        /// For "fr-FR" this gives the executable directory plus "KorDSS HTML Help_French.chm". An
        /// unmapped culture gives exactly the path GetEnglishLanguageHelpFilePath returns.
        /// </summary>
        public string GetCurrentLanguagesHelpFilePath()
        {
            var readableCultureName = GetReadableCultureName();
            var helpFileName = GetHelpFileName(readableCultureName);

            return GetFullHelpFilePath(helpFileName);
        }

        public string GetEnglishLanguageHelpFilePath()
        {
            // This must stay equal to the default word in GetReadableCultureName so that both
            // public methods name the same file for unmapped cultures.
            var helpFileName = GetHelpFileName("English");            
            return GetFullHelpFilePath(helpFileName);
        }

        private string GetFullHelpFilePath(string helpFileName)
        {
            // The file name always starts with "KorDSS", so it is never rooted and Path.Combine
            // always keeps the directory in front of it.
            return Path.Combine(_pathProvider.RunningExecutableDirectoryName, helpFileName);
        }

        /// <summary>
        /// English gives "KorDSS HTML Help_English.chm", looked for in the directory of the running
        /// executable.
        /// </summary>
        private string GetHelpFileName(string readableCultureName)
        {
            return string.Format("KorDSS HTML Help_{0}.chm", readableCultureName);
        }

        /// <summary>
        /// Only these exact culture names map to a manual; any other, such as "de-AT" or "en-US",
        /// falls back to English.
        /// </summary>
        private string GetReadableCultureName()
        {
            // A C# string switch is ordinal and case-sensitive, so "de-de" or "DE-DE" also fall
            // through to English.
            switch (_currentCultureNameProvider.CultureName)
            {
                case "de-DE":
                    return "German";
                case "es-ES":
                    return "Spanish";
                case "fr-FR":
                    return "French";
                case "it-IT":
                    return "Italian";
                case "ja-JP":
                    return "Japanese";
                case "nb-NO":
                    return "Norwegian";
                case "pt-PT":
                    return "Portuguese";
                // The Chinese manuals match only the neutral names zh-CHT and zh-CHS, so zh-TW,
                // zh-CN and zh-Hant get English.
                case "zh-CHT":
                    return "TraditionalChinese";
                case "zh-CHS":
                    return "SimplifiedChinese";
                default:
                    return "English";
            }
        }
    }
}
