namespace Talrarel.KorDss.Domain.Enums
{
    public enum ClockType
    {
        /// <summary>
        /// Same members and values as HourFormat, which is a separate type, so the two need
        /// converting between each other.
        /// </summary>
        TwelveHour = 0,
        TwentyFourHour = 1
    }
}
