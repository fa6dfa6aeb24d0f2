/*
 * Copies a sequence of key/value pairs into a new Dictionary, adding the pairs in the order they
 * are enumerated.
 */
using System.Collections.Generic;

namespace Talrarel.Common.Extensions
{
    public static class EnumerableExtensions
    {
        public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> source)
        {
            var d = new Dictionary<TKey, TValue>();
            foreach (var pair in source)
            {
                // Add throws on a repeated or null key, so duplicate keys are never merged.
                d.Add(pair.Key, pair.Value);
            }
            return d;
        }
    }
}
