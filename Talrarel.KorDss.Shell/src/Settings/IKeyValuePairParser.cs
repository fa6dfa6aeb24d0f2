/*
 * Declares parsing one text into a sequence of string key-value pairs.
 */
using System.Collections.Generic;

namespace Talrarel.KorDss.Shell.Settings
{
    public interface IKeyValuePairParser
    {
        IEnumerable<KeyValuePair<string, string>> Parse(string text);
    }
}
