namespace Talrarel.KorDss.Domain.Enums
{
    public enum RadixType
    {
        /// <summary>
        /// Default value of the type is Period.
        /// </summary>
        Period = 0,
        Comma = 1
    }
}
