namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum TotalSuspendedSolidsUnits
    {
        /// <summary>
        /// Default value of the type is milligrams per litre.
        /// </summary>
        MilligramsPerLitre = 0,
        GramsPerLitre = 1,
    }
}
