using System;
using Talrarel.KorDss.Shell.Services.UpdateAcquisition;

namespace Talrarel.KorDss.Shell.Files.Paths
{
    /// <summary>
    /// Gathers the unzip folder, download path, manifest address and package address of one kind of
    /// update.
    /// </summary>
    public class UpdateLocationsProvider : IUpdateLocationsProvider
    {
        private readonly IUnzipDirectoryPathProvider _unzipDirectoryPathProvider;
        private readonly IPackageDownloadDestinationPath _packageDownloadDestinationPath;
        private readonly IUpdateManifestUriProvider _updateManifestUriProvider;
        private readonly IUpdatePackageUriProvider _updatePackageUriProvider;

        public UpdateLocationsProvider(
            IUnzipDirectoryPathProvider unzipDirectoryPathProvider,
            IPackageDownloadDestinationPath packageDownloadDestinationPath,
            IUpdateManifestUriProvider updateManifestUriProvider,
            IUpdatePackageUriProvider updatePackageUriProvider)
        {
            _unzipDirectoryPathProvider = unzipDirectoryPathProvider;
            _packageDownloadDestinationPath = packageDownloadDestinationPath;
            _updateManifestUriProvider = updateManifestUriProvider;
            _updatePackageUriProvider = updatePackageUriProvider;
        }

        /// <summary>
        /// Where the package is unzipped.
        /// </summary>
        public string PackageUnzipDestinationDirectoryPath
        {
            get { return _unzipDirectoryPathProvider.UnzipDirectoryPath; }
        }

        /// <summary>
        /// Where the manifest is fetched from.
        /// </summary>
        public Uri ManifestUri
        {
            get { return _updateManifestUriProvider.ManifestUri; }
        }

        /// <summary>
        /// Where the package of a version is downloaded to.
        /// </summary>
        public string GetPackageDownloadDestinationFilePath(SoftwareVersion softwareVersion)
        {
            return _packageDownloadDestinationPath.GetPackageDownloadDestinationFilePath(softwareVersion);
        }

        /// <summary>
        /// Where the package of a version is fetched from.
        /// </summary>
        public Uri GetPackageSourceUri(SoftwareVersion softwareVersion)
        {
            return _updatePackageUriProvider.GetPackageUri(softwareVersion);
        }
    }
}
