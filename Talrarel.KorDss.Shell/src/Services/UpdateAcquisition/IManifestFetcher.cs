/*
 * Fetches a Manifest from a Uri as a Maybe, so callers must handle an absent manifest.
 */
using System;
using Talrarel.Common.Utilities;

namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    public interface IManifestFetcher
    {
        Maybe<Manifest> FetchManifest(Uri manifestUri);
    }
}
