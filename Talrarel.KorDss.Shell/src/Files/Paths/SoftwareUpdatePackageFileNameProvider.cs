namespace Talrarel.KorDss.Shell.Files.Paths
{
    /// <summary>
    /// Names the KorDSS software package of a version.
    /// </summary>
    public class SoftwareUpdatePackageFileNameProvider : IUpdatePackageFileNameProvider
    {
        /// <summary>
        /// "KorDSS_" followed by the version and ".zip".
        /// </summary>
        public string GetPackageFileName(string version)
        {
            return "KorDSS_" + version + ".zip";
        }
    }
}
