namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum TdsUnits
    {
        /// <summary>
        /// Explicit values; keep them when adding units.
        /// </summary>
        MilligramsPerLitre = 0,
        GramsPerLitre = 1,
        KilogramsPerLitre = 2
    }
}
