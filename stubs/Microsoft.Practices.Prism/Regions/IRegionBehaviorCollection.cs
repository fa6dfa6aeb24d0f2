// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.IRegionBehaviorCollection.
namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// The behaviors of one region, by key.
    /// </summary>
    public interface IRegionBehaviorCollection
    {
        /// <summary>
        /// Attaches the behavior to the region under the key; a key already held throws
        /// ArgumentException.
        /// </summary>
        void Add(string key, IRegionBehavior regionBehavior);

        /// <summary>
        /// Whether a behavior is held under the key.
        /// </summary>
        bool ContainsKey(string key);
    }
}
