// Stand-in of WPF's System.Windows.Controls.Primitives.Selector (PresentationFramework) for running
// tests under Mono: it holds the selected item and tells of each change; nothing is drawn.
namespace System.Windows.Controls.Primitives
{
    /// <summary>
    /// An items control from which an item can be selected.
    /// </summary>
    public abstract class Selector : ItemsControl
    {
        /// <summary>
        /// The SelectionChanged routed event.
        /// </summary>
        public static readonly RoutedEvent SelectionChangedEvent =
            EventManager.RegisterRoutedEvent("SelectionChanged", RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(Selector));

        /// <summary>
        /// The SelectedItem property.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(object), typeof(Selector), new PropertyMetadata(null));

        /// <summary>
        /// Creates the selector.
        /// </summary>
        protected Selector()
        {
        }

        /// <summary>
        /// Raised when the selection changes.
        /// </summary>
        public event SelectionChangedEventHandler SelectionChanged
        {
            add { AddHandler(SelectionChangedEvent, value); }
            remove { RemoveHandler(SelectionChangedEvent, value); }
        }

        /// <summary>
        /// The selected item, or null; setting another one tells of the change.
        /// </summary>
        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set
            {
                var old = SelectedItem;
                SetValue(SelectedItemProperty, value);
                if (!Equals(old, value))
                {
                    OnSelectionChanged(new SelectionChangedEventArgs(
                        SelectionChangedEvent,
                        old == null ? new object[0] : new[] { old },
                        value == null ? new object[0] : new[] { value }));
                }
            }
        }

        /// <summary>
        /// Raises SelectionChanged.
        /// </summary>
        protected virtual void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            RaiseEvent(e);
        }
    }
}
