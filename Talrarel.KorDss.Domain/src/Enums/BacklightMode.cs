/*
 * Two backlight modes: Auto is 0 and Manual is 1.
 */
namespace Talrarel.KorDss.Domain.Enums
{
    public enum BacklightMode
    {
        Auto = 0,
        Manual = 1,
    }
}
