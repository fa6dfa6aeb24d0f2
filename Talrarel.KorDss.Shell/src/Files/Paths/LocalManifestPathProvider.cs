using System.IO;
using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.Shell.Files.Paths
{
    /// <summary>
    /// The manifest that came with the last firmware package unzipped into the firmware folder.
    /// </summary>
    public class LocalManifestPathProvider : ILocalManifestPathProvider
    {
        private readonly IPathProvider _pathProvider;
        private readonly IUpdateManifestFileNameProvider _manifestFileNameProvider;

        public LocalManifestPathProvider(IPathProvider pathProvider, IUpdateManifestFileNameProvider manifestFileNameProvider)
        {
            _pathProvider = pathProvider;
            _manifestFileNameProvider = manifestFileNameProvider;
        }

        /// <summary>
        /// The manifest file name in the firmware folder.
        /// </summary>
        public string ManifestFilePath
        {
            get { return Path.Combine(_pathProvider.FirmwareDirectory.FullName, _manifestFileNameProvider.ManifestFileName); }
        }
    }
}
