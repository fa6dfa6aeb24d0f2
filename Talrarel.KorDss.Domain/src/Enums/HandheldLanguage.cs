namespace Talrarel.KorDss.Domain.Enums
{
    public enum HandheldLanguage
    {
        /// <summary>
        /// Values are explicit and contiguous from 0; changing them would change how languages map
        /// to stored settings.
        /// </summary>
        English = 0,
        Spanish = 1,
        French = 2,
        German = 3,
        Italian = 4,
        Portuguese = 5,
        Norwegian = 6,
        Japanese = 7,
        TraditionalChinese = 8,
        SimplifiedChinese = 9,

        /// <summary>
        /// Traditional Chinese. The same value as TraditionalChinese.
        /// </summary>
        ChineseTraditional = TraditionalChinese,

        /// <summary>
        /// Simplified Chinese. The same value as SimplifiedChinese.
        /// </summary>
        ChineseSimplified = SimplifiedChinese,

        /// <summary>
        /// Russian, the next value after the contiguous languages.
        /// </summary>
        Russian = 10,

        /// <summary>
        /// No valid language; 255 sits apart from the languages.
        /// </summary>
        Invalid = 255
    }
}
