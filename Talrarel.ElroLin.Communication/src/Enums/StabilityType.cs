namespace Talrarel.ElroLin.Communication.Enums {
    /// <summary>
    /// This enum defines which units we are using to define the stability of a measurement, for example if we are using
    /// a stability type of Percent or MeasurementUnits to determine when the data is stable enough for calibration.
    /// </summary>
    public enum StabilityType {
        /// <summary>
        /// Percent is a relative threshold, while MeasurementUnits is an absolute one.
        /// </summary>
        Percent = 0,
        MeasurementUnits = 1,
        /// <summary>
        /// A relative (percent) threshold. The same value as Percent.
        /// </summary>
        Relative = Percent,
        /// <summary>
        /// An absolute threshold in the measurement's units. The same value as MeasurementUnits.
        /// </summary>
        Absolute = MeasurementUnits
    }
}
