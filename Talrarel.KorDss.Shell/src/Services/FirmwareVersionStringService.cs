using Talrarel.KorDss.Common.Utilities;

namespace Talrarel.KorDss.Shell.Services
{
    /// <summary>
    /// Shows a firmware version the way firmware file names are compared: six two-digit parts.
    /// </summary>
    public class FirmwareVersionStringService : IFirmwareVersionStringService
    {
        /// <summary>
        /// The version found in the text, each of its six parts padded to two digits; a version of
        /// another form is returned as found.
        /// </summary>
        public string GetFormattedFirmwareVersion(string firmwareVersion)
        {
            return firmwareVersion.GetVersion();
        }
    }
}
