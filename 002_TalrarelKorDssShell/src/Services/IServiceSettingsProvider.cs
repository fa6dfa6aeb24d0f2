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
    }
}
