// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.IRegionManager.
namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Holds the named regions of a view and makes scoped region managers.
    /// </summary>
    public interface IRegionManager
    {
        /// <summary>
        /// The regions this manager holds, by name.
        /// </summary>
        IRegionCollection Regions { get; }

        /// <summary>
        /// Makes a new region manager for a scoped part of the view.
        /// </summary>
        IRegionManager CreateRegionManager();
    }
}
