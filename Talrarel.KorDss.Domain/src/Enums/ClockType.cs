namespace Talrarel.KorDss.Domain.Enums
{
    public enum ClockType
    {
        /// <summary>
        /// Standard (12-hour) clock. The same value as TwelveHour.
        /// </summary>
        Standard = TwelveHour,

        /// <summary>
        /// Same members and values as HourFormat, which is a separate type, so the two need
        /// converting between each other.
        /// </summary>
        TwelveHour = 0,
        TwentyFourHour = 1,

        /// <summary>
        /// Military (24-hour) clock. The same value as TwentyFourHour.
        /// </summary>
        MilitaryTime = TwentyFourHour
    }
}
