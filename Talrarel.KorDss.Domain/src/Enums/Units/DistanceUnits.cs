/*
 * Two distance units with fixed numbers: Meters 0 and Feet 1.
 */
namespace Talrarel.KorDss.Domain.Enums.Units
{
    public enum DistanceUnits
    {
        Meters = 0,
        Feet = 1
    }
}
