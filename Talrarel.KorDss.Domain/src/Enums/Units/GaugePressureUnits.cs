namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum GaugePressureUnits
    {
        /// <summary>
        /// Pounds per square inch. The same value as PoundsPerSquareInch.
        /// </summary>
        Psi = PoundsPerSquareInch,

        /// <summary>
        /// Same members as AbsolutePressureUnits but a separate type.
        /// </summary>
        PoundsPerSquareInch = 0,
        Bar = 1,

        /// <summary>
        /// Millibar.
        /// </summary>
        Mbar = 2
    }
}
