/*
 * Feature-set levels with implicit values 0 to 5; LicenseGenerator writes each as one key digit.
 */
namespace Talrarel.KorDss.Common.Enums
{
    public enum FeatureSetType
    {
        Unknown,
        Utility,
        Basic,
        Premium,
        Level3,
        Gps
    }
}
