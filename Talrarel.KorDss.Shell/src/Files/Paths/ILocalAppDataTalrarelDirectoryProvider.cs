/*
 * Exposes one read-only string naming a directory path.
 */
namespace Talrarel.KorDss.Shell.Files.Paths
{
    public interface ILocalAppDataTalrarelDirectoryProvider
    {
        string AppDataTalrarelDirectory { get; }
    }
}
