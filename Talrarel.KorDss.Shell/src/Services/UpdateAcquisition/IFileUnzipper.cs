/*
 * Extracts the zip file at one path into the given directory.
 */
namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    public interface IFileUnzipper
    {
        void Extract(string sourceZipFilePath, string unzipDirectory);
    }
}
