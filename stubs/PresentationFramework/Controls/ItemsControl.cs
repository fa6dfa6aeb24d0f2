// Stand-in of WPF's System.Windows.Controls.ItemsControl (PresentationFramework) for running tests
// under Mono: it holds its items (its own or those of ItemsSource) and template, and tells
// OnItemsChanged of each change; nothing is drawn.
using System.Collections;
using System.Collections.Specialized;

namespace System.Windows.Controls
{
    /// <summary>
    /// A control showing a collection of items.
    /// </summary>
    public class ItemsControl : Control
    {
        /// <summary>
        /// The ItemsSource property.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ItemsControl), new PropertyMetadata(null));

        /// <summary>
        /// The ItemTemplate property.
        /// </summary>
        public static readonly DependencyProperty ItemTemplateProperty =
            DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(ItemsControl), new PropertyMetadata(null));

        private ItemCollection _items;

        /// <summary>
        /// The items shown.
        /// </summary>
        public ItemCollection Items
        {
            get { return _items ?? (_items = new ItemCollection(this)); }
        }

        /// <summary>
        /// The collection shown, in place of the control's own items; setting it tells
        /// OnItemsChanged that the items were reset.
        /// </summary>
        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set
            {
                SetValue(ItemsSourceProperty, value);
                Items.SetItemsSource(value);
            }
        }

        /// <summary>
        /// How each item is shown.
        /// </summary>
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        /// <summary>
        /// Called when the items change.
        /// </summary>
        protected virtual void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
        }

        internal void ItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            OnItemsChanged(e);
        }
    }
}
