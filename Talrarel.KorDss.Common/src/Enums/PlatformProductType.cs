/*
 * Product kinds with implicit values 0 to 3, written as one digit into license keys.
 */
namespace Talrarel.KorDss.Common.Enums
{
    public enum PlatformProductType
    {
        Unknown,
        Level3,
        Exo,
        KorDss
    }
}
