/*
 * Contract exposing the folder path used for downloaded files.
 */
namespace Talrarel.KorDss.Domain.Services
{
    public interface IFileDownloadFolderPathProvider
    {
        string FileDownloadFolderPath { get; }
    }
}
