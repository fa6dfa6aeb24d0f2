namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum SalinityUnits
    {
        /// <summary>
        /// Practical salinity units. The same value as PracticalSalinityUnits.
        /// </summary>
        psu = PracticalSalinityUnits,

        /// <summary>
        /// PracticalSalinityUnits is 0 and PartsPerThousand follows it at 1.
        /// </summary>
        PracticalSalinityUnits = 0,
        PartsPerThousand,

        /// <summary>
        /// Parts per thousand. The same value as PartsPerThousand.
        /// </summary>
        ppt = PartsPerThousand
    }
}
