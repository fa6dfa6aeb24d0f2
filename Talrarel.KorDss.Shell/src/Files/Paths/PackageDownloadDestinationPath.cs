using System.IO;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Shell.Services.UpdateAcquisition;

namespace Talrarel.KorDss.Shell.Files.Paths
{
    /// <summary>
    /// Downloaded packages go to the download cache folder under their package file name.
    /// </summary>
    public class PackageDownloadDestinationPath : IPackageDownloadDestinationPath
    {
        private readonly IPathProvider _pathProvider;
        private readonly IUpdatePackageFileNameProvider _packageFileNameProvider;

        public PackageDownloadDestinationPath(IPathProvider pathProvider, IUpdatePackageFileNameProvider packageFileNameProvider)
        {
            _pathProvider = pathProvider;
            _packageFileNameProvider = packageFileNameProvider;
        }

        /// <summary>
        /// The download cache path of the package of the given version.
        /// </summary>
        public string GetPackageDownloadDestinationFilePath(SoftwareVersion softwareVersion)
        {
            return Path.Combine(_pathProvider.FileDownloadFolderPath, _packageFileNameProvider.GetPackageFileName(softwareVersion.Value));
        }
    }
}
