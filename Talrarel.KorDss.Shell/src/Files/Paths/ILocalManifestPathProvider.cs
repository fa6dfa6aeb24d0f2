/*
 * Exposes a read-only string that gives the path of a manifest file.
 */
namespace Talrarel.KorDss.Shell.Files.Paths
{
    public interface ILocalManifestPathProvider
    {
        string ManifestFilePath { get; }
    }
}
