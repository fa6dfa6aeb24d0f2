/*
 * Checks the file at a path against a Manifest and returns whether it is valid.
 */
namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    public interface IFileManifestVerifier
    {
        bool IsValid(string filePath, Manifest manifest);
    }
}
