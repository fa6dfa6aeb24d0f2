using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Fluent;
using Microsoft.Practices.Prism.Regions;

namespace Talrarel.KorDss.Shell.Utility
{
    /// <summary>
    /// Keeps a ribbon's tabs in step with its region: the ribbon tabs the modules add to the region
    /// become tabs of the ribbon, removed ones leave it, and the tab the user selects becomes the
    /// region's active view.
    /// </summary>
    public class RibbonRegionSyncBehavior : RegionBehavior, IHostAwareRegionBehavior
    {
        /// <summary>
        /// The ribbon the region is attached to.
        /// </summary>
        public DependencyObject HostControl { get; set; }

        private Ribbon Ribbon
        {
            get { return (Ribbon)HostControl; }
        }

        /// <summary>
        /// Adds the region's present ribbon tabs, then follows its views and the ribbon's selection.
        /// </summary>
        protected override void OnAttach()
        {
            AddTabs(Region.Views.ToList());
            Region.Views.CollectionChanged += OnViewsChanged;
            Ribbon.SelectedTabChanged += OnSelectedTabChanged;
        }

        private void OnViewsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                AddTabs(e.NewItems.Cast<object>());
            }
            if (e.OldItems != null)
            {
                foreach (var tab in e.OldItems.OfType<RibbonTabItem>())
                {
                    Ribbon.Tabs.Remove(tab);
                }
            }
        }

        private void AddTabs(System.Collections.Generic.IEnumerable<object> views)
        {
            foreach (var tab in views.OfType<RibbonTabItem>().Where(tab => !Ribbon.Tabs.Contains(tab)))
            {
                Ribbon.Tabs.Add(tab);
            }
        }

        private void OnSelectedTabChanged(object sender, SelectionChangedEventArgs e)
        {
            var selected = Ribbon.SelectedTabItem;
            if (selected != null && Region.Views.Contains(selected))
            {
                Region.Activate(selected);
            }
        }
    }
}
