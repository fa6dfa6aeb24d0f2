using System;
using Talrarel.KorDss.Shell.Services.UpdateAcquisition;

namespace Talrarel.KorDss.Shell.Files.Paths
{
    /// <summary>
    /// A package's address: the package file name of the version under the update address chosen
    /// at the time of asking.
    /// </summary>
    public class UpdatePackageUriProvider : IUpdatePackageUriProvider
    {
        private readonly IUpdateUrlChooser _updateUrlChooser;
        private readonly IUpdatePackageFileNameProvider _packageFileNameProvider;

        public UpdatePackageUriProvider(IUpdateUrlChooser updateUrlChooser, IUpdatePackageFileNameProvider packageFileNameProvider)
        {
            _updateUrlChooser = updateUrlChooser;
            _packageFileNameProvider = packageFileNameProvider;
        }

        /// <summary>
        /// The address of the package of the given version.
        /// </summary>
        public Uri GetPackageUri(SoftwareVersion version)
        {
            return new Uri(new Uri(_updateUrlChooser.GetAvailableUpdateUrl()), _packageFileNameProvider.GetPackageFileName(version.Value));
        }
    }
}
