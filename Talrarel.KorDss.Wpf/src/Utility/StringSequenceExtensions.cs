using System.Collections.Generic;
using System.Linq;

namespace Talrarel.KorDss.Wpf.Utility
{
    /// <summary>
    /// Set tests over sequences of strings.
    /// </summary>
    public static class StringSequenceExtensions
    {
        /// <summary>
        /// True when at least one string of values occurs in source, compared exactly (ordinal,
        /// case-sensitive). An empty values sequence gives false.
        /// </summary>
        public static bool ContainsAny(this IEnumerable<string> source, IEnumerable<string> values)
        {
            return source.Intersect(values).Any();
        }
    }
}
