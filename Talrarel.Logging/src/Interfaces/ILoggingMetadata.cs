/*
 * Supplies a metadata string that is placed at the start of exception log entries.
 */
namespace Talrarel.Logging.Interfaces
{
    public interface ILoggingMetadata
    {
        string Metadata { get; }
    }
}
