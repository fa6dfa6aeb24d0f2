/*
 * Exposes a read-only string naming the directory used for unzipping.
 */
namespace Talrarel.KorDss.Shell.Files.Paths
{
    public interface IUnzipDirectoryPathProvider
    {
        string UnzipDirectoryPath { get; }
    }
}
