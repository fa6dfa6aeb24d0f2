/*
 * Exposes the update manifest's location as a read-only Uri.
 */
using System;

namespace Talrarel.KorDss.Shell.Files.Paths
{
    public interface IUpdateManifestUriProvider
    {
        Uri ManifestUri { get; }
    }
}
