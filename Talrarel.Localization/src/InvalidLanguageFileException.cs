namespace Talrarel.Localization
{
    using System;

    /// <summary>
    /// Indicates that invalid file was read
    /// </summary>
    public class InvalidLanguageFileException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidLanguageFileException"/> class.
        /// </summary>
        /// <param name="message">Exception message</param>
        /// <param name="filePath">Path of invalid file</param>
        public InvalidLanguageFileException(string message, string filePath)
            : base(message)
        {
            // Kept separately from the message so callers can report or skip the offending file.
            FilePath = filePath;
        }

        /// <summary>
        /// Gets path of invalid file
        /// </summary>
        public string FilePath { get; private set; }
    }
}
