// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.SingleActiveRegion.
using System.Linq;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// A region with at most one active view: activating a view deactivates the one before.
    /// </summary>
    public class SingleActiveRegion : Region
    {
        /// <summary>
        /// Deactivates the active view, if another, then activates this one.
        /// </summary>
        public override void Activate(object view)
        {
            var currentActiveView = ActiveViews.FirstOrDefault();

            if (currentActiveView != null && currentActiveView != view && Views.Contains(currentActiveView))
            {
                Deactivate(currentActiveView);
            }

            base.Activate(view);
        }
    }
}
