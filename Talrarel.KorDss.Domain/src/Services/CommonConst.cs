/*
 * Shared file names and directory paths. The paths are derived from the running assembly's
 * location and the machine-wide application data folder. The static paths are computed once, at
 * type initialization, and joined with backslashes.
 */
using System;
using System.IO;
using System.Reflection;

namespace Talrarel.KorDss.Domain.Services
{
    public static class CommonConst
    {
        // presenter consts
        public const string DefaultPictureName = "unknown-icon.png";
        public const string HandheldDescription = "ProDSS";

        public const string DatabaseFileName = "MainDB_v2.3.db";
        public static string ExecutingAssemblyDirectoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        public static string DataDirectoryPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\TALRAREL\KorDSS";
        public const string LanguagesDirectoryName = "Languages";
        /// <summary>
        /// Static initializers run in textual order, so this must stay below DataDirectoryPath to
        /// see its finished value.
        /// </summary>
        public static string UserLanguageDirectoryPath = string.Format(@"{0}\{1}", DataDirectoryPath, LanguagesDirectoryName);
        public static string FirmwareDirectoryPath = string.Format(@"{0}\DeviceFirmwareFiles", DataDirectoryPath);
    }
}
