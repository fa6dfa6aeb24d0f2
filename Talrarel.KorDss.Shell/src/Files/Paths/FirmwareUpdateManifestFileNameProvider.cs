namespace Talrarel.KorDss.Shell.Files.Paths
{
    /// <summary>
    /// Names the manifest of the handheld firmware package.
    /// </summary>
    public class FirmwareUpdateManifestFileNameProvider : IUpdateManifestFileNameProvider
    {
        /// <summary>
        /// The manifest's file name, the same on the update server and on this computer.
        /// </summary>
        public string ManifestFileName
        {
            get { return "FirmwareManifest.xml"; }
        }
    }
}
