// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.Behaviors.RegionMemberLifetimeBehavior
// (here in the regions namespace).
using System.Collections.Specialized;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Removes a view from its region when it is deactivated, unless the view or its view model is
    /// an IRegionMemberLifetime that keeps it alive. A view that says nothing is kept.
    /// </summary>
    public class RegionMemberLifetimeBehavior : RegionBehavior
    {
        /// <summary>
        /// The key the behavior is attached under.
        /// </summary>
        public const string BehaviorKey = "RegionMemberLifetimeBehavior";

        /// <summary>
        /// Watches the region's active views.
        /// </summary>
        protected override void OnAttach()
        {
            Region.ActiveViews.CollectionChanged += OnActiveViewsChanged;
        }

        private void OnActiveViewsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action != NotifyCollectionChangedAction.Remove)
            {
                return;
            }

            foreach (var inactiveView in e.OldItems)
            {
                if (!ShouldKeepAlive(inactiveView) && Region.Views.Contains(inactiveView))
                {
                    Region.Remove(inactiveView);
                }
            }
        }

        private static bool ShouldKeepAlive(object inactiveView)
        {
            var lifetime = inactiveView as IRegionMemberLifetime ?? ViewDataContext.Of(inactiveView) as IRegionMemberLifetime;

            return lifetime == null || lifetime.KeepAlive;
        }
    }
}
