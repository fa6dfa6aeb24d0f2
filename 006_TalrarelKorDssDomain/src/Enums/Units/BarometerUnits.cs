namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum BarometerUnits
    {
        /// <summary>
        /// Values are explicit; add new units after Atmosphere so existing numbers stay the same.
        /// </summary>
        MillimeterOfMercury = 0,
        Millibar = 1,
        InchOfMercury = 2,
        PoundsPerSquareInch = 3,
        Kilopascal = 4,
        Atmosphere = 5,
    }
}
