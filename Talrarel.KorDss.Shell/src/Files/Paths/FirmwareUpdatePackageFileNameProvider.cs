namespace Talrarel.KorDss.Shell.Files.Paths
{
    /// <summary>
    /// Names the handheld firmware package of a version.
    /// </summary>
    public class FirmwareUpdatePackageFileNameProvider : IUpdatePackageFileNameProvider
    {
        /// <summary>
        /// "Firmware_" followed by the version and ".zip".
        /// </summary>
        public string GetPackageFileName(string version)
        {
            return "Firmware_" + version + ".zip";
        }
    }
}
