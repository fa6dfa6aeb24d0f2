// Stand-in for the ForEach extension of DevExpress.Xpf.Editors.Helpers: runs an action on each
// item of a sequence.
using System;
using System.Collections.Generic;

namespace DevExpress.Xpf.Editors.Helpers
{
    /// <summary>
    /// Sequence helpers.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs the action on each item, in order.
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }
    }
}
