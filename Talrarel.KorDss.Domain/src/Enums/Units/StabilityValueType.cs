namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum StabilityValueType
    {
        /// <summary>
        /// Percent. The same value as Percent.
        /// </summary>
        Percentage = Percent,

        /// <summary>
        /// A relative (percent) threshold. The same value as Percent.
        /// </summary>
        Relative = Percent,

        /// <summary>
        /// Measurement units. The same value as MeasurementUnits.
        /// </summary>
        Unit = MeasurementUnits,

        /// <summary>
        /// Default value of the type is Percent.
        /// </summary>
        Percent = 0,
        MeasurementUnits = 1,

        /// <summary>
        /// An absolute threshold in measurement units. The same value as MeasurementUnits.
        /// </summary>
        Absolute = MeasurementUnits
    }
}
