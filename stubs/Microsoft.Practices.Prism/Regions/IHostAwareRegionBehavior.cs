// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.IHostAwareRegionBehavior.
using System.Windows;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// A region behavior that works with the control hosting its region.
    /// </summary>
    public interface IHostAwareRegionBehavior : IRegionBehavior
    {
        /// <summary>
        /// The control that hosts the region.
        /// </summary>
        DependencyObject HostControl { get; set; }
    }
}
