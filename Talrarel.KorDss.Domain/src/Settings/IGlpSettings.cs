/*
 * GLP settings: CSV delimiter, record sync flag and export directory.
 */
namespace Talrarel.KorDss.Domain.Settings
{
    public interface IGlpSettings
    {
        char CsvDelimiterChar { get; }
        bool SyncGLPRecords { get; }

        string ExportDirectory { get; }
    }
}
