namespace Talrarel.Localization
{
    using System.Collections.Generic;

    /// <summary>
    /// Saves language definition to files
    /// </summary>
    public class LanguageFilesWriter : ILanguageFilesWriter
    {
        private readonly ILanguageFileWriterFactory _fileWriterFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="LanguageFilesWriter"/> class.
        /// </summary>
        /// <param name="fileWriterFactory">File writer factory</param>
        public LanguageFilesWriter(ILanguageFileWriterFactory fileWriterFactory)
        {
            _fileWriterFactory = fileWriterFactory;
        }

        /// <summary>
        /// Save language definitions to files
        /// </summary>
        /// <param name="languageFilesDirectory">Files directory. May be relative.</param>
        /// <param name="languages">Collection of languages to save</param>
        public void Write(string languageFilesDirectory, IList<Language> languages)
        {
            // A new writer is created per language; the folder is passed in and each writer
            // decides the file name.
            foreach (var language in languages)
            {
                // No error handling: an exception from one language stops the loop, leaving
                // earlier languages already written.
                _fileWriterFactory.Create(languageFilesDirectory).Write(language);
            }
        }
    }
}
