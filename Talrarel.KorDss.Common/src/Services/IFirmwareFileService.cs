/*
 * For a probe type and a firmware version string, looks up the latest firmware file name and the
 * latest version.
 */
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Common.Services
{
    public interface IFirmwareFileService
    {
        string GetLatestFileName(ProbeType probe, string firmwareVersion);
        string GetLatestVersion(ProbeType probe, string firmwareVersion);
    }
}
