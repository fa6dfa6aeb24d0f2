// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.INavigateAsync.
using System;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Navigation to a target named by a Uri, with a callback told the result.
    /// </summary>
    public interface INavigateAsync
    {
        /// <summary>
        /// Navigates to the target and calls the callback when navigation has ended.
        /// </summary>
        void RequestNavigate(Uri target, Action<NavigationResult> navigationCallback);
    }
}
