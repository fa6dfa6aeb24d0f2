/*
 * Moves the data-view module between its screens through the shell navigator. The site picker, the
 * filter dialogs and the print preview open as overlays, while the live and static data views go
 * in the main area. Views are addressed by relative URIs built from their full type names. Only
 * the two main-area navigations update LastViewDataScreenShown, whose setter raises
 * ActiveScreenChangeEvent. As a result, NavigateToLastView returns to whichever of live or static
 * data was last put in the main area, whatever overlays were opened since.
 */
using System;
using System.Collections.ObjectModel;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Modules.DataView.Domain;
using Talrarel.KorDss.Modules.DataView.Views;
using Talrarel.KorDss.Modules.DataView.Views.Controls;
using Talrarel.KorDss.Modules.DataView.ViewModels;
using Microsoft.Practices.Prism;

namespace Talrarel.KorDss.Modules.DataView.Services
{
    public class ViewDataShellNavigator : IViewDataShellNavigator    {
        private readonly IShellNavigatorService _shellNavigatorService;
        private ViewDataScreen _lastViewDataScreenShown;

        public ViewDataScreen LastViewDataScreenShown
        {
            get { return _lastViewDataScreenShown; }
            private set
            {
                _lastViewDataScreenShown = value;

                // The delegate is copied to a local so the null check and the call use the same
                // handler.
                var handler = ActiveScreenChangeEvent;

                // The event is raised on every assignment, even when the value is unchanged.
                if (handler != null)
                    handler();
            }
        }

        /// <summary>
        /// Assigning this property with = replaces any handlers set earlier.
        /// </summary>
        public ActiveScreenChangeEventHandler ActiveScreenChangeEvent { get; set; }

        public ViewDataShellNavigator(
            IShellNavigatorService shellNavigatorService)
        {
            _shellNavigatorService = shellNavigatorService;
            // No handler can be attached yet, so this starting value raises nothing; it makes live
            // data the default target of NavigateToLastView.
            LastViewDataScreenShown = ViewDataScreen.LiveData;
        }

        public void NavigateToSelectSite()
        {
            var uri = new Uri(typeof(SelectSiteView).ToString(), UriKind.Relative);
            _shellNavigatorService.OverlayNavigate(uri);
        }

        public void NavigateToFilterData()
        {
            var uri = new Uri(typeof(FilterStaticDataView).ToString(), UriKind.Relative);
            _shellNavigatorService.OverlayNavigate(uri);
        }

        public void NavigateToLastView()
        {
            // Any other value falls through without navigating.
            switch (LastViewDataScreenShown)
            {
                case ViewDataScreen.LiveData:
                    NavigateToLiveData();
                    break;
                case ViewDataScreen.StaticData:
                    NavigateToStaticData();
                    break;
            }
        }

        public void NavigateToLiveData()
        {
            var uri = new Uri(typeof(LiveDataView).ToString(), UriKind.Relative);
            _shellNavigatorService.MainAreaNavigate(uri);
            // The screen is recorded after the navigation call, so change handlers run once the
            // main area has been asked to switch.
            LastViewDataScreenShown = ViewDataScreen.LiveData;
        }

        public void NavigateToFilterStaticData(bool showRecentlyImportedData)
        {
            var root = new UriQuery();
            // bool.ToString yields "True" or "False", and that text is the value the view
            // receives.
            root.Add("ShowRecentlyImportedData", showRecentlyImportedData.ToString());

            // The text built by UriQuery is appended directly to the type-name path.
            var uri = new Uri(typeof(FilterStaticDataView).ToString() + root, System.UriKind.Relative);
            _shellNavigatorService.OverlayNavigate(uri);
        }

        public void NavigateToStaticData()
        {
            var uri = new Uri(typeof(StaticDataView).ToString(), UriKind.Relative);
            _shellNavigatorService.MainAreaNavigate(uri);
            LastViewDataScreenShown = ViewDataScreen.StaticData;
        }

        public void CloseOverlay()
        {
            _shellNavigatorService.CloseOverlay();
        }

        public void CloseOverlay(string viewName)
        {
            _shellNavigatorService.CloseOverlay(viewName);
        }

        public void NavigateToStaticDataPrintPreview(ObservableCollection<ColumnDetail> columns, ObservableCollection<MeasurementDataGridRowItemViewModel> rows)
        {
            // The view model is given the caller's columns and rows collections.
            var reportPreview = new StaticDataReportPreview(new StaticDataReportPreviewViewModel(columns, rows));
            // Closing the preview runs CloseOverlay on this navigator.
            reportPreview.OnClose += CloseOverlay;
            // Unlike the other navigations, this one overlays a constructed view instance rather
            // than a URI.
            _shellNavigatorService.OverlayNavigate(reportPreview);
        }
    }
}
