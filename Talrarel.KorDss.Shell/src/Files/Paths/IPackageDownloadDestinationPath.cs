/*
 * Maps a SoftwareVersion to the file path where that version's package is downloaded.
 */
using Talrarel.KorDss.Shell.Services.UpdateAcquisition;

namespace Talrarel.KorDss.Shell.Files.Paths
{
    public interface IPackageDownloadDestinationPath
    {
        string GetPackageDownloadDestinationFilePath(SoftwareVersion softwareVersion); 
    }
}
