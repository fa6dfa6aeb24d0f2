namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum TdsUnits
    {
        /// <summary>
        /// Explicit values; keep them when adding units.
        /// </summary>
        MilligramsPerLitre = 0,
        GramsPerLitre = 1,
        KilogramsPerLitre = 2,

        /// <summary>
        /// Milligrams per litre. The same value as MilligramsPerLitre.
        /// </summary>
        mgL = MilligramsPerLitre,

        /// <summary>
        /// Grams per litre. The same value as GramsPerLitre.
        /// </summary>
        gL = GramsPerLitre,

        /// <summary>
        /// Kilograms per litre. The same value as KilogramsPerLitre.
        /// </summary>
        kgL = KilogramsPerLitre
    }
}
