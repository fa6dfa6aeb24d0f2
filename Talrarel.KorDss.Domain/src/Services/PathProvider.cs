/*
 * Builds the application's absolute paths from two roots taken from CommonConst: the data
 * directory and the running executable's directory. Each property is recomputed with Path.Combine
 * on every read, and nothing is cached here. Most combined paths sit under the data directory; the
 * updater executable and the backup database sit beside the executable instead.
 */
using System.IO;
using Talrarel.KorDss.Domain.Interfaces;

namespace Talrarel.KorDss.Domain.Services
{
    /// <summary>
    /// Provides absolute paths for the application.
    /// </summary>
    public class PathProvider : IPathProvider, IFileDownloadFolderPathProvider, IFirmwareDirectoryPathProvider
    {
        #region IPathProvider implemenations

        public string ImageDirectoryPath { get { return Path.Combine(DataDirectoryPath, "Images"); }}
        public string DataFilesPath { get { return Path.Combine(DataDirectoryPath, "DataFiles"); } }
        public string MapTileCacheDirectoryPath { get { return Path.Combine(DataDirectoryPath, "MapTileCache"); } }
        public string RunningExecutableDirectoryName { get { return CommonConst.ExecutingAssemblyDirectoryName; } }
        public string DataDirectoryPath { get { return CommonConst.DataDirectoryPath; } }

        public string UserLanguageDirectoryPath
        {
            get { return CommonConst.UserLanguageDirectoryPath; }
        }

        #endregion

        #region IFirmwareDirectoryPathProvider implementations

        /// <summary>
        /// Returns a new DirectoryInfo on each read; building it neither checks for the folder nor
        /// creates it.
        /// </summary>
        public DirectoryInfo FirmwareDirectory
        {
            get { return new DirectoryInfo(CommonConst.FirmwareDirectoryPath); }
        }
        #endregion

        /// <summary>
        /// Plain names, not paths; in this class only DatabaseFileName is joined to a directory.
        /// </summary>
        public string LanguagesDirectoryName { get { return "Languages"; } }
        public string DefaultPictureName { get { return "unknown-icon.png"; } }
        public string DatabaseFileName { get { return "MainDB_v2.3.db"; } }
        public string HandheldDescription { get { return "ProDSS"; } }

        public string FileUpdaterMoverPath
        {
            get { return Path.Combine(RunningExecutableDirectoryName, "ApplicationUpdater.exe"); }
        }

        public string ServiceSettingsFilePath { get { return Path.Combine(DataDirectoryPath, "ServiceSettings.config"); } }
        /// <summary>
        /// Joins the data directory with DatabaseFileName, so changing that name moves both this
        /// path and the backup path.
        /// </summary>
        public string DatabaseFilePath { get { return Path.Combine(DataDirectoryPath, DatabaseFileName); } }

        public string BackupDatabaseFilePath
        {
            // Appends .original to the database file name and places it in the executable
            // directory, not the data directory. For example, executable folder X gives X\
            // followed by the database file name and .original.
            get { return Path.Combine(RunningExecutableDirectoryName, DatabaseFileName + ".original"); }
        }

        public string FileDownloadFolderPath
        {
            get { return Path.Combine(DataDirectoryPath, "DownloadCache"); }
        }

        /// <summary>
        /// This is where files will be put that will be used temporarily by the program.
        /// </summary>
        public string TempDirectoryPath
        {
            get { return Path.Combine(DataDirectoryPath, "TempDirectory"); }
        }
    }
}
