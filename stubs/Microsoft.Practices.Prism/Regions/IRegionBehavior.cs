// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.IRegionBehavior.
namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Something that extends a region once attached to it.
    /// </summary>
    public interface IRegionBehavior
    {
        /// <summary>
        /// The region the behavior is attached to.
        /// </summary>
        IRegion Region { get; set; }

        /// <summary>
        /// Starts the behavior on its region.
        /// </summary>
        void Attach();
    }
}
