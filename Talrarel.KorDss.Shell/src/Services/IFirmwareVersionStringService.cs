/*
 * Turns a raw firmware version string into a formatted string.
 */
namespace Talrarel.KorDss.Shell.Services
{
    public interface IFirmwareVersionStringService
    {
        string GetFormattedFirmwareVersion(string firmwareVersion);
    }
}
