/*
 * An exception policy that approves every exception type for logging, whatever type it is given.
 */
using Talrarel.Logging.Interfaces;

namespace Talrarel.Logging.ExceptionPolicy
{
    public class LogAllExceptionPolicy : IExceptionPolicy
    {
        public bool CanLog(System.Type t)
        {
            return true;
        }
    }
}
