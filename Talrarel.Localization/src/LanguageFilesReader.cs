namespace Talrarel.Localization
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Reads all language files from specified directory
    /// </summary>
    public class LanguageFilesReader : ILanguageFilesReader
    {
        private readonly ILanguageFileReaderFactory _fileReaderFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="LanguageFilesReader"/> class.
        /// </summary>
        /// <param name="fileReaderFactory">File reader factory</param>
        public LanguageFilesReader(ILanguageFileReaderFactory fileReaderFactory)
        {
            _fileReaderFactory = fileReaderFactory;
        }

        /// <summary>
        /// Reads all language files from specified directory
        /// </summary>
        /// <param name="languageFilesDirectory">Files directory. May be relative.</param>
        /// <returns>Colecion of <see cref="Language"/> read from language files</returns>
        public IList<Language> Read(string languageFilesDirectory)
        {
            // A relative path is resolved against the process's current directory, not the
            // executable's folder.
            var path = new DirectoryInfo(languageFilesDirectory);
            // Only the top level of the folder is scanned; a missing folder makes GetFiles throw.
            return path.GetFiles()
                .Where(file => file.Extension.ToLower() != ".backup")
                .Select(file =>
                {
                    // Any failure to open or parse one file is swallowed, so one bad file never
                    // stops the others from loading.
                    try
                    {
                        var langReader = _fileReaderFactory.Create(file.FullName);
                        return langReader.Read();
                    }
                    catch
                    {
                        // A null marks the file as unreadable and is filtered out below; such
                        // files simply vanish from the result.
                        return null;
                    }
                })
                .Where(x => x != null)
                .ToList();
        }
    }
}
