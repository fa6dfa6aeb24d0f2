namespace Talrarel.KorDss.Domain.Enums
{
    public enum LoggingType
    {
        /// <summary>
        /// Logging at the set interval, the logging type other than Continuous. The same value as
        /// Single.
        /// </summary>
        Interval = Single,

        /// <summary>
        /// Default value of the type is Single.
        /// </summary>
        Single = 0,
        Continuous = 1,
    }
}
