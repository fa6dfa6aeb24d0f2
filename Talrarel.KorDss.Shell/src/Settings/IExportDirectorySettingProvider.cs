/*
 * Declares a single read-write string setting for the export directory.
 */
namespace Talrarel.KorDss.Shell.Settings
{
    public interface IExportDirectorySettingProvider
    {
        string ExportDirectory { get; set; }
    }
}
