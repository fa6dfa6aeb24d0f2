// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.RegionBehaviorCollection.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// The behaviors of one region: each is attached to the region as it is added.
    /// </summary>
    public class RegionBehaviorCollection : IRegionBehaviorCollection
    {
        private readonly IRegion _region;
        private readonly Dictionary<string, IRegionBehavior> _behaviors = new Dictionary<string, IRegionBehavior>();

        /// <summary>
        /// Makes the behavior collection of this region.
        /// </summary>
        public RegionBehaviorCollection(IRegion region)
        {
            _region = region;
        }

        /// <summary>
        /// Sets the behavior's region, holds it under the key and attaches it.
        /// </summary>
        public void Add(string key, IRegionBehavior regionBehavior)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }

            if (regionBehavior == null)
            {
                throw new ArgumentNullException("regionBehavior");
            }

            if (_behaviors.ContainsKey(key))
            {
                throw new ArgumentException(string.Format("A behavior with key '{0}' is already attached.", key), "key");
            }

            _behaviors.Add(key, regionBehavior);
            regionBehavior.Region = _region;
            regionBehavior.Attach();
        }

        /// <summary>
        /// Whether a behavior is held under the key.
        /// </summary>
        public bool ContainsKey(string key)
        {
            return _behaviors.ContainsKey(key);
        }
    }
}
