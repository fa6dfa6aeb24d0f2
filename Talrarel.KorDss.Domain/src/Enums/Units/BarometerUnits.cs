namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum BarometerUnits
    {
        /// <summary>
        /// Inch of mercury. The same value as InchOfMercury.
        /// </summary>
        inHg = InchOfMercury,

        /// <summary>
        /// Values are explicit; add new units after Atmosphere so existing numbers stay the same.
        /// </summary>
        MillimeterOfMercury = 0,
        Millibar = 1,
        InchOfMercury = 2,
        PoundsPerSquareInch = 3,
        Kilopascal = 4,
        Atmosphere = 5,

        /// <summary>
        /// Millimetre of mercury. The same value as MillimeterOfMercury.
        /// </summary>
        mmHg = MillimeterOfMercury,

        /// <summary>
        /// Hectopascal, the same unit as the millibar. The same value as Millibar.
        /// </summary>
        hPa = Millibar,

        /// <summary>
        /// Pounds per square inch. The same value as PoundsPerSquareInch.
        /// </summary>
        psi = PoundsPerSquareInch,

        /// <summary>
        /// Kilopascal. The same value as Kilopascal.
        /// </summary>
        kPa = Kilopascal,

        /// <summary>
        /// Bar.
        /// </summary>
        bar = 6
    }
}
