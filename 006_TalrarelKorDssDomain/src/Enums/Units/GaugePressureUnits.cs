namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum GaugePressureUnits
    {
        /// <summary>
        /// Same members as AbsolutePressureUnits but a separate type.
        /// </summary>
        PoundsPerSquareInch = 0,
        Bar = 1
    }
}
