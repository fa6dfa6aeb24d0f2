// Stand-in for the region collection nested in Prism 4's
// Microsoft.Practices.Prism.Regions.RegionManager.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Regions by name, in the order added.
    /// </summary>
    internal class RegionCollection : IRegionCollection
    {
        private readonly List<IRegion> _regions = new List<IRegion>();

        /// <summary>
        /// The region with this name; a name not held throws KeyNotFoundException.
        /// </summary>
        public IRegion this[string regionName]
        {
            get
            {
                var region = Find(regionName);
                if (region == null)
                {
                    throw new KeyNotFoundException(string.Format("The region manager does not contain the {0} region.", regionName));
                }

                return region;
            }
        }

        /// <summary>
        /// Adds a named region; a name already held throws ArgumentException.
        /// </summary>
        public void Add(IRegion region)
        {
            if (region == null)
            {
                throw new ArgumentNullException("region");
            }

            if (region.Name == null)
            {
                throw new InvalidOperationException("A region needs a name to be added to a region manager.");
            }

            if (Find(region.Name) != null)
            {
                throw new ArgumentException(string.Format("Region with the given name is already registered: {0}", region.Name), "region");
            }

            _regions.Add(region);
        }

        /// <summary>
        /// Whether a region with this name is held.
        /// </summary>
        public bool ContainsRegionWithName(string regionName)
        {
            return Find(regionName) != null;
        }

        /// <summary>
        /// The regions in the order added.
        /// </summary>
        public IEnumerator<IRegion> GetEnumerator()
        {
            return _regions.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private IRegion Find(string regionName)
        {
            return _regions.Find(region => string.Equals(region.Name, regionName, StringComparison.Ordinal));
        }
    }
}
