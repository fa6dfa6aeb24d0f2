/*
 * Returns key-value pairs as a string dictionary; the call takes no file argument.
 */
using System.Collections.Generic;

namespace Talrarel.KorDss.Shell.Services
{
    public interface IKeyValueFileParser
    {
        IDictionary<string, string> ReadKeyValues();
    }
}
