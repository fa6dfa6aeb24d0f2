/*
 * Treats one version as lower than another only when FirmwareFileUtils.CompareByVersion returns
 * exactly -1 for their Value strings.
 */
using Talrarel.KorDss.Common.Utilities;

namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    public static class SoftwareVersionExtensions
    {
        public static bool IsLessThan(this SoftwareVersion thisVersion, SoftwareVersion thatVersion)
        {
            return FirmwareFileUtils.CompareByVersion(thisVersion.Value, thatVersion.Value) == -1;
        }
    }
}
