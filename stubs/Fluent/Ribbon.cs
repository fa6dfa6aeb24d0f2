// Stand-in for Fluent.Ribbon: holds the ribbon tabs and the backstage menu, keeps the selected tab
// and its index in step and tells of selection and minimize changes; nothing is drawn.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

namespace Fluent
{
    /// <summary>
    /// The ribbon: its tabs, one of them selected, and the menu (the backstage).
    /// </summary>
    [ContentProperty("Tabs")]
    public class Ribbon : Control
    {
        /// <summary>
        /// Backs SelectedTabItem.
        /// </summary>
        public static readonly DependencyProperty SelectedTabItemProperty =
            DependencyProperty.Register("SelectedTabItem", typeof(RibbonTabItem), typeof(Ribbon),
                new PropertyMetadata(null, OnSelectedTabItemChanged));

        /// <summary>
        /// Backs SelectedTabIndex.
        /// </summary>
        public static readonly DependencyProperty SelectedTabIndexProperty =
            DependencyProperty.Register("SelectedTabIndex", typeof(int), typeof(Ribbon),
                new PropertyMetadata(-1, OnSelectedTabIndexChanged));

        /// <summary>
        /// Backs IsMinimized.
        /// </summary>
        public static readonly DependencyProperty IsMinimizedProperty =
            DependencyProperty.Register("IsMinimized", typeof(bool), typeof(Ribbon),
                new PropertyMetadata(false, OnIsMinimizedChanged));

        /// <summary>
        /// Backs Menu.
        /// </summary>
        public static readonly DependencyProperty MenuProperty =
            DependencyProperty.Register("Menu", typeof(UIElement), typeof(Ribbon),
                new PropertyMetadata(null, OnMenuChanged));

        private readonly ObservableCollection<RibbonTabItem> _tabs = new ObservableCollection<RibbonTabItem>();

        /// <summary>
        /// An empty ribbon.
        /// </summary>
        public Ribbon()
        {
            _tabs.CollectionChanged += OnTabsChanged;
        }

        /// <summary>
        /// Raised when another tab (or none) becomes selected; the added item is the new tab.
        /// </summary>
        public event SelectionChangedEventHandler SelectedTabChanged;

        /// <summary>
        /// Raised when IsMinimized changes.
        /// </summary>
        public event DependencyPropertyChangedEventHandler IsMinimizedChanged;

        /// <summary>
        /// The tabs, in order.
        /// </summary>
        public ObservableCollection<RibbonTabItem> Tabs
        {
            get { return _tabs; }
        }

        /// <summary>
        /// The selected tab, or null.
        /// </summary>
        public RibbonTabItem SelectedTabItem
        {
            get { return (RibbonTabItem)GetValue(SelectedTabItemProperty); }
            set { SetValue(SelectedTabItemProperty, value); }
        }

        /// <summary>
        /// The index of the selected tab in Tabs, or -1.
        /// </summary>
        public int SelectedTabIndex
        {
            get { return (int)GetValue(SelectedTabIndexProperty); }
            set { SetValue(SelectedTabIndexProperty, value); }
        }

        /// <summary>
        /// Whether the ribbon is folded to its tab headers.
        /// </summary>
        public bool IsMinimized
        {
            get { return (bool)GetValue(IsMinimizedProperty); }
            set { SetValue(IsMinimizedProperty, value); }
        }

        /// <summary>
        /// The application menu, usually a Backstage.
        /// </summary>
        public UIElement Menu
        {
            get { return (UIElement)GetValue(MenuProperty); }
            set { SetValue(MenuProperty, value); }
        }

        /// <summary>
        /// The menu and the tabs, so they inherit the ribbon's data context.
        /// </summary>
        protected override IEnumerator LogicalChildren
        {
            get
            {
                var children = new List<object>();
                if (Menu != null)
                {
                    children.Add(Menu);
                }
                children.AddRange(_tabs);
                return children.GetEnumerator();
            }
        }

        private void OnTabsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (var tab in e.OldItems.OfType<RibbonTabItem>())
                {
                    RemoveLogicalChild(tab);
                }
            }
            if (e.NewItems != null)
            {
                foreach (var tab in e.NewItems.OfType<RibbonTabItem>())
                {
                    AddLogicalChild(tab);
                }
            }

            // A removed selection passes to the first tab; with none selected the first tab is.
            if (SelectedTabItem == null || !_tabs.Contains(SelectedTabItem))
            {
                SelectedTabItem = _tabs.FirstOrDefault();
            }
            SelectedTabIndex = _tabs.IndexOf(SelectedTabItem);
        }

        private static void OnSelectedTabItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ribbon = (Ribbon)d;
            ribbon.SelectedTabIndex = ribbon._tabs.IndexOf((RibbonTabItem)e.NewValue);

            var handler = ribbon.SelectedTabChanged;
            if (handler != null)
            {
                var removed = e.OldValue == null ? new object[0] : new[] { e.OldValue };
                var added = e.NewValue == null ? new object[0] : new[] { e.NewValue };
                handler(ribbon, new SelectionChangedEventArgs(Selector.SelectionChangedEvent, removed, added) { Source = ribbon });
            }
        }

        private static void OnSelectedTabIndexChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ribbon = (Ribbon)d;
            var index = (int)e.NewValue;
            ribbon.SelectedTabItem = index >= 0 && index < ribbon._tabs.Count ? ribbon._tabs[index] : null;
        }

        private static void OnIsMinimizedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ribbon = (Ribbon)d;
            var handler = ribbon.IsMinimizedChanged;
            if (handler != null)
            {
                handler(ribbon, e);
            }
        }

        private static void OnMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var ribbon = (Ribbon)d;
            if (e.OldValue != null)
            {
                ribbon.RemoveLogicalChild(e.OldValue);
            }
            if (e.NewValue != null)
            {
                ribbon.AddLogicalChild(e.NewValue);
            }
        }
    }
}
