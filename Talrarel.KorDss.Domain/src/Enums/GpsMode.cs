/*
 * Two GPS states; note that On is 0 and Off is 1.
 */
namespace Talrarel.KorDss.Domain.Enums
{
    public enum GpsMode
    {
        On = 0,
        Off = 1
    }
}
