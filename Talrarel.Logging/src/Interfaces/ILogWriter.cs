/*
 * The contract for writing buffered log and exception messages and for asking for the buffer to be
 * flushed.
 */
namespace Talrarel.Logging.Interfaces
{
    public interface ILogWriter
    {
        void WriteBufferedLog(string message);
        void WriteBufferedExceptionLog(string message);
        void FlushBufferedLogNow();
    }
}
