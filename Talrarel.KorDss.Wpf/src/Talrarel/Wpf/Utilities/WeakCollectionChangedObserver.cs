using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Talrarel.Wpf.Utilities
{
    /// <summary>
    /// Reports items added to and removed from a collection, without the collection keeping this
    /// observer alive; the owner keeps it in a field. Items already in the collection are not
    /// reported, and a move is not a change of membership.
    /// </summary>
    public class WeakCollectionChangedObserver<T>
    {
        private readonly Action<T> _added;
        private readonly Action<T> _removed;

        /// <summary>
        /// Subscribes weakly to the collection's CollectionChanged.
        /// </summary>
        public WeakCollectionChangedObserver(ObservableCollection<T> collection, Action<T> added, Action<T> removed)
        {
            _added = added;
            _removed = removed;
            var reference = new WeakReference(this);
            NotifyCollectionChangedEventHandler forward = null;
            forward = (sender, e) =>
            {
                var observer = reference.Target as WeakCollectionChangedObserver<T>;
                if (observer == null)
                {
                    collection.CollectionChanged -= forward;
                    return;
                }
                observer.OnCollectionChanged(e);
            };
            collection.CollectionChanged += forward;
        }

        private void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Move)
            {
                return;
            }
            if (e.OldItems != null)
            {
                foreach (T item in e.OldItems)
                {
                    _removed(item);
                }
            }
            if (e.NewItems != null)
            {
                foreach (T item in e.NewItems)
                {
                    _added(item);
                }
            }
        }
    }
}
