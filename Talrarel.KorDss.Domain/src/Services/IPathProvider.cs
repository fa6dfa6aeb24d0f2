/*
 * Combines the download-folder and firmware-directory contracts, so one implementation can stand
 * in for either. It adds read-only paths for images, map tiles, data, languages, databases,
 * temporary files and service settings.
 */
namespace Talrarel.KorDss.Domain.Services
{
    public interface IPathProvider : IFileDownloadFolderPathProvider, IFirmwareDirectoryPathProvider
    {
        string ImageDirectoryPath { get; }
        string MapTileCacheDirectoryPath { get; }
        string DataDirectoryPath { get; }
        string UserLanguageDirectoryPath { get; }
        string DatabaseFilePath { get; }
        string BackupDatabaseFilePath { get; }
        string TempDirectoryPath { get; }
        string DataFilesPath { get; }

        /// <summary>
        /// These members hold bare names rather than full paths, plus a handheld description.
        /// </summary>
        string RunningExecutableDirectoryName { get; }
        string LanguagesDirectoryName { get; }
        string DatabaseFileName { get; }
        string DefaultPictureName { get; }
        string HandheldDescription { get; }
        string FileUpdaterMoverPath { get; }
        string ServiceSettingsFilePath { get; }
    }
}
