namespace Talrarel.KorDss.Shell.Services
{
    /// <summary>
    /// Service switches for automatic downloads, imports and update sources.
    /// </summary>
    public interface IServiceSettingsProvider
    {
        bool ShouldAutoDownloadBitmaps { get; }
        bool ShouldAutoDownloadCsvs { get; }
        bool IsExoBinaryFileImportEnabled { get; }
        bool IsFlushLogBufferNowVisible { get; }
        /// <summary>
        /// When true, update downloads are first tried from the internal server.
        /// </summary>
        bool ShouldTryToDownloadUpdateFromInternalServer { get; }
        /// <summary>
        /// When set, updates are fetched from this address alone (a stand-in update server for a
        /// run here); null when the file does not set it.
        /// </summary>
        string UpdateUrl { get; }
    }
}
