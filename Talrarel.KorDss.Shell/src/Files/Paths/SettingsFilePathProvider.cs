/*
 * Builds the settings file path once, at construction, by joining the injected provider's
 * directory with the file name settings.config, so later changes to that directory are not picked
 * up.
 */
using System;
using System.IO;

namespace Talrarel.KorDss.Shell.Files.Paths
{
    public class SettingsFilePathProvider : ISettingsFilePathProvider
    {
        public string SettingsFilePath { get; private set; }

        public SettingsFilePathProvider(ILocalAppDataTalrarelDirectoryProvider localAppDataTalrarelDirectoryProvider)
        {
            if (localAppDataTalrarelDirectoryProvider == null)
            {
                throw new ArgumentNullException("localAppDataTalrarelDirectoryProvider");
            }

            SettingsFilePath = Path.Combine(localAppDataTalrarelDirectoryProvider.AppDataTalrarelDirectory, "settings.config");
        }
    }
}
