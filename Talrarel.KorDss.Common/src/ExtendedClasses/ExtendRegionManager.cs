/*
 * Wraps a Prism region manager passed in at construction and forwards navigation, child-manager
 * creation and region lookup to it. Its one addition is a navigate call that accepts a null
 * callback and then picks the matching overload itself.
 */
using System;
using Microsoft.Practices.Prism.Regions;

namespace Talrarel.KorDss.Common.ExtendedClasses
{
    public class ExtendRegionManager : IExtendRegionManager, IRegionManager
    {
        private readonly IRegionManager _regionManger;

        public ExtendRegionManager(IRegionManager regionManager)
        {
            _regionManger = regionManager;
        }

        /// <summary>
        /// Passing null for navigationCallback is allowed: it selects the two-argument
        /// RequestNavigate, so callers need not choose the overload themselves.
        /// </summary>
        public void RequestNavigateExtension(string regionName, Uri source, Action<NavigationResult> navigationCallback)
        {
            if (navigationCallback == null)
            {
                _regionManger.RequestNavigate(regionName, source);
            }
            else
            {
                _regionManger.RequestNavigate(regionName, source, navigationCallback);
            }
        }

        /// <summary>
        /// Same as the null-callback branch above, for callers that have no callback at all.
        /// </summary>
        public void RequestNavigateExtension(string regionName, Uri source)
        {
            _regionManger.RequestNavigate(regionName, source);
        }

        #region Pass thru functionality

        /// <summary>
        /// Delegates straight to the wrapped manager, so the child manager it returns is not itself
        /// an ExtendRegionManager.
        /// </summary>
        public IRegionManager CreateRegionManager()
        {
            return _regionManger.CreateRegionManager();
        }
        public IRegionCollection Regions
        {
            get { return _regionManger.Regions; }
        }

        #endregion
    }
}
