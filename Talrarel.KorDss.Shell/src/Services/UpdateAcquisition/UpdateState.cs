/*
 * Update states: None, Error, download in progress, prepared for application, or up to date.
 */
namespace Talrarel.KorDss.Shell.Services.UpdateAcquisition
{
    public enum UpdateState
    {
        None,
        Error,
        DownloadInProgress,
        UpdatePreparedForApplication,
        UpToDate
    }
}
