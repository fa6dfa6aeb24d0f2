using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Talrarel.Wpf.Utilities
{
    /// <summary>
    /// Runs actions when a property changes on any item of a collection, the items there now and
    /// those added later; an item removed from the collection is no longer observed. Neither the
    /// collection nor its items keep this observer alive, so the owner keeps it in a field.
    /// </summary>
    public class WeakCollectionPropertyObserver<T>
        where T : INotifyPropertyChanged
    {
        private readonly List<KeyValuePair<string, Action<T>>> _handlers = new List<KeyValuePair<string, Action<T>>>();
        private readonly List<KeyValuePair<T, PropertyChangedEventHandler>> _subscriptions = new List<KeyValuePair<T, PropertyChangedEventHandler>>();
        private readonly WeakCollectionChangedObserver<T> _collectionObserver;

        /// <summary>
        /// Starts observing the items of the collection.
        /// </summary>
        public WeakCollectionPropertyObserver(ObservableCollection<T> collection)
        {
            _collectionObserver = new WeakCollectionChangedObserver<T>(collection, Subscribe, Unsubscribe);
            foreach (var item in collection)
            {
                Subscribe(item);
            }
        }

        /// <summary>
        /// Runs the action when the property named by the expression (such as
        /// () => items.First().IsEnabled) changes on any item.
        /// </summary>
        public void Add<TProperty>(Expression<Func<TProperty>> property, Action action)
        {
            Add(property, item => action());
        }

        /// <summary>
        /// Runs the action with the changed item when the named property changes on any item.
        /// </summary>
        public void Add<TProperty>(Expression<Func<TProperty>> property, Action<T> action)
        {
            _handlers.Add(new KeyValuePair<string, Action<T>>(((MemberExpression)property.Body).Member.Name, action));
        }

        private void Subscribe(T item)
        {
            var reference = new WeakReference(this);
            PropertyChangedEventHandler forward = null;
            forward = (sender, e) =>
            {
                var observer = reference.Target as WeakCollectionPropertyObserver<T>;
                if (observer == null)
                {
                    item.PropertyChanged -= forward;
                    return;
                }
                observer.OnItemPropertyChanged(item, e.PropertyName);
            };
            item.PropertyChanged += forward;
            _subscriptions.Add(new KeyValuePair<T, PropertyChangedEventHandler>(item, forward));
        }

        private void Unsubscribe(T item)
        {
            var index = _subscriptions.FindIndex(subscription => ReferenceEquals(subscription.Key, item));
            if (index >= 0)
            {
                item.PropertyChanged -= _subscriptions[index].Value;
                _subscriptions.RemoveAt(index);
            }
        }

        private void OnItemPropertyChanged(T item, string propertyName)
        {
            foreach (var handler in _handlers.ToArray())
            {
                if (string.IsNullOrEmpty(propertyName) || handler.Key == propertyName)
                {
                    handler.Value(item);
                }
            }
        }
    }
}
