namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum ConductivityUnits
    {
        /// <summary>
        /// Microsiemens per centimetre. The same value as MicrosiemensPerCentimeter.
        /// </summary>
        Us = MicrosiemensPerCentimeter,

        /// <summary>
        /// Default value of the type is microsiemens per centimetre.
        /// </summary>
        MicrosiemensPerCentimeter = 0,
        MillisiemensPerCentimeter = 1,

        /// <summary>
        /// Millisiemens per centimetre. The same value as MillisiemensPerCentimeter.
        /// </summary>
        mScm = MillisiemensPerCentimeter
    }
}
