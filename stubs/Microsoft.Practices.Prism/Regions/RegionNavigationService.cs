// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.RegionNavigationService (with the
// content loading of its RegionNavigationContentLoader).
using System;
using System.Linq;
using CommonServiceLocator;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Navigates one region: tells the active views they are left, finds or creates the target
    /// view, activates it and tells it (and its view model) it was navigated to.
    /// </summary>
    public class RegionNavigationService : IRegionNavigationService
    {
        private readonly IServiceLocator _serviceLocator;

        /// <summary>
        /// Makes a service that creates target views through this locator.
        /// </summary>
        public RegionNavigationService(IServiceLocator serviceLocator)
        {
            _serviceLocator = serviceLocator;
        }

        /// <summary>
        /// The region navigated.
        /// </summary>
        public IRegion Region { get; set; }

        /// <summary>
        /// Navigates to the view named by the target's path (its registration name, the view's
        /// type name or full type name), the query becoming the context's Parameters:
        /// OnNavigatedFrom on each active view and view model; then an existing view of that type
        /// whose view and view model accept IsNavigationTarget, or else a new one resolved from the
        /// locator as object under that name and added to the region; the view is activated and
        /// OnNavigatedTo called on it and its view model. The callback gets true, or false with the
        /// error when any step threw.
        /// </summary>
        public void RequestNavigate(Uri target, Action<NavigationResult> navigationCallback)
        {
            if (navigationCallback == null)
            {
                throw new ArgumentNullException("navigationCallback");
            }

            var navigationContext = new NavigationContext(this, target);

            try
            {
                if (target == null)
                {
                    throw new ArgumentNullException("target");
                }

                if (Region == null)
                {
                    throw new InvalidOperationException("The navigation service has no region.");
                }

                foreach (var activeView in Region.ActiveViews.ToArray())
                {
                    InvokeOnNavigationAwareElement(activeView, navigationAware => navigationAware.OnNavigatedFrom(navigationContext));
                }

                var view = LoadContent(navigationContext);
                Region.Activate(view);
                InvokeOnNavigationAwareElement(view, navigationAware => navigationAware.OnNavigatedTo(navigationContext));
            }
            catch (Exception e)
            {
                navigationCallback(new NavigationResult(navigationContext, e));
                return;
            }

            navigationCallback(new NavigationResult(navigationContext, true));
        }

        private object LoadContent(NavigationContext navigationContext)
        {
            var contract = UriParsingHelper.GetAbsolutePath(navigationContext.Uri).TrimStart('/');

            var existingView = Region.Views
                .Where(view => string.Equals(view.GetType().Name, contract, StringComparison.Ordinal) || string.Equals(view.GetType().FullName, contract, StringComparison.Ordinal))
                .FirstOrDefault(view => IsNavigationTarget(view, navigationContext));
            if (existingView != null)
            {
                return existingView;
            }

            object newView;
            try
            {
                newView = _serviceLocator.GetInstance<object>(contract);
            }
            catch (ActivationException e)
            {
                throw new InvalidOperationException(string.Format("Cannot create navigation target '{0}'.", contract), e);
            }

            Region.Add(newView);
            return newView;
        }

        private static bool IsNavigationTarget(object view, NavigationContext navigationContext)
        {
            var navigationAware = view as INavigationAware;
            if (navigationAware != null && !navigationAware.IsNavigationTarget(navigationContext))
            {
                return false;
            }

            var navigationAwareDataContext = ViewDataContext.Of(view) as INavigationAware;

            return navigationAwareDataContext == null || navigationAwareDataContext.IsNavigationTarget(navigationContext);
        }

        private static void InvokeOnNavigationAwareElement(object view, Action<INavigationAware> invocation)
        {
            var navigationAware = view as INavigationAware;
            if (navigationAware != null)
            {
                invocation(navigationAware);
            }

            var navigationAwareDataContext = ViewDataContext.Of(view) as INavigationAware;
            if (navigationAwareDataContext != null)
            {
                invocation(navigationAwareDataContext);
            }
        }
    }
}
