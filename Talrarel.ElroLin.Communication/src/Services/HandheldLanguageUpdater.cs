/*
 * Brings the handheld's language files into line with a wanted version. It lists the device's
 * language directory and stops early unless forced or a file there has another version. Otherwise
 * it picks the local files of that version, deletes every old device file and uploads the new
 * ones. Version numbers come from file names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Talrarel.ElroLin.Communication.Services
{
    internal class HandheldLanguageUpdater : IHandheldLanguageUpdater
    {
        private readonly IHandheldFileSystemService _handheldFileSystemService;

        public HandheldLanguageUpdater(IHandheldFileSystemService handheldFileSystemService)
        {
            _handheldFileSystemService = handheldFileSystemService;
        }

        public void Update(uint languageVersion, DirectoryInfo languagesDirectory, bool forceUpdate = false)
        {
            const Communication.Enums.HandheldDirectory languageDirectory = Communication.Enums.HandheldDirectory.Languages;
            var currentLanguages = _handheldFileSystemService.GetFileNames(languageDirectory).Where(x => x.Contains(".lang")).ToList();

            // An empty device directory counts as invalid, so it gets filled whenever matching
            // local files exist.
            if (!forceUpdate && AreLanguagesValid(currentLanguages, languageVersion))
            {
                return;
            }

            var newLanguages = languagesDirectory.GetFiles()
                .Where(fileInfo => fileInfo.Extension == ".lang")
                .Where(fileInfo => languageVersion == GetLanguageVersionFromFileName(fileInfo.Name))
                .Select(fileInfo => new {fileInfo.Name, Contents = File.ReadAllBytes(fileInfo.FullName)}).ToList();

            // When no local files have the wanted version, nothing is deleted and the device keeps
            // its old set.
            if (!newLanguages.Any())
            {
                return;
            }

            foreach (var oldLanguage in currentLanguages)
            {
                // Delete results are ignored, so uploads go ahead even if a delete failed.
                _handheldFileSystemService.TryDeleteFile(oldLanguage, languageDirectory);
            }

            foreach (var newLanguage in newLanguages)
            {
                _handheldFileSystemService.SaveFile(newLanguage.Name, newLanguage.Contents, languageDirectory);
            }
        }

        private bool AreLanguagesValid(List<string> languages, uint version)
        {
            if (!languages.Any())
            {
                return false;
            }

            if (languages.Select(GetLanguageVersionFromFileName).Any(x => x != version))
            {
                return false;
            }

            return true;
        }

        private static uint GetLanguageVersionFromFileName(string fileName)
        {
            try
            {
                // Takes the text after the last underscore of the name without its extension, so
                // "en_12.lang" gives 12. Names that don't parse give 0 and match only a wanted
                // version of 0.
                return uint.Parse(Path.GetFileNameWithoutExtension(fileName).Split('_').Last());
            }
            catch
            {
                return 0;
            }
        }
    }
}
