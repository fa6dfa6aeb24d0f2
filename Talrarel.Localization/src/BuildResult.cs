namespace Talrarel.Localization
{
    /// <summary>
    /// Result of language definition update
    /// </summary>
    public class BuildResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BuildResult"/> class.
        /// </summary>
        /// <param name="updated">Whether the language definition was changed</param>
        /// <param name="language">Resulting language definition</param>
        public BuildResult(bool updated, Language language)
        {
            // Updated is true when at least one default value was filled in, telling the caller
            // the file needs saving.
            Updated = updated;
            this.Language = language;
        }

        /// <summary>
        /// Gets a value indicating whether the language definition was changed
        /// </summary>
        public bool Updated { get; private set; }

        /// <summary>
        /// Gets the resulting language definition
        /// </summary>
        public Language Language { get; private set; }
    }
}
