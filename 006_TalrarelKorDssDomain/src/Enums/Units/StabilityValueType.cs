namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum StabilityValueType
    {
        /// <summary>
        /// Default value of the type is Percent.
        /// </summary>
        Percent = 0,
        MeasurementUnits = 1
    }
}
