/*
 * Builds the application's localization service from the default texts of six translation classes,
 * merged with language files in the user language directory. Constructing the initializer first
 * restores the default language files from a Languages folder beside the executing assembly into
 * the user directory. GetLocalization then reads the user files, writes back only the languages
 * whose merge reported an update, and wraps all resulting languages in a LocalizationService.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Services;
using Talrarel.KorDss.Shell.Utility;
using Talrarel.Localization;
using Talrarel.KorDss.Shell.Settings;
using System.Reflection;
using System.IO;

namespace Talrarel.KorDss.Shell.Startup
{
    public class TranslationServiceInitializer
    {
        private readonly PathProvider _pathProvider = new PathProvider();
        /// <summary>
        /// The source is the Languages folder next to the running assembly, and the target is
        /// CommonConst.UserLanguageDirectoryPath. The same manager is also passed to the file
        /// reader factory in GetLocalization.
        /// </summary>
        private readonly IDefaultLanguagesManager _defaultLanguagesManager = new DefaultLanguagesManager(Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Languages"), CommonConst.UserLanguageDirectoryPath, new FileCopier()); 
        public TranslationServiceInitializer()
        {
            // Restoring in the constructor means the default files are in place before any later
            // GetLocalization call reads the user directory.
            CopyLanguageFilesToAppDirectory();
        }

        public ILocalizationService GetLocalization()
        {
            var languageBuilder = new TranslationBuilder();
            var buildDefaults = new List<IEnumerable<Translation>>
                {
                languageBuilder.BuildDefaults<ShellTranslations>(),
                languageBuilder.BuildDefaults<InstrumentTranslations>(),
                languageBuilder.BuildDefaults<InstrumentConfigurationTranslations>(),
                languageBuilder.BuildDefaults<HomeScreenTranslations>(),
                languageBuilder.BuildDefaults<GlpViewerTranslations>(), 
                languageBuilder.BuildDefaults<ViewDataTranslations>(),
                };

            var languageFilesReader = new LanguageFilesReader(new Level3XmlLanguageFileReaderFactory(new MessageBoxWrapper(), _defaultLanguagesManager));

            // Merges the built-in defaults with whatever the reader finds in the user language
            // directory. Each result carries its language and whether the merge updated it.
            IEnumerable<BuildResult> buildResults = languageBuilder.UpdateTranslations(buildDefaults, languageFilesReader.Read(_pathProvider.UserLanguageDirectoryPath));

            var languageFilesWriter = new LanguageFilesWriter(new Level3XmlLanguageFileWriterFactory());
            // Only updated languages are written back, so files the merge left unchanged are not
            // rewritten.
            var changed =
                buildResults.Where(result => result.Updated)
                            .Select(result => result.Language)
                            .ToList();
            languageFilesWriter.Write(_pathProvider.UserLanguageDirectoryPath, changed);

            var languages = buildResults.Select(result => result.Language).ToList();

            // The service receives every language from the merge, including unchanged ones.
            return new LocalizationService(languages);
        }

        private void CopyLanguageFilesToAppDirectory()
        {
            _defaultLanguagesManager.RestoreAll();
        }
    }
}
