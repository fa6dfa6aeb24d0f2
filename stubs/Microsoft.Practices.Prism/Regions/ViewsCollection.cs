// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.ViewsCollection: here a plain list
// that its region fills.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// An ordered list of views that raises CollectionChanged (with the index) after each change.
    /// Views are told apart by reference, as WPF's DependencyObject.Equals does (Mono's throws).
    /// </summary>
    internal class ViewsCollection : IViewsCollection
    {
        private readonly List<object> _views = new List<object>();

        /// <summary>
        /// Raised after a view is added or removed.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        /// <summary>
        /// Whether the view is held.
        /// </summary>
        public bool Contains(object value)
        {
            return _views.Exists(v => ReferenceEquals(v, value));
        }

        /// <summary>
        /// Appends a view and tells of it.
        /// </summary>
        public void Add(object view)
        {
            _views.Add(view);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, view, _views.Count - 1));
        }

        /// <summary>
        /// Removes a view, telling of it when it was held.
        /// </summary>
        public void Remove(object view)
        {
            var index = _views.FindIndex(v => ReferenceEquals(v, view));
            if (index < 0)
            {
                return;
            }

            _views.RemoveAt(index);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, view, index));
        }

        /// <summary>
        /// The views in order.
        /// </summary>
        public IEnumerator<object> GetEnumerator()
        {
            return _views.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            var handler = CollectionChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
