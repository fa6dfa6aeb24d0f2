/*
 * Contract exposing the firmware directory as a DirectoryInfo.
 */
namespace Talrarel.KorDss.Domain.Services
{
    using System.IO;

    public interface IFirmwareDirectoryPathProvider
    {
        DirectoryInfo FirmwareDirectory { get; }
    }
}
