using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.Shell.Files.Paths
{
    /// <summary>
    /// Firmware packages are unzipped into the firmware folder, where the firmware update reads them.
    /// </summary>
    public class FirmwareUnzipDirectoryPathProvider : IUnzipDirectoryPathProvider
    {
        private readonly IPathProvider _pathProvider;

        public FirmwareUnzipDirectoryPathProvider(IPathProvider pathProvider)
        {
            _pathProvider = pathProvider;
        }

        /// <summary>
        /// The firmware folder.
        /// </summary>
        public string UnzipDirectoryPath
        {
            get { return _pathProvider.FirmwareDirectory.FullName; }
        }
    }
}
