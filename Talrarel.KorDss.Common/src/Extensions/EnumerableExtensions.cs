/*
 * Supplies LINQ-style helpers for positional access, observable-collection conversion,
 * single-value removal and first-per-key filtering.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System;

namespace Talrarel.KorDss.Common.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Throws ArgumentOutOfRangeException, via ElementAt, when fewer than two elements exist;
        /// Third needs three.
        /// </summary>
        public static TSource Second<TSource>(this IEnumerable<TSource> source)
        {
            return source.ElementAt(1);
        }

        public static TSource Third<TSource>(this IEnumerable<TSource> source)
        {
            return source.ElementAt(2);
        }

        public static ObservableCollection<TSource> ToObservableCollection<TSource>(
            this IEnumerable<TSource> enumerable)
        {
            return new ObservableCollection<TSource>(enumerable);
        }

        /// <summary>
        /// Uses LINQ set difference, so duplicates collapse too: {1, 2, 2, 3} minus 2 yields 1, 3.
        /// </summary>
        public static IEnumerable<TSource> Except<TSource>(this IEnumerable<TSource> enumerable, TSource exception)
        {
            return enumerable.Except(new[] { exception });
        }

        public static IEnumerable<TSource> DistinctBy<TSource, TKey>
            (this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            var seenKeys = new HashSet<TKey>();
            foreach (var element in source)
            {
                // Runs lazily; HashSet.Add returns false for a key already seen, so only the first
                // element for each key is yielded.
                if (seenKeys.Add(keySelector(element)))
                {
                    yield return element;
                }
            }
        }
    }
}
