/*
 * Maps a SoftwareVersion to the Uri of its update package.
 */
using System;
using Talrarel.KorDss.Shell.Services.UpdateAcquisition;

namespace Talrarel.KorDss.Shell.Files.Paths
{
    public interface IUpdatePackageUriProvider
    {
        Uri GetPackageUri(SoftwareVersion version);
    }
}
