/*
 * Reads the file at the path given to the constructor into a dictionary, one key-value pair per
 * line, split at the first colon. ReadKeyValues reads all the lines first, then Parse turns each
 * line into a pair through ParsePair, which returns an empty Maybe for a line that has no colon. A
 * missing file gives an empty result, a read error gives whatever lines were read before it, and
 * the file is read again on every call.
 */
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Common.Interfaces;
using System.Linq;
using System.Collections.Generic;
using System.IO;

namespace Talrarel.KorDss.Shell.Services
{
    public class KeyValueFileParser : IKeyValueFileParser
    {
        private readonly string _filePath;

        public KeyValueFileParser(string filePath)
        {
            _filePath = filePath;
        }

        public IDictionary<string, string> ReadKeyValues()
        {
            var lines = ReadLines();
            return Parse(lines);
        }

        private IEnumerable<string> ReadLines()
        {
            // A missing file is not an error: the caller gets an empty dictionary.
            if (!File.Exists(_filePath))
            {
                return new List<string>();
            }

            var lines = new List<string>();
            try
            {
                // FileShare.ReadWrite lets the file be read while another process has it open for
                // writing.
                using (var stream = new FileStream(_filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    var reader = new StreamReader(stream);
                    while (!reader.EndOfStream)
                    {
                        lines.Add(reader.ReadLine());
                    }
                }
            }
            catch
            {
                // After all, show must go on
            }

            return lines;
        }

        private IDictionary<string, string> Parse(IEnumerable<string> lines)
        {
            var result = new Dictionary<string, string>();
            foreach (var line in lines)
            {
                var pair = ParsePair(line);
                // Lines without a colon are dropped, and when a key repeats the first line wins,
                // so "A:1" followed by "A:2" gives A=1.
                if (pair.Any() && !result.ContainsKey(pair.Single().Key))
                {
                    var part = pair.Single();
                    result.Add(part.Key, part.Value);
                }
            }

            return result;
        }

        private Maybe<KeyValuePair<string, string>> ParsePair(string line)
        {
            // The key ends at the first colon, so a value may hold colons (an address such as
            // "UpdateUrl:http://localhost:8080/"). Spaces around the colon stay in the key and value.
            var parts = line.Split(new[] { ':' }, 2);
            // Split with a limit of two never returns more than two parts, so only a line with no
            // colon ends up here.
            if (parts.Count() != 2)
            {
                return new Maybe<KeyValuePair<string, string>>();
            }

            var key = parts.First();
            var value = parts.Last();
            return new Maybe<KeyValuePair<string, string>>(new KeyValuePair<string, string>(key, value));
        }
    }
}
