namespace Talrarel.Localization
{
    using System.Collections.Generic;

    /// <summary>
    /// Represents language
    /// </summary>
    public class Language
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Language"/> class.
        /// </summary>
        /// <param name="name">Language name</param>
        /// <param name="dictionary">Dictionary of keys and messages</param>
        public Language(string name, Dictionary<string, string> dictionary)
        {
            // The dictionary is kept by reference, so changes made by the caller afterwards show
            // up in this language.
            Name = name;
            Dictionary = dictionary;
        }

        /// <summary>
        /// Gets a language name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Gets a dictionary of translations
        /// </summary>
        /// <remarks>
        /// Key is translation key, value is translated message
        /// </remarks>
        public Dictionary<string, string> Dictionary { get; private set; }
    }
}
