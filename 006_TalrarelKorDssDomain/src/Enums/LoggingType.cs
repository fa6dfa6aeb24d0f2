namespace Talrarel.KorDss.Domain.Enums
{
    public enum LoggingType
    {
        /// <summary>
        /// Default value of the type is Single.
        /// </summary>
        Single = 0,
        Continuous = 1,
    }
}
