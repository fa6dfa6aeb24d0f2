/*
 * Combines a read-write licence key string with parameterless Save and Load.
 */
namespace Talrarel.KorDss.Shell.Settings
{
    public interface ILicenseKeySettingManager : ISettingsSaveLoader
    {
        string LicenseKey { get; set; }
    }
}
