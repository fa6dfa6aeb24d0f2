// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.IViewsCollection.
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Views of a region, telling when they change.
    /// </summary>
    public interface IViewsCollection : IEnumerable<object>, INotifyCollectionChanged
    {
        /// <summary>
        /// Whether the view is held.
        /// </summary>
        bool Contains(object value);
    }
}
