namespace Talrarel.Localization
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Helper extensions for <see cref="IEnumerable&lt;T&gt;"/> type
    /// </summary>
    internal static class EnumerableExtensions
    {
        /// <summary>
        /// Converts elements source to a <see cref="Dictionary&lt;TKey, TValue&gt;"/>.
        /// </summary>
        /// <param name="source">source to convert</param>
        /// <returns>An <see cref="Dictionary&lt;TKey, TValue&gt;"/> that contains keys and property their own.</returns>
        /// <exception cref="ArgumentNullException">if source is null</exception>
        /// <exception cref="ArgumentException">if source contains two or more elements with the same key</exception>
        public static Dictionary<string, string> ToDictionary(this IEnumerable<Translation> source)
        {
            // Built by hand with Add, so a repeated key throws instead of silently overwriting,
            // and entries keep the source order.
            var result = new Dictionary<string, string>();
            foreach (var item in source)
            {
                // A null Key makes Add throw ArgumentNullException.
                result.Add(item.Key, item.Value);
            }

            return result;
        }

        /// <summary>
        /// Converts elements source to a <see cref="Dictionary&lt;TKey, TValue&gt;"/>.
        /// </summary>
        /// <param name="source">source to convert</param>
        /// <typeparam name="TKey">Key type</typeparam>
        /// <typeparam name="TValue">Value type</typeparam>
        /// <returns>An <see cref="Dictionary&lt;TKey, TValue&gt;"/> that contains keys and property their own.</returns>
        /// <exception cref="ArgumentNullException">if source is null</exception>
        /// <exception cref="ArgumentException">if source contains two or more elements with the same key</exception>
        public static Dictionary<TKey, TValue> ToDictionary<TKey, TValue>(this IEnumerable<KeyValuePair<TKey, TValue>> source)
        {
            // Same contract as the Translation overload: duplicate keys throw, a null source
            // throws once enumeration starts.
            var result = new Dictionary<TKey, TValue>();
            foreach (var item in source)
            {
                result.Add(item.Key, item.Value);
            }

            return result;
        }

        /// <summary>
        /// Produces the set union of two sequences by using a specified <see cref="Func&lt;TSource, TKey&gt;"/>.
        /// </summary>
        /// <param name="source">source</param>
        /// <param name="second">second</param>
        /// <param name="keySelector">Key selector</param>
        /// <typeparam name="TSource">element type</typeparam>
        /// <returns>The set union of two sequences</returns>
        public static IEnumerable<TSource> UnionBy<TSource, TKey>(this IEnumerable<TSource> source, IEnumerable<TSource> second, Func<TSource, TKey> keySelector)
        {
            // Lazy: nothing runs until enumerated, and each enumeration starts with a fresh key
            // set.
            var seenKeys = new HashSet<TKey>();

            foreach (TSource element in source)
            {
                // The first element seen for a key wins; later ones with the same key are dropped,
                // even within the same sequence.
                if (seenKeys.Add(keySelector(element)))
                {
                    yield return element;
                }
            }

            // Elements of second only appear when their key was not already produced from source.
            foreach (TSource element in second)
            {
                if (seenKeys.Add(keySelector(element)))
                {
                    yield return element;
                }
            }
        }
    }
}
