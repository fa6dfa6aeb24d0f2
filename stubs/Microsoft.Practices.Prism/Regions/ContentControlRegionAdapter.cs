// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.ContentControlRegionAdapter.
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Controls;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Makes a content control a single-active region: it shows the active view, and a view added
    /// while none is active becomes active.
    /// </summary>
    public class ContentControlRegionAdapter : RegionAdapterBase<ContentControl>
    {
        /// <summary>
        /// Makes the adapter.
        /// </summary>
        public ContentControlRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory)
            : base(regionBehaviorFactory)
        {
        }

        /// <summary>
        /// Keeps the control's content on the active view.
        /// </summary>
        protected override void Adapt(IRegion region, ContentControl regionTarget)
        {
            region.ActiveViews.CollectionChanged += (sender, e) => regionTarget.Content = region.ActiveViews.FirstOrDefault();

            region.Views.CollectionChanged += (sender, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Add && !region.ActiveViews.Any())
                {
                    region.Activate(e.NewItems[0]);
                }
            };
        }

        /// <summary>
        /// Makes a SingleActiveRegion.
        /// </summary>
        protected override IRegion CreateRegion()
        {
            return new SingleActiveRegion();
        }
    }
}
