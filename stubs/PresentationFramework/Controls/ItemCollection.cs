// Stand-in of WPF's System.Windows.Controls.ItemCollection (PresentationFramework) for running
// tests under Mono: an items control's items, either its own list or, while ItemsSource is set,
// the items of that source (then read-only); changes are told to the items control.
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Data;

namespace System.Windows.Controls
{
    /// <summary>
    /// The items of an items control.
    /// </summary>
    public sealed class ItemCollection : CollectionView, IList
    {
        private readonly ItemsControl _owner;
        private readonly ArrayList _items;
        private IEnumerable _itemsSource;

        internal ItemCollection(ItemsControl owner)
            : this(owner, new ArrayList())
        {
        }

        private ItemCollection(ItemsControl owner, ArrayList items)
            : base(items)
        {
            _owner = owner;
            _items = items;
        }

        /// <summary>
        /// How many items there are.
        /// </summary>
        public override int Count
        {
            get { return _itemsSource == null ? _items.Count : _itemsSource.Cast<object>().Count(); }
        }

        bool IList.IsReadOnly
        {
            get { return _itemsSource != null; }
        }

        bool IList.IsFixedSize
        {
            get { return _itemsSource != null; }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return _items.SyncRoot; }
        }

        /// <summary>
        /// The item at index.
        /// </summary>
        public object this[int index]
        {
            get { return _itemsSource == null ? _items[index] : _itemsSource.Cast<object>().ElementAt(index); }
            set
            {
                CheckWritable();
                var old = _items[index];
                _items[index] = value;
                Changed(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, old, index));
            }
        }

        /// <summary>
        /// Adds an item and returns its index.
        /// </summary>
        public int Add(object newItem)
        {
            CheckWritable();
            int index = _items.Add(newItem);
            Changed(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, newItem, index));
            return index;
        }

        /// <summary>
        /// Inserts an item at index.
        /// </summary>
        public void Insert(int insertIndex, object insertItem)
        {
            CheckWritable();
            _items.Insert(insertIndex, insertItem);
            Changed(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, insertItem, insertIndex));
        }

        /// <summary>
        /// Removes an item.
        /// </summary>
        public void Remove(object removeItem)
        {
            CheckWritable();
            int index = _items.IndexOf(removeItem);
            if (index >= 0)
            {
                RemoveAt(index);
            }
        }

        /// <summary>
        /// Removes the item at index.
        /// </summary>
        public void RemoveAt(int removeIndex)
        {
            CheckWritable();
            var item = _items[removeIndex];
            _items.RemoveAt(removeIndex);
            Changed(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, removeIndex));
        }

        /// <summary>
        /// Removes every item.
        /// </summary>
        public void Clear()
        {
            CheckWritable();
            _items.Clear();
            Changed(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        /// <summary>
        /// Copies the items into an array.
        /// </summary>
        public void CopyTo(Array array, int index)
        {
            foreach (var item in this)
            {
                array.SetValue(item, index++);
            }
        }

        /// <summary>
        /// The items in order.
        /// </summary>
        protected override IEnumerator GetEnumerator()
        {
            return (_itemsSource ?? _items).GetEnumerator();
        }

        internal void SetItemsSource(IEnumerable itemsSource)
        {
            var oldSource = _itemsSource as INotifyCollectionChanged;
            if (oldSource != null)
            {
                oldSource.CollectionChanged -= OnSourceCollectionChanged;
            }
            _itemsSource = itemsSource;
            var newSource = itemsSource as INotifyCollectionChanged;
            if (newSource != null)
            {
                newSource.CollectionChanged += OnSourceCollectionChanged;
            }
            Changed(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            Changed(e);
        }

        private void Changed(NotifyCollectionChangedEventArgs e)
        {
            _owner.ItemsChanged(e);
        }

        private void CheckWritable()
        {
            if (_itemsSource != null)
            {
                throw new InvalidOperationException("Operation is not valid while ItemsSource is in use. Access and modify elements with ItemsControl.ItemsSource instead.");
            }
        }
    }
}
