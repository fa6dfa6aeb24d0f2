namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum TurbidityUnits
    {
        /// <summary>
        /// Default value of the type is FormazinNephelometricUnits.
        /// </summary>
        FormazinNephelometricUnits = 0,
        NephelometricTurbidityUnit = 1
    }
}
