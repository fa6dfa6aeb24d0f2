/*
 * Lets a Fluent Ribbon host a Prism region. Adapt does nothing; the ribbon is linked to the region
 * only through the RibbonRegionSyncBehavior that AttachBehaviors adds, once per region, under a
 * fixed key. CreateRegion returns a SingleActiveRegion, so at most one view in the region is
 * active at a time.
 */
using Fluent;
using Microsoft.Practices.Prism.Regions;

namespace Talrarel.KorDss.Shell.Utility
{
    public class RibbonRegionAdapter : RegionAdapterBase<Ribbon>
    {
        public RibbonRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory)
            : base(regionBehaviorFactory)
        {
        }

        protected override void Adapt(IRegion region, Ribbon regionTarget)
        {
        }

        protected override void AttachBehaviors(IRegion region, Ribbon regionTarget)
        {
            base.AttachBehaviors(region, regionTarget);
            if (!region.Behaviors.ContainsKey("RibbonRegionSyncBehavior"))
            {
                var behavior = new RibbonRegionSyncBehavior {HostControl = regionTarget};
                region.Behaviors.Add("RibbonRegionSyncBehavior", behavior);
            }
        }

        protected override IRegion CreateRegion()
        {
            return new SingleActiveRegion();
        }
    }
}
