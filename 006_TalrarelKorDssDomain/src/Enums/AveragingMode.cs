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
    }
}
