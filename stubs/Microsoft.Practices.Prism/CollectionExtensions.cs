// Stand-in for Prism 4's Microsoft.Practices.Prism.CollectionExtensions.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism
{
    /// <summary>
    /// Extensions of collections.
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        /// Adds the items to the collection one by one, in order, and returns the collection.
        /// </summary>
        public static ICollection<T> AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }

            if (items == null)
            {
                throw new ArgumentNullException("items");
            }

            foreach (var item in items)
            {
                collection.Add(item);
            }

            return collection;
        }
    }
}
