/*
 * Gathers update locations. Two are fixed: the unzip directory and the manifest Uri. Two depend on
 * the SoftwareVersion: the package's download path and its source Uri.
 */
using System;
using Talrarel.KorDss.Shell.Services.UpdateAcquisition;

namespace Talrarel.KorDss.Shell.Files.Paths
{
    public interface IUpdateLocationsProvider
    {
        string PackageUnzipDestinationDirectoryPath { get; }
        Uri ManifestUri { get; }

        string GetPackageDownloadDestinationFilePath(SoftwareVersion softwareVersion);
        Uri GetPackageSourceUri(SoftwareVersion softwareVersion);
    }
}
