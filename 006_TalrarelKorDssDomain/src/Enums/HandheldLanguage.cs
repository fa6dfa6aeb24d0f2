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
        SimplifiedChinese = 9
    }
}
