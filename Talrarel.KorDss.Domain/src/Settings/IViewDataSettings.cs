/*
 * View-data settings: binary sync, per-parameter enablement, export directory, CSV delimiter and
 * whether measurement deletion is allowed.
 */
namespace Talrarel.KorDss.Domain.Settings
{
    using Talrarel.Common.Enums;

    public interface IViewDataSettings
    {
        bool SyncBinaryData { get; }
        bool IsEnabled(ParamCode parameter);
        string ExportDirectory { get; }
        char CsvDelimiterChar { get; }
        bool EnableMeasurementDataDeletion { get; }
    }
}
