// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.INavigationAware.
namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// A view or view model that takes part in region navigation.
    /// </summary>
    public interface INavigationAware
    {
        /// <summary>
        /// Called when navigation has come to this object.
        /// </summary>
        void OnNavigatedTo(NavigationContext navigationContext);

        /// <summary>
        /// Whether this existing object can serve the navigation request instead of a new one.
        /// </summary>
        bool IsNavigationTarget(NavigationContext navigationContext);

        /// <summary>
        /// Called when navigation is leaving this object.
        /// </summary>
        void OnNavigatedFrom(NavigationContext navigationContext);
    }
}
