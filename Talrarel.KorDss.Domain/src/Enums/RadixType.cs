namespace Talrarel.KorDss.Domain.Enums
{
    public enum RadixType
    {
        /// <summary>
        /// A decimal point. The same value as Period.
        /// </summary>
        Point = Period,

        /// <summary>
        /// The standard decimal point. The same value as Period.
        /// </summary>
        Standard = Period,

        /// <summary>
        /// Default value of the type is Period.
        /// </summary>
        Period = 0,
        Comma = 1,

        /// <summary>
        /// The continental decimal comma. The same value as Comma.
        /// </summary>
        Continental = Comma
    }
}
