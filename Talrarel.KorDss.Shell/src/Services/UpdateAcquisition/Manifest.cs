/*
 * Holds the expected version, byte size and hash of an update package, as read from a manifest.
 * The setters are private, so the values are fixed at construction. The size is an int, so it
 * cannot exceed int.MaxValue.
 */
namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    public class Manifest
    {
        public SoftwareVersion SoftwareVersion { get; private set; }
        public Md5 Md5 { get; private set; }
        public int FileSizeBytes { get; private set; }

        public Manifest(SoftwareVersion softwareVersion, int fileSizeBytes, Md5 md5)
        {
            SoftwareVersion = softwareVersion;
            Md5 = md5;
            FileSizeBytes = fileSizeBytes;
        }
    }
}
