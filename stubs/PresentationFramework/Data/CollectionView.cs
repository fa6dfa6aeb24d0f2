// Stand-in of WPF's System.Windows.Data.CollectionView (PresentationFramework) for running tests
// under Mono: a view of a collection in its own order (no sorting, filtering or grouping here).
using System.Collections;
using System.Windows.Threading;

namespace System.Windows.Data
{
    /// <summary>
    /// A view of a collection.
    /// </summary>
    public class CollectionView : DispatcherObject, IEnumerable
    {
        /// <summary>
        /// A view of this collection.
        /// </summary>
        public CollectionView(IEnumerable collection)
        {
            if (collection == null)
            {
                throw new ArgumentNullException("collection");
            }
            SourceCollection = collection;
        }

        /// <summary>
        /// The collection viewed.
        /// </summary>
        public virtual IEnumerable SourceCollection { get; private set; }

        /// <summary>
        /// How many items the view holds.
        /// </summary>
        public virtual int Count
        {
            get
            {
                int count = 0;
                foreach (var item in this)
                {
                    count++;
                }
                return count;
            }
        }

        /// <summary>
        /// Whether the item is in the view.
        /// </summary>
        public virtual bool Contains(object item)
        {
            return IndexOf(item) >= 0;
        }

        /// <summary>
        /// The item's index in the view, or -1.
        /// </summary>
        public virtual int IndexOf(object item)
        {
            int index = 0;
            foreach (var each in this)
            {
                if (Equals(each, item))
                {
                    return index;
                }
                index++;
            }
            return -1;
        }

        /// <summary>
        /// The items in view order.
        /// </summary>
        protected virtual IEnumerator GetEnumerator()
        {
            return SourceCollection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
