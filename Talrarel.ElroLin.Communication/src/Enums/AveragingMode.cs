namespace Talrarel.ElroLin.Communication.Enums
{
    /// <summary>
    /// Averaging modes supported by the current Sonde. 
    /// Advanced Sonde only - returns "Unknown" for older sonde/handheld.
    /// </summary>
    public enum AveragingMode
    {
        /// <summary>
        /// Unknown is 0xFF, reported by older devices that lack averaging modes.
        /// </summary>
        Default = 0,
        Accelerated = 1,
        Rapid = 2,
        Custom = 3,
        Unknown = 0xFF,
        /// <summary>
        /// Instantaneous readings, without averaging.
        /// </summary>
        Instantaneous = 4,
        /// <summary>
        /// Readings averaged over time.
        /// </summary>
        TimeAveraged = 5,
        /// <summary>
        /// A mode the meter reports as invalid, kept apart from Unknown.
        /// </summary>
        Invalid = 6,
        /// <summary>
        /// Averaging off: instantaneous readings. The same value as Instantaneous.
        /// </summary>
        AverageOff = Instantaneous
    }
}
