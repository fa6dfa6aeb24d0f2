/*
 * Maps a version given as a plain string, not a SoftwareVersion, to a package file name.
 */
namespace Talrarel.KorDss.Shell.Files.Paths
{
    public interface IUpdatePackageFileNameProvider
    {
        string GetPackageFileName(string version);
    }
}
