namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum TotalSuspendedSolidsUnits
    {
        /// <summary>
        /// Milligrams per litre. The same value as MilligramsPerLitre.
        /// </summary>
        mgL = MilligramsPerLitre,

        /// <summary>
        /// Default value of the type is milligrams per litre.
        /// </summary>
        MilligramsPerLitre = 0,
        GramsPerLitre = 1,

        /// <summary>
        /// Grams per litre. The same value as GramsPerLitre.
        /// </summary>
        gL = GramsPerLitre
    }
}
