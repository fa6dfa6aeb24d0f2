/*
 * Provides the language-file pipeline and related helpers. The reader factory nests an XML reader
 * inside a culture checker, and the checker inside an exception handler. A read therefore parses
 * the file, checks that its name is a known .NET culture, and on failure shows a message box
 * before rethrowing. When the broken file is one of the installed defaults, the handler first
 * restores it. The writer moves any existing file to a timestamped backup before writing. The file
 * also supplies the current culture name, with an "en-US" fallback, and a database helper with a
 * fixed database path.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using Talrarel.KorDss.DataAccess;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Utility;
using Talrarel.Localization;

namespace Talrarel.KorDss.Shell.Services
{
    public class CurrentCultureNameProvider : ICurrentCultureNameProvider
    {
        private readonly ILocalizationService _localizationService;


        public CurrentCultureNameProvider(ILocalizationService localizationService)
        {
            _localizationService = localizationService;
        }


        public string CultureName
        {
            get
            {
                // When no culture has been set yet, "en-US" is reported.
                return _localizationService.CurrentCulture == null
                    ? "en-US"
                    : _localizationService.CurrentCulture.Name;
            }
        }
    }


    /// <summary>
    /// Wraps another reader and rejects languages whose Name is not a culture known to .NET.
    /// </summary>
    public class LanguageFileCultureChecker : ILanguageFileReader
    {
        private readonly ILanguageFileReader _languageFileReader;


        public LanguageFileCultureChecker(ILanguageFileReader languageFileReader)
        {
            _languageFileReader = languageFileReader;
        }


        public Language Read()
        {
            // The file is parsed before its culture is checked, so parse errors surface first.
            var language = _languageFileReader.Read();
            ThrowIfUnsupportedCulture(language);
            return language;
        }


        private static void ThrowIfUnsupportedCulture(Language language)
        {
            try
            {
                // GetCultureInfo throws for unknown or invalid names. Any such exception is
                // replaced by UnsupportedCultureException carrying the language name, and the
                // original exception is discarded.
                CultureInfo.GetCultureInfo(language.Name);
            }
            catch
            {
                throw new UnsupportedCultureException(language.Name);
            }
        }
    }


    /// <summary>
    /// Catches exceptions from the language reader. If the language to be read
    /// is a default language, replaces the faulty language file with the installed
    /// default.
    /// </summary>
    internal class LanguageFileReaderExceptionHandler : ILanguageFileReader
    {
        private readonly ILanguageFileReader _fileReader;
        private readonly IMessageBoxWrapper _messageBox;
        private readonly IDefaultLanguagesManager _defaultLanguagesManager;


        public LanguageFileReaderExceptionHandler(ILanguageFileReader fileReader, IMessageBoxWrapper messageBox, IDefaultLanguagesManager defaultLanguagesManager)
        {
            _fileReader = fileReader;
            _messageBox = messageBox;
            _defaultLanguagesManager = defaultLanguagesManager;
        }


        /// <summary>
        /// Both handlers rethrow with "throw;", so callers still see the failure and its stack
        /// trace. The handler only informs the user and, where it can, repairs the file. Other
        /// exception types pass through unhandled.
        /// </summary>
        public Language Read()
        {
            try
            {
                return _fileReader.Read();
            }
            catch (InvalidLanguageFileException ex)
            {
                HandleInvalidLanguageFile(ex);
                throw;
            }
            catch (UnsupportedCultureException ex)
            {
                HandleUnsupportedCulture(ex);
                throw;
            }
        }


        private void HandleInvalidLanguageFile(InvalidLanguageFileException ex)
        {
            var invalidLanguageFileName = GetInvalidLanguageFileName(ex);

            var isDefaultLanguage = IsDefaultLanguage(invalidLanguageFileName);

            if (isDefaultLanguage)
            {
                // The default is copied back from the installation directory. The current read
                // still fails, but a later read gets the restored file.
                HandleInvalidDefaultLanguageFile(ex, invalidLanguageFileName);
            }
            else
            {
                HandleInvalidCustomLanguageFile(ex);
            }
        }


        private static string GetInvalidLanguageFileName(InvalidLanguageFileException ex)
        {
            return Path.GetFileName(ex.FilePath);
        }


        private void HandleInvalidDefaultLanguageFile(InvalidLanguageFileException ex,
            string invalidLanguageFileName)
        {
            // These messages are fixed English text and do not come from the translations.
            string errorMessage = "Error loading language file: " + Environment.NewLine + ex.Message + Environment.NewLine + "Restoring default from installation directory";
            AlertUser(errorMessage);
            _defaultLanguagesManager.Overwrite(invalidLanguageFileName);
        }


        private void HandleInvalidCustomLanguageFile(Exception ex)
        {
            string errorMessage = "Error loading language file: " + Environment.NewLine + ex.Message + Environment.NewLine;
            AlertUser(errorMessage);
        }


        private void HandleUnsupportedCulture(UnsupportedCultureException ex)
        {
            string errorMessage = "Error loading language file, unsupported culture: " + Environment.NewLine + ex.Message + Environment.NewLine;
            AlertUser(errorMessage);
        }


        private void AlertUser(string errorMessage)
        {
            _messageBox.Show(errorMessage, "Error");
        }


        private bool IsDefaultLanguage(string invalidLanguageFileName)
        {
            // Equality here is ordinal and case-sensitive. For example, "de-DE.xml" does not match
            // "DE-de.xml", so a file named that way is treated as custom and is not restored.
            var defaultLanguagehFileNames = _defaultLanguagesManager.Files.Select(x => Path.GetFileName(x));
            return defaultLanguagehFileNames.Contains(invalidLanguageFileName);
        }
    }


    internal class Level3NHibernateHelper : NHibernateHelper
    {
        /// <summary>
        /// The connection string joins CommonConst.DataDirectoryPath and a fixed database file name
        /// with a literal backslash.
        /// </summary>
        public Level3NHibernateHelper()
            : base(String.Format("Data Source={0}\\MainDB_v2.3.db", CommonConst.DataDirectoryPath))
        {
        }
    }


    internal class Level3XmlLanguageFileReaderFactory : ILanguageFileReaderFactory
    {
        private readonly IMessageBoxWrapper _messageBox;
        private readonly IDefaultLanguagesManager _defaultLanguagesManager;


        public Level3XmlLanguageFileReaderFactory(IMessageBoxWrapper messageBox, IDefaultLanguagesManager defaultLanguagesManager)
        {
            _messageBox = messageBox;
            _defaultLanguagesManager = defaultLanguagesManager;
        }


        public ILanguageFileReader Create(string path)
        {
            // The checker must sit inside the handler so that its UnsupportedCultureException is
            // caught and reported. Swapping the order would let that exception bypass the message
            // box.
            return
                new LanguageFileReaderExceptionHandler(
                    new LanguageFileCultureChecker(new XmlLanguageFileReader(path)), _messageBox,
                    _defaultLanguagesManager);
        }
    }


    public class Level3XmlLanguageFileWriter : ILanguageFileWriter
    {
        private readonly string _directoryPath;


        public Level3XmlLanguageFileWriter(string directoryPath)
        {
            _directoryPath = directoryPath;
        }


        public void Write(Language language)
        {
            // The backup runs before the write, so the previous content survives under a new name.
            // If no file exists yet, nothing is moved.
            BackupExistingFile(language);

            new XmlLanguageFileWriter(_directoryPath).Write(language);
        }


        private void BackupExistingFile(Language language)
        {
            // DateTime.Now is already local, so ToLocalTime leaves it unchanged. The epoch has
            // Unspecified kind, so ToLocalTime treats it as UTC and converts it. Subtracting the
            // two gives roughly the seconds since the Unix epoch.
            var now = DateTime.Now;
            var utcTime = now.ToLocalTime();
            var unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            var localTimeVar = utcTime - unixEpoch.ToLocalTime();
            // TotalSeconds is a double with a fractional part, and it is turned into text with the
            // current culture. For example, 1234.56 gives "de-DE.1234.56.xml.backup", while a
            // culture that uses a comma writes "1234,56".
            var timestamp = localTimeVar.TotalSeconds;
            var destination = Path.Combine(_directoryPath, language.Name + "." + timestamp + ".xml.backup");
            var existingFile = Path.Combine(_directoryPath, language.Name + ".xml");
                        
            if (File.Exists(existingFile))
            {
                File.Move(existingFile, destination);
            }
        }
    }


    internal class Level3XmlLanguageFileWriterFactory : ILanguageFileWriterFactory
    {
        public ILanguageFileWriter Create(string directoryPath)
        {
            // A new writer is created on each call, and writers share no state.
            return new Level3XmlLanguageFileWriter(directoryPath);
        }
    }
}
