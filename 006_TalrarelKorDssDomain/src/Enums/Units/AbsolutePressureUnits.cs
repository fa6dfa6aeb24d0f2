namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum AbsolutePressureUnits
    {
        /// <summary>
        /// Same members as GaugePressureUnits but a separate type.
        /// </summary>
        PoundsPerSquareInch = 0,
        Bar = 1
    }
}
