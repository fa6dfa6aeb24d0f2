// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.IRegionMemberLifetime.
namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// A view or view model that says whether it stays in its region when deactivated.
    /// </summary>
    public interface IRegionMemberLifetime
    {
        /// <summary>
        /// True to keep the object in the region when it is deactivated.
        /// </summary>
        bool KeepAlive { get; }
    }
}
