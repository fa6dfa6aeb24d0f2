// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.IRegionAdapter.
namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Makes a region out of a control of some type.
    /// </summary>
    public interface IRegionAdapter
    {
        /// <summary>
        /// Makes the region with this name, hosted by the control.
        /// </summary>
        IRegion Initialize(object regionTarget, string regionName);
    }
}
