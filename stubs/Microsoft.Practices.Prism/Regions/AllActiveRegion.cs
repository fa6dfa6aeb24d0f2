// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.AllActiveRegion.
using System;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// A region whose every view is active (as an items control shows them all).
    /// </summary>
    public class AllActiveRegion : Region
    {
        /// <summary>
        /// The same as Views.
        /// </summary>
        public override IViewsCollection ActiveViews
        {
            get { return Views; }
        }

        /// <summary>
        /// Throws InvalidOperationException: views of this region cannot be deactivated.
        /// </summary>
        public override void Deactivate(object view)
        {
            throw new InvalidOperationException("Views of a region whose every view is active cannot be deactivated.");
        }
    }
}
