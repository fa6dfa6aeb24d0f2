using System;

namespace Talrarel.KorDss.Shell.Files.Paths
{
    /// <summary>
    /// The manifest's address: the manifest file name under the update address chosen at the time
    /// of asking.
    /// </summary>
    public class UpdateManifestUriProvider : IUpdateManifestUriProvider
    {
        private readonly IUpdateUrlChooser _updateUrlChooser;
        private readonly IUpdateManifestFileNameProvider _manifestFileNameProvider;

        public UpdateManifestUriProvider(IUpdateUrlChooser updateUrlChooser, IUpdateManifestFileNameProvider manifestFileNameProvider)
        {
            _updateUrlChooser = updateUrlChooser;
            _manifestFileNameProvider = manifestFileNameProvider;
        }

        /// <summary>
        /// Chooses the update address anew on each read.
        /// </summary>
        public Uri ManifestUri
        {
            get { return new Uri(new Uri(_updateUrlChooser.GetAvailableUpdateUrl()), _manifestFileNameProvider.ManifestFileName); }
        }
    }
}
