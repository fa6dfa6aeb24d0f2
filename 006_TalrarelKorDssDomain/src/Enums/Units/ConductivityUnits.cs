namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum ConductivityUnits
    {
        /// <summary>
        /// Default value of the type is microsiemens per centimetre.
        /// </summary>
        MicrosiemensPerCentimeter = 0,
        MillisiemensPerCentimeter = 1,
    }
}
