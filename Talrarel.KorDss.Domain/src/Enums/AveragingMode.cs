namespace Talrarel.KorDss.Domain.Enums
{
    public enum AveragingMode
    {
        Default = 0,
        Accelerated = 1,
        Rapid = 2,
        Custom = 3,
        /// <summary>
        /// 255 sits apart from the ordered modes 0 to 3, so new modes can be added below it without
        /// clashing.
        /// </summary>
        Unknown = 255,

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
        Invalid = 6
    }
}
