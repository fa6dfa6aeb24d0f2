namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum SalinityUnits
    {
        /// <summary>
        /// Implicit values 0 and 1, so declaration order sets the numbers.
        /// </summary>
        PracticalSalinityUnits,
        PartsPerThousand
    }
}
