namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum TurbidityUnits
    {
        /// <summary>
        /// Formazin nephelometric units. The same value as FormazinNephelometricUnits.
        /// </summary>
        FNU = FormazinNephelometricUnits,

        /// <summary>
        /// Default value of the type is FormazinNephelometricUnits.
        /// </summary>
        FormazinNephelometricUnits = 0,
        NephelometricTurbidityUnit = 1,

        /// <summary>
        /// Nephelometric turbidity units. The same value as NephelometricTurbidityUnit.
        /// </summary>
        NTU = NephelometricTurbidityUnit
    }
}
