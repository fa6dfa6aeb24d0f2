/*
 * Exposes a read-only string that holds the update manifest's file name.
 */
namespace Talrarel.KorDss.Shell.Files.Paths
{
    public interface IUpdateManifestFileNameProvider
    {
        string ManifestFileName { get; }
    }
}
