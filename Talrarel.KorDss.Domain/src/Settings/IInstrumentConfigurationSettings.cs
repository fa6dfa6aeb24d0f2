/*
 * Instrument configuration settings: export directory and CSV delimiter.
 */
namespace Talrarel.KorDss.Domain.Settings
{
    public interface IInstrumentConfigurationSettings
    {
        string ExportDirectory { get; }
        char CsvDelimiterChar { get; }
    }
}
