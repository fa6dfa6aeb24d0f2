using System;
using System.Linq;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Common.ExtendedClasses;
using Talrarel.KorDss.Domain.Interfaces;
using GalaSoft.MvvmLight.Messaging;
using Talrarel.KorDss.Domain.MessageObjects;

namespace Talrarel.KorDss.Shell.Services
{
    /// <summary>
    /// Moves views between the three named Prism regions: "NavigatorRegion" for the main area,
    /// "NavigatorRegion2" for the overlay and "RibbonRegion" for the ribbon.
    /// </summary>
    internal class ShellNavigatorService : IShellNavigatorService
    {
        #region Variables
        private readonly IExtendRegionManager _extendRegionManager;
        private readonly IMessenger _messenger;
        #endregion

        #region Construction
        public ShellNavigatorService(IExtendRegionManager extendRegionManager, IMessenger messenger)
        {
            _extendRegionManager = extendRegionManager;
            _messenger = messenger;
        }
        #endregion

        #region IShellNavigatorService Interface Implementation
        public void CloseOverlay()
        {
            var region2 = _extendRegionManager.Regions["NavigatorRegion2"];

            // Only the last view in the overlay region is removed, so with two stacked overlays
            // the one beneath it becomes the next candidate for activation.
            if (region2.Views.Any())
                region2.Remove(region2.Views.Last());

            // Checked again because the removal may have emptied the region, and Last would throw
            // on an empty collection.
            if (region2.Views.Any())
                region2.Activate(region2.Views.Last());
            //===============================================
            // The shared view model is not called again
            // when the region changes, so refresh the views.
            //===============================================
            _messenger.Send<RefreshViewsMessage>(new RefreshViewsMessage());
        }

        public void CloseOverlay(String viewName)
        {
            var region2 = _extendRegionManager.Regions["NavigatorRegion2"];
            // Views are matched by ToString, so the name passed in has to equal the view's
            // ToString result exactly; when nothing matches, no view is removed and no refresh is
            // sent.
            if (region2.Views.Any(p => p.ToString() == viewName))
            {
                // This check is always true once the match above succeeded.
                if (region2.Views.Any())
                    region2.Remove(region2.Views.First(p => p.ToString() == viewName));

                if (region2.Views.Any())
                    region2.Activate(region2.Views.Last());
                _messenger.Send<RefreshViewsMessage>(new RefreshViewsMessage());
            }
        }

        public void MainAreaNavigate(Uri destinationUri)
        {
            _extendRegionManager.RequestNavigateExtension("NavigatorRegion", destinationUri);
        }

        public void OverlayNavigate(Uri destinationUri)
        {
            _extendRegionManager.RequestNavigateExtension("NavigatorRegion2", destinationUri);
        }

        public void OverlayNavigate(object view)
        {
            var region2 = _extendRegionManager.Regions["NavigatorRegion2"];
            // Only the first active view is deactivated and kept in the region, so closing the new
            // overlay later can bring it back.
            if (region2.ActiveViews.Any())
                region2.Deactivate(region2.ActiveViews.First());

            region2.Add(view);
        }

        public void RibbonNavigate(Uri destinationUri)
        {
            _extendRegionManager.RequestNavigateExtension("RibbonRegion", destinationUri);
        }
        #endregion
    }
}
