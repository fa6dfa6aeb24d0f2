// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.IRegionBehaviorFactory.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// The default region behaviors, by key, which region adapters attach to each region they make.
    /// </summary>
    public interface IRegionBehaviorFactory : IEnumerable<string>
    {
        /// <summary>
        /// Adds a behavior type under the key unless the key is held.
        /// </summary>
        void AddIfMissing(string behaviorKey, Type behaviorType);

        /// <summary>
        /// Whether a behavior type is held under the key.
        /// </summary>
        bool ContainsKey(string behaviorKey);

        /// <summary>
        /// Makes a new behavior of the type held under the key.
        /// </summary>
        IRegionBehavior CreateFromKey(string key);
    }
}
