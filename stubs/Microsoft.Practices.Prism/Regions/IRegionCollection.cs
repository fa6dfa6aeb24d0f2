// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.IRegionCollection.
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// The regions of a region manager, looked up by name.
    /// </summary>
    public interface IRegionCollection : IEnumerable<IRegion>
    {
        /// <summary>
        /// The region with this name; a name not held throws KeyNotFoundException.
        /// </summary>
        IRegion this[string regionName] { get; }

        /// <summary>
        /// Adds a region under its name; a name already held throws ArgumentException.
        /// </summary>
        void Add(IRegion region);

        /// <summary>
        /// Whether a region with this name is held.
        /// </summary>
        bool ContainsRegionWithName(string regionName);
    }
}
