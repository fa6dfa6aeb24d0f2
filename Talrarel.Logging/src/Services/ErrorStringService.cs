/*
 * Builds the text of an exception log entry. The entry is the metadata, then a new line, then
 * "<method> threw exception:", then a new line, then "---" and the full exception text. It ends
 * with the inner exception's message, or "None" when there is no inner exception.
 */
using System;

namespace Talrarel.Logging.Services
{
    public class ErrorStringService
    {
        public string GenerateErrorStringFromException(string methodName, Exception ex, string metadata)
        {
            return string.Format(
                                "{0}{3}{1} threw exception: {3}---{2} InnerException: {4}",
                                metadata,
                                methodName,
                                ex,
                                Environment.NewLine,
                                (ex.InnerException == null) ? "None" : ex.InnerException.Message);
        }
    }
}
