/*
 * Twelve- or twenty-four-hour display, explicitly numbered 0 and 1.
 */
namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum HourFormat
    {
        TwelveHour = 0,
        TwentyFourHour = 1
    }
}
