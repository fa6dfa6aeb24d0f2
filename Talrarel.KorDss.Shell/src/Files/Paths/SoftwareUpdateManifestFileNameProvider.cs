namespace Talrarel.KorDss.Shell.Files.Paths
{
    /// <summary>
    /// Names the manifest of the KorDSS software package.
    /// </summary>
    public class SoftwareUpdateManifestFileNameProvider : IUpdateManifestFileNameProvider
    {
        /// <summary>
        /// The manifest's file name, the same on the update server and on this computer.
        /// </summary>
        public string ManifestFileName
        {
            get { return "SoftwareManifest.xml"; }
        }
    }
}
