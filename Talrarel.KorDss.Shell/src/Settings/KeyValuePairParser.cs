/*
 * Turns settings text into key/value pairs, one for each line. The text is split into non-empty
 * lines, each line is split at its first '=', and lines without any '=' are dropped.
 */
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Utilities;

namespace Talrarel.KorDss.Shell.Settings
{
    public class KeyValuePairParser : IKeyValuePairParser
    {
        public IEnumerable<KeyValuePair<string, string>> Parse(string text)
        {
            IEnumerable<string> lines = GetLines(text);
            return GetKeyValuePairs(lines);
        }

        private IEnumerable<string> GetLines(string text)
        {
            return text.Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.RemoveEmptyEntries);
        }

        private IEnumerable<KeyValuePair<string, string>> GetKeyValuePairs(IEnumerable<string> lines)
        {
            // Evaluation is deferred, so lines are parsed only when the caller enumerates the
            // result, and each enumeration parses them again.
            IEnumerable<KeyValuePair<string, string>> keyValuePairs = lines.Select(GetKeyValuePair)
                .Where(maybe => maybe.Any())
                .Select(maybe => maybe.Single());
            return keyValuePairs;
        }

        private Maybe<KeyValuePair<string, string>> GetKeyValuePair(string line)
        {
            // The limit of 2 keeps any further '=' in the value: "A=b=c" gives key "A" and value
            // "b=c", and "A=" gives an empty value. Keys are not trimmed, so " A=b" gives key "
            // A".
            string[] arr = line.Split(new[] { '=' }, 2);

            if (arr.Count() < 2)
            {
                return new Maybe<KeyValuePair<string, string>>();
            }

            var keyValuePair = new KeyValuePair<string, string>(arr[0], arr[1]);
            return new Maybe<KeyValuePair<string, string>>(keyValuePair);
        }
    }
}
