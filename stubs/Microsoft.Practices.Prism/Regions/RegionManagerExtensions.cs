// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.RegionManagerExtensions.
using System;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Navigation of a named region through its region manager.
    /// </summary>
    public static class RegionManagerExtensions
    {
        /// <summary>
        /// Navigates the named region to the source; when the manager holds no such region the
        /// callback gets a failed result.
        /// </summary>
        public static void RequestNavigate(this IRegionManager regionManager, string regionName, Uri source, Action<NavigationResult> navigationCallback)
        {
            if (regionManager == null)
            {
                throw new ArgumentNullException("regionManager");
            }

            if (navigationCallback == null)
            {
                throw new ArgumentNullException("navigationCallback");
            }

            if (regionManager.Regions.ContainsRegionWithName(regionName))
            {
                regionManager.Regions[regionName].RequestNavigate(source, navigationCallback);
            }
            else
            {
                navigationCallback(new NavigationResult(new NavigationContext(null, source), false));
            }
        }

        /// <summary>
        /// Navigates the named region to the source, with no one told the result.
        /// </summary>
        public static void RequestNavigate(this IRegionManager regionManager, string regionName, Uri source)
        {
            RequestNavigate(regionManager, regionName, source, result => { });
        }
    }
}
