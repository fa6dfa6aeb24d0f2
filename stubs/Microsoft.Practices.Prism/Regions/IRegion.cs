// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.IRegion.
namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// A named place in the view that shows views and can be navigated.
    /// </summary>
    public interface IRegion : INavigateAsync
    {
        /// <summary>
        /// The region's name, unique in its region manager.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Every view in the region, in the order added.
        /// </summary>
        IViewsCollection Views { get; }

        /// <summary>
        /// The views that are active.
        /// </summary>
        IViewsCollection ActiveViews { get; }

        /// <summary>
        /// The behaviors attached to the region, by key.
        /// </summary>
        IRegionBehaviorCollection Behaviors { get; }

        /// <summary>
        /// Adds a view; a view already in the region throws InvalidOperationException.
        /// </summary>
        void Add(object view);

        /// <summary>
        /// Removes a view (deactivating it first); a view not in the region throws ArgumentException.
        /// </summary>
        void Remove(object view);

        /// <summary>
        /// Makes a view of the region active; a view not in the region throws ArgumentException.
        /// </summary>
        void Activate(object view);

        /// <summary>
        /// Makes a view of the region inactive; a view not in the region throws ArgumentException.
        /// </summary>
        void Deactivate(object view);
    }
}
