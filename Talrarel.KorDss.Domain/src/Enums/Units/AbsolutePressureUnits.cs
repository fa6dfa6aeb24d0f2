namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum AbsolutePressureUnits
    {
        /// <summary>
        /// Pounds per square inch. The same value as PoundsPerSquareInch.
        /// </summary>
        Psi = PoundsPerSquareInch,

        /// <summary>
        /// Same members as GaugePressureUnits but a separate type.
        /// </summary>
        PoundsPerSquareInch = 0,
        Bar = 1,

        /// <summary>
        /// Kilopascal.
        /// </summary>
        Kilopacal = 2
    }
}
