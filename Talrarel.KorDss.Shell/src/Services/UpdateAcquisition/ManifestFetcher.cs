/*
 * Downloads the manifest text through TextFetcher and parses it into a Manifest. A failed download
 * gives an empty result without any parsing; otherwise ManifestParser decides whether a Manifest
 * comes back.
 */
using System.Linq;
using Talrarel.Common.Utilities;

namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    internal class ManifestFetcher : IManifestFetcher
    {
        private readonly TextFetcher _textFetcher;

        public ManifestFetcher(TextFetcher textFetcher)
        {
            _textFetcher = textFetcher;
        }

        public Maybe<Manifest> FetchManifest(System.Uri manifestUri)
        {
            var manifestFileContents = _textFetcher.Fetch(manifestUri);
            if (!manifestFileContents.Any()) { return new Maybe<Manifest>(); }

            return new ManifestParser().Parse(manifestFileContents.Single());
        }
    }
}
