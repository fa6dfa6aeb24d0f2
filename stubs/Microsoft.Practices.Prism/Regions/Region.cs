// Stand-in for Prism 4's Microsoft.Practices.Prism.Regions.Region.
using System;
using CommonServiceLocator;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// A region whose views can be active in any number.
    /// </summary>
    public class Region : IRegion
    {
        private readonly ViewsCollection _views = new ViewsCollection();
        private readonly ViewsCollection _activeViews = new ViewsCollection();
        private IRegionBehaviorCollection _behaviors;
        private IRegionNavigationService _navigationService;

        /// <summary>
        /// The region's name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Every view in the region, in the order added.
        /// </summary>
        public virtual IViewsCollection Views
        {
            get { return _views; }
        }

        /// <summary>
        /// The views that are active, in the order activated.
        /// </summary>
        public virtual IViewsCollection ActiveViews
        {
            get { return _activeViews; }
        }

        /// <summary>
        /// The behaviors attached to the region, by key.
        /// </summary>
        public IRegionBehaviorCollection Behaviors
        {
            get { return _behaviors ?? (_behaviors = new RegionBehaviorCollection(this)); }
        }

        /// <summary>
        /// Adds a view; a view already in the region throws InvalidOperationException.
        /// </summary>
        public virtual void Add(object view)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }

            if (_views.Contains(view))
            {
                throw new InvalidOperationException(string.Format("The view is already in region '{0}'.", Name));
            }

            _views.Add(view);
        }

        /// <summary>
        /// Deactivates the view and removes it; a view not in the region throws ArgumentException.
        /// </summary>
        public virtual void Remove(object view)
        {
            ThrowIfNotInRegion(view);

            // Deactivation is told first, and a lifetime behavior may already remove the view then.
            _activeViews.Remove(view);
            _views.Remove(view);
        }

        /// <summary>
        /// Makes a view of the region active.
        /// </summary>
        public virtual void Activate(object view)
        {
            ThrowIfNotInRegion(view);

            if (!_activeViews.Contains(view))
            {
                _activeViews.Add(view);
            }
        }

        /// <summary>
        /// Makes a view of the region inactive.
        /// </summary>
        public virtual void Deactivate(object view)
        {
            ThrowIfNotInRegion(view);

            _activeViews.Remove(view);
        }

        /// <summary>
        /// Navigates the region through its navigation service, made on first use with
        /// ServiceLocator.Current to create the views.
        /// </summary>
        public void RequestNavigate(Uri target, Action<NavigationResult> navigationCallback)
        {
            if (_navigationService == null)
            {
                _navigationService = new RegionNavigationService(ServiceLocator.Current) { Region = this };
            }

            _navigationService.RequestNavigate(target, navigationCallback);
        }

        private void ThrowIfNotInRegion(object view)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }

            if (!_views.Contains(view))
            {
                throw new ArgumentException(string.Format("The view is not in region '{0}'.", Name), "view");
            }
        }
    }
}
