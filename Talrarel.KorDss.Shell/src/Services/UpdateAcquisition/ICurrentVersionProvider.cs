/*
 * Exposes the current version as a SoftwareVersion.
 */
namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    public interface ICurrentVersionProvider
    {
        SoftwareVersion CurrentVersion { get; }
    }
}
