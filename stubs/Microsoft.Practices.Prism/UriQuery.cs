// Stand-in for Prism 4's Microsoft.Practices.Prism.UriQuery.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Microsoft.Practices.Prism
{
    /// <summary>
    /// The name/value pairs of a Uri's query, in the order they were added.
    /// </summary>
    public class UriQuery : IEnumerable<KeyValuePair<string, string>>
    {
        private readonly List<KeyValuePair<string, string>> _entries = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Makes an empty query.
        /// </summary>
        public UriQuery()
        {
        }

        /// <summary>
        /// Makes the query held by a query string such as "?a=b&amp;c=d" (the leading '?' may be left
        /// out); names and values are unescaped.
        /// </summary>
        public UriQuery(string query)
        {
            if (string.IsNullOrEmpty(query))
            {
                return;
            }

            foreach (var pair in query.TrimStart('?').Split('&'))
            {
                var separator = pair.IndexOf('=');
                if (separator < 0)
                {
                    continue;
                }

                Add(Uri.UnescapeDataString(pair.Substring(0, separator)), Uri.UnescapeDataString(pair.Substring(separator + 1)));
            }
        }

        /// <summary>
        /// The value of the first pair with this name, or null when there is none.
        /// </summary>
        public string this[string key]
        {
            get
            {
                foreach (var entry in _entries)
                {
                    if (string.Equals(entry.Key, key, StringComparison.Ordinal))
                    {
                        return entry.Value;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Adds a name/value pair.
        /// </summary>
        public void Add(string name, string value)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }

            _entries.Add(new KeyValuePair<string, string>(name, value ?? string.Empty));
        }

        /// <summary>
        /// The pairs in the order they were added.
        /// </summary>
        public IEnumerator<KeyValuePair<string, string>> GetEnumerator()
        {
            return _entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// The query string, "?a=b&amp;c=d" with names and values escaped, or "" when empty.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();

            foreach (var entry in _entries)
            {
                builder.Append(builder.Length == 0 ? '?' : '&');
                builder.Append(Uri.EscapeDataString(entry.Key));
                builder.Append('=');
                builder.Append(Uri.EscapeDataString(entry.Value));
            }

            return builder.ToString();
        }
    }
}
