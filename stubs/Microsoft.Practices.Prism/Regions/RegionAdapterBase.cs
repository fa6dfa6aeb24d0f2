// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.RegionAdapterBase<T>.
using System;
using System.Windows;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Base of region adapters for controls of type T.
    /// </summary>
    public abstract class RegionAdapterBase<T> : IRegionAdapter where T : class
    {
        /// <summary>
        /// Makes an adapter that attaches the factory's default behaviors to each region.
        /// </summary>
        protected RegionAdapterBase(IRegionBehaviorFactory regionBehaviorFactory)
        {
            RegionBehaviorFactory = regionBehaviorFactory;
        }

        /// <summary>
        /// The default behaviors attached to each region.
        /// </summary>
        protected IRegionBehaviorFactory RegionBehaviorFactory { get; set; }

        /// <summary>
        /// Makes the region (CreateRegion), names it, adapts the control to it (Adapt), then
        /// attaches the adapter's behaviors (AttachBehaviors) and the default ones.
        /// </summary>
        public IRegion Initialize(T regionTarget, string regionName)
        {
            if (regionName == null)
            {
                throw new ArgumentNullException("regionName");
            }

            var region = CreateRegion();
            region.Name = regionName;

            Adapt(region, regionTarget);
            AttachBehaviors(region, regionTarget);
            AttachDefaultBehaviors(region, regionTarget);

            return region;
        }

        IRegion IRegionAdapter.Initialize(object regionTarget, string regionName)
        {
            var target = regionTarget as T;
            if (target == null)
            {
                throw new InvalidOperationException(string.Format("The adapter for {0} cannot adapt {1}.", typeof(T), regionTarget == null ? "null" : regionTarget.GetType().ToString()));
            }

            return Initialize(target, regionName);
        }

        /// <summary>
        /// Attaches each default behavior the region has not got, telling host-aware ones the
        /// control.
        /// </summary>
        protected virtual void AttachDefaultBehaviors(IRegion region, T regionTarget)
        {
            if (RegionBehaviorFactory == null)
            {
                return;
            }

            foreach (var behaviorKey in RegionBehaviorFactory)
            {
                if (region.Behaviors.ContainsKey(behaviorKey))
                {
                    continue;
                }

                var behavior = RegionBehaviorFactory.CreateFromKey(behaviorKey);
                var hostAwareBehavior = behavior as IHostAwareRegionBehavior;
                if (hostAwareBehavior != null)
                {
                    hostAwareBehavior.HostControl = regionTarget as DependencyObject;
                }

                region.Behaviors.Add(behaviorKey, behavior);
            }
        }

        /// <summary>
        /// Attaches the adapter's own behaviors; none unless overridden.
        /// </summary>
        protected virtual void AttachBehaviors(IRegion region, T regionTarget)
        {
        }

        /// <summary>
        /// Makes the control show the region's views.
        /// </summary>
        protected abstract void Adapt(IRegion region, T regionTarget);

        /// <summary>
        /// Makes the region.
        /// </summary>
        protected abstract IRegion CreateRegion();
    }
}
