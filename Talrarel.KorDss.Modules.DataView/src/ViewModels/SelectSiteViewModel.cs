using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.DataView.Services;
using Talrarel.KorDss.Wpf.Domain;
using Talrarel.KorDss.Wpf.Utilities;
using Talrarel.KorDss.Wpf.Views.Controls;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Modules.DataView.ViewModels
{
    /// <summary>
    /// Chooses the site that live readings are recorded for: lists the stored sites, filtered by
    /// name and description, with their pins on the map; applying tells of the chosen site. The
    /// choice is held by the type, so every instance shares it.
    /// </summary>
    public class SelectSiteViewModel : NotifyPropertyChangedBase, ISelectSiteViewModel, INavigationAware
    {
        private const double MapRowHeightWhenEnabled = 300;
        private const double MapRowHeightWhenDisabled = 0;

        private readonly ISiteRepository _siteRepository;
        private readonly IPathProvider _pathProvider;
        private readonly IViewDataShellNavigator _viewDataShellNavigator;
        private readonly IBackgroundWorker _loadSitesWorker;
        private IList<Site> _allSites = new List<Site>();
        private string _siteNameSearch = string.Empty;
        private string _siteDescriptionSearch = string.Empty;
        private SiteViewModel _selectedSite;
        private bool _progressRingActive;

        public SelectSiteViewModel(ISiteRepository siteRepository, IPathProvider pathProvider, IViewDataShellNavigator viewDataShellNavigator, IBackgroundWorkerFactory backgroundWorkerFactory)
        {
            _siteRepository = siteRepository;
            _pathProvider = pathProvider;
            _viewDataShellNavigator = viewDataShellNavigator;
            FilteredDataList = new BindingList<SiteViewModel>();
            IsCancelButtonEnabled = true;
            ProgressRingVis = Visibility.Collapsed;

            _loadSitesWorker = backgroundWorkerFactory.Create();
            _loadSitesWorker.DoWork += (sender, e) => _allSites = _siteRepository.GetAll().ToList();
            _loadSitesWorker.RunWorkerCompleted += (sender, e) =>
            {
                ProgressRingActive = false;
                FilterSites();
            };
        }

        /// <summary>
        /// The site chosen last, by any instance.
        /// </summary>
        public static Site CurrentSite { get; set; }

        public event SiteSelectedEventHandler SiteSelectedEvent;

        /// <summary>
        /// Tells of the chosen site and closes the view.
        /// </summary>
        public ICommand ApplyCommand
        {
            get { return new BasicCommands(Apply, () => IsApplyDataButtonEnabled); }
        }

        /// <summary>
        /// Closes the view; the site stays as it was.
        /// </summary>
        public ICommand CancelCommand
        {
            get { return new BasicCommands(_viewDataShellNavigator.CloseOverlay, () => IsCancelButtonEnabled); }
        }

        public ICustomMapControl MappingService { get; private set; }

        public Visibility ListViewVis
        {
            get { return FilteredDataList.Count > 0 ? Visibility.Visible : Visibility.Collapsed; }
        }

        public Visibility ProgressRingVis { get; set; }

        /// <summary>
        /// Whether the sites are being loaded; the progress ring shows meanwhile.
        /// </summary>
        public bool ProgressRingActive
        {
            get { return _progressRingActive; }
            set
            {
                _progressRingActive = value;
                ProgressRingVis = value ? Visibility.Visible : Visibility.Collapsed;
                RaisePropertyChangedEvent(() => ProgressRingActive);
                RaisePropertyChangedEvent(() => ProgressRingVis);
            }
        }

        public bool IsCancelButtonEnabled { get; set; }

        /// <summary>
        /// Part of the name that a listed site has, in any case.
        /// </summary>
        public string SiteNameSearch
        {
            get { return _siteNameSearch; }
            set
            {
                _siteNameSearch = value ?? string.Empty;
                FilterSites();
            }
        }

        /// <summary>
        /// Part of the description that a listed site has, in any case.
        /// </summary>
        public string SiteDescriptionSearch
        {
            get { return _siteDescriptionSearch; }
            set
            {
                _siteDescriptionSearch = value ?? string.Empty;
                FilterSites();
            }
        }

        public SiteViewModel SelectedSite
        {
            get { return _selectedSite; }
            set
            {
                _selectedSite = value;
                RaisePropertyChangedEvent(() => SelectedSite);
                RaisePropertyChangedEvent(() => IsApplyDataButtonEnabled);
            }
        }

        public BindingList<SiteViewModel> FilteredDataList { get; set; }

        public bool IsApplyDataButtonEnabled
        {
            get { return SelectedSite != null; }
        }

        public Visibility DataResultsAvailable { get; set; }

        public double MapRowHeight
        {
            get { return MappingService != null && MappingService.IsMappingServiceAvailable ? MapRowHeightWhenEnabled : MapRowHeightWhenDisabled; }
        }

        public void SetMapProvider(ICustomMapControl mappingService)
        {
            MappingService = mappingService;
            MappingService.MappingServiceAvailabilityChangedEvent += () => RaisePropertyChangedEvent(() => MapRowHeight);
            RaisePropertyChangedEvent(() => MapRowHeight);
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        /// <summary>
        /// Loads the stored sites anew each time the view is shown.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            SelectedSite = null;
            ProgressRingActive = true;
            _loadSitesWorker.RunWorkerAsync();
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        private void Apply()
        {
            var handler = SiteSelectedEvent;
            if (handler != null)
            {
                handler(CurrentSite);
            }

            _viewDataShellNavigator.CloseOverlay();
        }

        /// <summary>
        /// Lists the loaded sites whose name and description hold the searched texts, and pins
        /// them on the map.
        /// </summary>
        private void FilterSites()
        {
            var sites = _allSites
                .Where(x => x.Name.ToLower().Contains(SiteNameSearch.ToLower()))
                .Where(x => x.Description.ToLower().Contains(SiteDescriptionSearch.ToLower()))
                .ToList();
            FilteredDataList = new BindingList<SiteViewModel>(sites.Select(x => new SiteViewModel(x, _pathProvider)).ToList());
            DataResultsAvailable = sites.Any() ? Visibility.Visible : Visibility.Collapsed;
            RaisePropertyChangedEvent(() => FilteredDataList);
            RaisePropertyChangedEvent(() => ListViewVis);
            RaisePropertyChangedEvent(() => DataResultsAvailable);
            if (MappingService != null)
            {
                PinSites();
            }
        }

        /// <summary>
        /// Sites with no position get no pin.
        /// </summary>
        private void PinSites()
        {
            var sitePushPinBrush = new SolidColorBrush(Colors.Orange);
            MappingService.ResetGpsVectorLayer();
            foreach (var site in FilteredDataList.Where(x => x.GpsCoordinate.Latitude != GpsCoordinate.DefaultGpsLatitude || x.GpsCoordinate.Longitude != GpsCoordinate.DefaultGpsLongitude))
            {
                MappingService.AddSitePushPin(new DevExpress.Xpf.Map.GeoPoint(site.GpsCoordinate.Latitude, site.GpsCoordinate.Longitude), sitePushPinBrush, site.Name, site.Image, SitePushPinOnMouseLeftButtonDown);
            }

            MappingService.CenterMapFromPushPins();
        }

        /// <summary>
        /// A site's pin was clicked: the list selects that site, which makes it the current one.
        /// </summary>
        private void SitePushPinOnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            var siteName = ((MapPushPinExtended)sender).ID;
            SelectedSite = FilteredDataList.FirstOrDefault(x => x.Name == siteName);
        }
    }
}
