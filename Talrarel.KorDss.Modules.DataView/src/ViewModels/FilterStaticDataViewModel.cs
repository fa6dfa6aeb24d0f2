/*
 * Backs a WPF screen for picking recorded site sessions to open. A background worker loads all
 * handheld states as list items, caches them, and then narrows them by date range, recent-import
 * window, sensor serial, site name, technician, parameter names and folder tag. Every search
 * property setter, the parameter-enablement observer and the date commands start a filter pass
 * through FilterResultsUsingAllFilters. When a pass completes, the dispatcher re-raises the
 * visibility notifications and rebuilds the map push pins. Accepting raises OnClose with the names
 * of the enabled sessions, and cancelling raises it with null. The _refreshData flag decides
 * whether the next pass reloads from the repository or reuses the cached full list.
 */
namespace Talrarel.KorDss.Modules.DataView.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Reactive.Linq;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using System.Windows.Threading;

    using Microsoft.Practices.Prism.Regions;

    using Talrarel.Common.Enums;
    using Talrarel.Common.Services;
    using Talrarel.Common.Utilities;
    using Talrarel.KorDss.Common.Extensions;
    using Talrarel.KorDss.Common.Interfaces;
    using Talrarel.KorDss.Common.Services;
    using Talrarel.KorDss.Common.Utilities;
    using Talrarel.KorDss.Domain.Localization;
    using Talrarel.KorDss.Domain.Models;
    using Talrarel.KorDss.Domain.Services;
    using Talrarel.KorDss.Modules.DataView.Services;
    using Talrarel.KorDss.Modules.DataView.ViewModels.Controls;
    using Talrarel.KorDss.Wpf.ViewModels.Controls.Selector;
    using Talrarel.KorDss.Domain.Interfaces.Repositories;
    using Talrarel.KorDss.Domain.Interfaces;
    using Talrarel.KorDss.Wpf.Utility;
    using Talrarel.KorDss.Wpf.Views.Controls;
    using Talrarel.KorDss.Wpf.Domain;
    using Talrarel.Wpf.Utilities;

    public partial class FilterStaticDataViewModel
        : NotifyPropertyChangedBase
        , IFilterStaticDataViewModel
        , IViewModel<IList<string>>
        , IDisposable
        , INavigationAware
    {
        /// <summary>
        /// Height of the map row, read through MapRowHeight. It is 300 only when a mapping service
        /// is set and reports itself available, and 0 otherwise.
        /// </summary>
        private const double MapRowHeightWhenEnabled = 300;
        private const double MapRowHeightWhenDisabled = 0;

        /// <summary>
        /// Protect user from accidentally selecting too many dataset detail files to open
        /// </summary>
        private const int RecommendedMaxFilterSelection = 300;

        /// <summary>
        /// Occurs when measurements recorded in dataview have been selected to analyze (view charts)
        ///  Returns a list of site session names to view measurements for.
        /// </summary>
        [SuppressMessage( "Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly" )]
        public event FilterStaticDataAcceptEventHandler OnClose;

        private readonly IPopupManager _messagePopupManager;
        private readonly IBackgroundWorker _filterResultsBackgroundWorker;
        private readonly ParamCodeStringService _paramCodeStringService = new ParamCodeStringService();
        private readonly IDispatcher _dispatcher;
        private readonly IViewDataTranslations _translations;
        private readonly IPathProvider _pathProvider;
        private readonly IAvailableParamCodeProvider _availableParamCodeProvider;
        private readonly IMultiSensorParameterMeasurementSessionRepository _measurementSessionRepository;
        private readonly IHandheldStateRepository _handheldStateRepository;

        private WeakCollectionPropertyObserver<IEnableable> _paramCodeEnablementChangedHandler;
        private SiteSessionListItemViewModel _selectedSiteSessionViewModel;
        private WeakObservableCollection<IEnableable> _paramCodeEnableables;
        private String _notificationText;

        /// <summary>
        /// Brush shared by all site push pins on the map
        /// </summary>
        private readonly SolidColorBrush _sitePushPinBrush = new SolidColorBrush(Colors.Orange);

        /// <summary>
        /// Window for the recently-imported filter, 30 days. Each item's RecordCreationDate is
        /// compared with DateTime.Now minus this span at the moment the filter runs.
        /// </summary>
        private readonly TimeSpan _recentlyImportedDataRange = new TimeSpan(30, 0, 0, 0);

        /// <summary>
        /// When true, the next DoWork pass reloads the full list from the handheld state repository
        /// and then clears the flag. It starts true so that the first pass loads. It is set again
        /// after an import completes, through SignalToRefreshDataUponNextView, and after a delete.
        /// </summary>
        private bool _refreshData = true;
        private bool _isSelectAllEnabled;
        /// <summary>
        /// Working sequence shared by the FilterOn* steps. FilterSiteSessions sets it to the
        /// starting list, each step replaces it with a narrower query, and the final ToList turns
        /// it into the new filtered list.
        /// </summary>
        private IEnumerable<SiteSessionListItemViewModel> _enumerableList;
        private DateTime? _startDate;
        private DateTime? _endDate;
        private String _startDateText;
        private String _endDateText;
        private string _searchSensorSerial;
        private string _searchSiteName;
        private string _searchTechnician;
        private string _folderTagCriteria = "";
        private bool _showRecentlyImportedData;
        /// <summary>
        /// Result of the latest filter pass, as bound to the list view. The selection count,
        /// accept, delete, map and GetModel all read this list.
        /// </summary>
        private List<SiteSessionListItemViewModel> _filteredSiteSessionViewModels = new List<SiteSessionListItemViewModel>();
        /// <summary>
        /// Cache of every session from the last repository load. Each pass starts from this cache,
        /// so filters are always applied to the full set and never to the result of a previous
        /// pass.
        /// </summary>
        private List<SiteSessionListItemViewModel> _fullFilteredSiteSessionViewModels = new List<SiteSessionListItemViewModel>();

        public FilterStaticDataViewModel(
            IPopupManager messagePopupManager,
            IDispatcher dispatcher,
            IMultiSensorParameterMeasurementSessionRepository measurementSessionRepository,
            IHandheldStateRepository handheldStateRepository,
            IViewDataTranslations translations,
            IPathProvider pathProvider,
            IAvailableParamCodeProvider availableParamCodeProvider,
            IExoBinaryLogImportProcess exoBinaryLogImportProcess,
            IBackgroundWorkerFactory backgroundWorkerFactory )
        {
            _translations = translations;
            _pathProvider = pathProvider;
            _availableParamCodeProvider = availableParamCodeProvider;
            _dispatcher = dispatcher;
            _messagePopupManager = messagePopupManager;
            _measurementSessionRepository = measurementSessionRepository;
            _handheldStateRepository = handheldStateRepository;

            // Setup background worker for filtering data
            _filterResultsBackgroundWorker = backgroundWorkerFactory.Create();
            // Both handlers are wired before anything in the constructor can start a run.
            // InitSearchParams creates the parameter observer, and that observer may start one.
            this._filterResultsBackgroundWorker.DoWork += this.FilterResultsBackgroundWorker_DoWork;
            this._filterResultsBackgroundWorker.RunWorkerCompleted += this.FilterResultsBackgroundWorker_Completed;

            // An import only marks the cache as stale. The new data appears on the next filter
            // pass rather than immediately.
            exoBinaryLogImportProcess.ExoBinaryLogFileImportCompleteEvent += () =>
                {
                    _refreshData = true;
                };

            // The search strings must be non-null before any pass runs, because the filter steps
            // call ToLower and Contains on them.
            InitVariablesToDefaultState();

            InitSearchParams();
        }

        #region ICommands
        public ICommand CancelCommand
        {
            // Each getter returns a new command. Raising PropertyChanged for a command property
            // makes bindings fetch a fresh instance, so its can-execute guard is read again.
            get { return new BasicCommands( Cancel, () => CanCancel ); }
        }

        public ICommand AcceptDataSelectionCommand
        {
            get { return new BasicCommands( AcceptDataSelection, () => CanAcceptDataSelection ); }
        }

        public ICommand DeleteSelectedDataCommand
        {
            get
            {
                return new BasicCommands( DeleteSelectedData, () => CanDeleteSelectedData );
            }
        }

        public ICommand ClearStartDateCommand
        {
            get
            {
                return new BasicCommands( ClearStartDate, () => true );
            }
        }

        public ICommand ClearEndDateCommand
        {
            get
            {
                return new BasicCommands( ClearEndDate, () => true );
            }
        }
        #endregion

        /// <summary>
        /// Enable and Disable all FilteredSiteSessions
        /// </summary>
        /// <param name="enabled"></param>
        private void SetEnabledPropertyOfAllFilteredResults(bool enabled)
        {
            // Sets Enabled on each item of the current filtered list only. Items removed by the
            // filters keep their state, and each changed item triggers FilterListPropertyChanged.
            foreach(SiteSessionListItemViewModel vm in FilteredSiteSessionViewModels)
            {
                vm.Enabled = enabled;
            }
        }

        #region ICommands impl
        /// <summary>
        /// Closes window and cancels any accepted data selections
        /// </summary>
        private void Cancel()
        {
            // The delegate is copied to a local before the null check, so a handler removed in
            // between cannot turn the call into a null invocation.
            var e = OnClose;
            if (e != null)
            {
                // Send null to represent a "Cancel." True accept will not contain null
                e( null );
            }

            // The wait-screen text is set after the event, so whatever screen the close handler
            // shows next starts with this message.
            _messagePopupManager.UpdateWaitScreenText(_translations.PleaseWaitForMeasurementDataPointsToBeRetrieved);
        }

        /// <summary>
        /// Closes window and accepts data selections
        /// </summary>
        private void AcceptDataSelection()
        {
            // The selection is copied to a list before any prompt. The names sent later are those
            // enabled at the time of the click, even if the user changes the list while the Yes/No
            // message is open.
            List<SiteSessionListItemViewModel> selectedFilteredSiteSessionViewModels = FilteredSiteSessionViewModels.Where(x => x.Enabled == true).ToList();

            // This compares the summed DataSetSize of the enabled items, not the number of items.
            // For example, three selected sessions with sizes 120, 100 and 90 give 310, which is
            // above 300, so the user is asked first. Sizes of 120 and 100 give 220, which closes
            // at once.
            if (totalMeasurementPoints > RecommendedMaxFilterSelection)
            {
                _messagePopupManager.ShowYesNoMessage(
                    _translations.AreYouSure_extra
                    , _translations.ALargeNumberOfDataSetsHaveBeenSelected + " " +
                    _translations.OpeningALargeNumberOfDataSetsMayTakeAnInordinateAmountOfTime
                        + Environment.NewLine + Environment.NewLine +
                    _translations.WouldYouLikeToContinueOpeningUpTheseDataSets
                        + Environment.NewLine +
                    _translations.SelectYesToContinueOrNoToSelectASmallerNumberOfDataSets,
                        isYes =>
                        {
                            // Answering No leaves the dialog open with the current selection, and
                            // OnClose is not raised.
                            if (!isYes) return;

                            var e = OnClose;
                            if (e != null)
                            {
                                // Send event with site session names to view measurements for
                                e(selectedFilteredSiteSessionViewModels.Select(x => x.SiteSessionName));
                            }
                        });
            }
            else
            {
                var e = OnClose;
                if (e != null)
                {
                    // Send event with site session names to view measurements for
                    e(selectedFilteredSiteSessionViewModels.Select(x => x.SiteSessionName));
                }
            }
        }

        /// <summary>
        /// Show locations on the map, corresponding to the GPS Data of the items selected
        /// </summary>
        private void AddPushPointsFromFilteredData()
        {
            // A site is left off the map if its latitude equals -90 or its longitude equals -180.
            // Both coordinates must differ from those values for the site to be kept.
            IEnumerable<SiteSessionListItemViewModel> sitesWithGPSLatLong = (
                FilteredSiteSessionViewModels.Where(p => p.Site.GpsCoordinate.Latitude != -90.0f && p.Site.GpsCoordinate.Longitude != -180.0f) );

            List<SiteGPSInfo> gpsList = new List<SiteGPSInfo>();
            foreach (SiteSessionListItemViewModel site in sitesWithGPSLatLong)
            {
                // Pre-cache this push pin data to bubble up when site image and title are clicked.
                SiteGPSInfo gpsInfo = new SiteGPSInfo
                                          {
                                              SiteName = site.SiteName,
                                              GPS_Lat = site.Site.GpsCoordinate.Latitude,
                                              GPS_Long = site.Site.GpsCoordinate.Longitude,
                                              SiteDescription = site.Site.Description
                                          };

                BitmapImage sitePicture = null;
                string imageDirectoryPath = _pathProvider.ImageDirectoryPath;
                // The existence check uses Path.Combine, while the Uri is built by joining the
                // folder and the file name with a backslash. Both point at the same file only when
                // the folder path has no trailing separator.
                if (File.Exists( Path.Combine( imageDirectoryPath, site.Site.ImageFileName ) ) )
                {
                    sitePicture = new BitmapImage( new Uri( imageDirectoryPath + "\\" + site.Site.ImageFileName ) );
                }
                else if (File.Exists( Path.Combine( imageDirectoryPath, "unknown-icon.png" ) ) )
                {
                    sitePicture = new BitmapImage( new Uri( imageDirectoryPath + "\\unknown-icon.png" ) );
                }

                if (sitePicture != null)
                {
                    gpsInfo.SitePicture = sitePicture;
                    gpsInfo.SitePictureLocation = sitePicture.UriSource;
                }

                // Pins are deduplicated by exact latitude and longitude. When several sessions
                // share a coordinate, only the first one in list order supplies the name,
                // description and picture.
                if( !gpsList.Any( p => p.GPS_Lat == gpsInfo.GPS_Lat && p.GPS_Long == gpsInfo.GPS_Long ) )
                {
                    gpsList.Add( gpsInfo );
                }
            }

            // Requires MappingService to have been set through SetMapProvider, because
            // AddGPSMarkerToControl calls it without a null check.
            AddGPSMarkerToControl(gpsList);
        }
        #endregion ICommands impl
        #region Measurement Results Selected Count

        /// <summary>
        /// Select all the enabled dataviews
        /// </summary>
        public bool IsSelectAllEnabled
        {
            get
            {
                return _isSelectAllEnabled;
            }
            set
            {
                _isSelectAllEnabled = value;
                // The notification is raised before the items are changed. Each item change then
                // fires FilterListPropertyChanged, which refreshes the count and the command
                // guards.
                RaisePropertyChangedEvent(() => IsSelectAllEnabled);
                SetEnabledPropertyOfAllFilteredResults(value);    
            }
        }

        /// <summary>
        /// Sums DataSetSize over the enabled filtered items. Each DataSetSize must parse as an
        /// integer, because int.Parse throws otherwise. With no enabled items the sum is 0.
        /// </summary>
        private int totalMeasurementPoints
        {
            get
            {
                return FilteredSiteSessionViewModels
                     .Where(x => x.Enabled == true)
                     .Sum(item => int.Parse(item.DataSetSize));
            }
        }

        public string MeasurementResultsSelected
        {
            get
            {
                // Recomputed on every read. FilterListPropertyChanged raises it whenever an item's
                // property changes.
                return string.Format( "{0} {1}", totalMeasurementPoints, _translations.DataSetsSelected );
            }
        }

        public Visibility MeasurementResultsSelectedVis
        {
            get
            {
                // The selection count is hidden when the sum is 0, which is also the case when
                // every enabled item has size 0.
                return totalMeasurementPoints > 0
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }
        }
        #endregion Measurement Results Selected Count

        public ICustomMapControl MappingService { get; private set; }

        public Visibility ListViewVis
        {
            get
            {
                // While a filter pass runs, the list is hidden and the progress ring is shown in
                // its place.
                if (ProgressRingVis == Visibility.Visible)
                {
                    return Visibility.Collapsed;
                }

                return FilteredSiteSessionViewModels.Any() ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public Visibility ProgressRingVis
        {
            get
            {
                // Reports the worker's state at the moment of reading.
                // FilterResultsUsingAllFilters and AddNotificationText raise notifications for it
                // at the start and end of a run.
                return _filterResultsBackgroundWorker.IsBusy
                           ? Visibility.Visible
                           : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Toggles showing the most recently imported data
        /// </summary>
        public bool ShowRecentlyImportedData
        {
            get { return _showRecentlyImportedData; }
            set
            {
                _showRecentlyImportedData = value;
                RaisePropertyChangedEvent( () => ShowRecentlyImportedData );
                // Passes true, unlike the text filters. DoWork still applies every filter,
                // whatever this flag says.
                FilterResultsUsingAllFilters(true);
            }
        }

        /// <summary>
        /// The site session currently selected; the map is centered on its site
        /// </summary>
        public SiteSessionListItemViewModel SelectedSiteSessionViewModel
        {
            get { return _selectedSiteSessionViewModel; }
            set 
            {
                _selectedSiteSessionViewModel = value;
                // A null selection is stored and nothing else happens. Otherwise the map is
                // centred only when the coordinates pass the same -90 and -180 test used for the
                // pins and a map service is set.
                if( value == null ) return;
                if (_selectedSiteSessionViewModel.Site.GpsCoordinate.Latitude != -90.0f && _selectedSiteSessionViewModel.Site.GpsCoordinate.Longitude != -180.0f && MappingService != null)
                {
                    MappingService.CenterMap(new DevExpress.Xpf.Map.GeoPoint( _selectedSiteSessionViewModel.Site.GpsCoordinate.Latitude, _selectedSiteSessionViewModel.Site.GpsCoordinate.Longitude ));
                }
            }
        }


        /// <summary>
        /// ParamCode enableables
        /// </summary>
        public WeakObservableCollection<IEnableable> ParamCodeEnableables
        {
            get { return _paramCodeEnableables; }
            // SetField stores the value and raises the notification. The observer created from the
            // old collection is not moved to the new one here, so InitParamCodeSelectionList
            // creates a fresh observer right after replacing it.
            set { SetField( ref _paramCodeEnableables, value, () => ParamCodeEnableables ); }
        }

        #region Search Params
        public string SearchSiteName
        {
            get { return _searchSiteName; }
            set 
            {
                _searchSiteName = value;
                RaisePropertyChangedEvent( () => SearchSiteName );
                // Text filters pass false. Each change still starts a full pass when the worker is
                // idle.
                FilterResultsUsingAllFilters(false);
            }
        }

        public string FolderTagCriteria
        {
            get { return _folderTagCriteria; }
            set
            {
                _folderTagCriteria = value;
                RaisePropertyChangedEvent(() => FolderTagCriteria);
                FilterResultsUsingAllFilters(false);
            }
        }

        public string SearchSensorSerial
        {
            get { return _searchSensorSerial; }
            set 
            {
                _searchSensorSerial = value;
                RaisePropertyChangedEvent( () => SearchSensorSerial );
                FilterResultsUsingAllFilters(false);
            }
        }

        public string SearchTechnician
        {
            get { return _searchTechnician; }
            set
            {
                _searchTechnician = value;
                RaisePropertyChangedEvent( () => SearchTechnician );
                FilterResultsUsingAllFilters(false);
            }
        }
        #endregion Search Params

        /// <summary>
        /// The currently filtered site session view models
        /// </summary>
        public List<SiteSessionListItemViewModel> FilteredSiteSessionViewModels
        {
            get { return _filteredSiteSessionViewModels; }
            set
            {
                // Setting this property from DoWork raises the notifications on the worker's
                // thread.
                _filteredSiteSessionViewModels = value;
                RaisePropertyChangedEvent( () => NoDataResultsAvailableMessageVisibility );
                RaisePropertyChangedEvent(() => FilteredSiteSessionViewModels);
            }
        }

        public bool CanDeleteSelectedData
        {
            // Same test as CanAcceptDataSelection: at least one filtered item must be enabled.
            get { return FilteredSiteSessionViewModels.Any( p => p.Enabled ); }
        }

        #region ICommand Guards
        public bool CanCancel
        {
            get
            {
                // Cancel is blocked while a filter pass runs. FilterResultsUsingAllFilters and
                // AddNotificationText raise CancelCommand so the guard is read again.
                return ( !_filterResultsBackgroundWorker.IsBusy );
            }
        }

        public bool CanAcceptDataSelection
        {
            get
            {
                return FilteredSiteSessionViewModels.Any(p => p.Enabled);
            }
        }

        public bool IsEndDateEnabled
        {
            // The end date can be chosen only once a start date is set. Clearing the start date
            // disables it again, but the stored end date stays in effect.
            get { return StartDate.HasValue; }
        }
        #endregion ICommand Guards

        #region Backing Properties
        public Visibility NoDataResultsAvailableMessageVisibility
        {
            get
            {
                // The "no results" message appears only when the list is empty and no pass is
                // running, so it does not flash while loading.
                return !FilteredSiteSessionViewModels.Any() && !_filterResultsBackgroundWorker.IsBusy
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }
        }

        public String StartDateText
        {
            get { return _startDateText; }
            set
            {
                _startDateText = value;
                RaisePropertyChangedEvent( () => StartDateText );
            }
        }

        public String EndDateText
        {
            get { return _endDateText; }
            set { _endDateText = value;
                RaisePropertyChangedEvent(() => EndDateText);
            }
        }


        /// <summary>
        /// Earliest start date of the site sessions to show. Not accepted when later than the end date.
        /// </summary>
        public DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                // Clearing the date is done through the clear command only
                if (!value.HasValue)
                    return;

                // A date later than the current end date is not stored and no pass starts. The
                // notification is still raised, so the bound picker reads back the old value.
                if( !EndDate.HasValue || ( value <= EndDate ) )
                {
                    _startDate = value;
                    FilterResultsUsingAllFilters( false );
                }


                RaisePropertyChangedEvent( () => StartDate );
                RaisePropertyChangedEvent( () => IsEndDateEnabled );
            }
        }

        /// <summary>
        /// Notification text above ListView of updates to user
        /// </summary>
        public String NotificationText
        {
            get { return _notificationText; }
            set { _notificationText = value;
                RaisePropertyChangedEvent(() => NotificationText);
            }
        }

        /// <summary>
        /// Latest start date (up to the end of that day) of the site sessions to show.
        /// </summary>
        public DateTime? EndDate
        {
            get { return _endDate; }
            set
            {
                // Clearing the date is done through the clear command only
                if (!value.HasValue)
                    return;

                // The end date is not checked against the start date. An end date earlier than the
                // start date is stored and simply yields an empty list.
                _endDate = value;
                FilterResultsUsingAllFilters( false );
                RaisePropertyChangedEvent( () => EndDate );
            }
        }

        public double MapRowHeight { get
        {
            // The map row collapses until SetMapProvider supplies a service. AddMapRowHeight
            // re-raises this property whenever the service's availability changes.
            if( MappingService == null ) return MapRowHeightWhenDisabled;
            if( !MappingService.IsMappingServiceAvailable ) return MapRowHeightWhenDisabled;
            return MapRowHeightWhenEnabled;
        } }

        #endregion Backing Properties
        private void InitVariablesToDefaultState()
        {
            // Replaces the backing field directly, so no change notification is raised during
            // construction.
            _filteredSiteSessionViewModels = new List<SiteSessionListItemViewModel>();

            // The folder tag criteria starts as an empty string from its field initialiser. The
            // other three search strings are set here.
            _searchSensorSerial = _searchSiteName = _searchTechnician = string.Empty;
        }

        private void InitSearchParams()
        {
            InitParamCodeSelectionList();
        }

        /// <summary>
        /// Every ParamCode to filter on is added to the ParamCodeEnableables, alphabetized by name.
        /// (Repeated ParamCodes are not added.)
        /// </summary>
        private void InitParamCodeSelectionList()
        {
            IEnumerable<ParamCode> paramCodesToFilterOn = GetParamCodesToFilterOn();

            // Parameter codes are mapped to display names first. Codes that share a name yield one
            // entry, and every entry starts enabled. Because all entries start enabled, the
            // parameter filter initially keeps every session that has at least one listed
            // parameter.
            IOrderedEnumerable<EnablementViewModel> enumerable = paramCodesToFilterOn.Select( paramCode => _paramCodeStringService.GetName( paramCode ) )
                                                                                     .Distinct()
                                                                                     .Select( name => new EnablementViewModel( name, true ) )
                                                                                     .OrderBy( x => x.Name );

            ParamCodeEnableables = new WeakObservableCollection<IEnableable>( enumerable );
            // The observer is kept in a field so it stays referenced for the life of this view
            // model.
            _paramCodeEnablementChangedHandler = CreateParamCodeEnablementChangedHandler();
        }

        private IEnumerable<ParamCode> GenerateListOfSpecialParamsToBeManuallyAdded()
        {
            return new List<ParamCode> { ParamCode.AdjustedBarometricPressure, ParamCode.AirTemperature };
        }

        /// <summary>
        /// Observes the enablement of the ParamCodes and refilters the results when it changes
        /// </summary>
        private WeakCollectionPropertyObserver<IEnableable> CreateParamCodeEnablementChangedHandler()
        {
            // With no parameter entries there is nothing to observe, so null is returned and the
            // field stays null.
            if( ParamCodeEnableables == null || !ParamCodeEnableables.Any() )
            {
                return null;
            }

            var observer = new WeakCollectionPropertyObserver<IEnableable>( ParamCodeEnableables );
            // Registers IsEnabled, written through the first entry, with a callback that
            // refilters. Toggling an entry therefore starts a forced pass.
            observer.Add( () => ParamCodeEnableables.First().IsEnabled, () => FilterResultsUsingAllFilters( true ) );
            return observer;
        }

        /// <summary>
        /// Filters results based on any filter property set (not null or empty string)
        ///
        /// Note: Filtering occurs according to the combination of filters applied, inclusively.
        /// If filter1 AND filter2 are set, the resulting list will only show results fitting BOTH filters.
        /// </summary>
        /// <param name="forceFilter">Force a results filter update, despite a filter not being set</param>
        private void FilterResultsUsingAllFilters(bool forceFilter)
        {
            // If a pass is already running, the request is dropped rather than queued. The
            // notifications below are raised either way, so the busy-dependent bindings update at
            // once.
            if( !_filterResultsBackgroundWorker.IsBusy )
            {
                _filterResultsBackgroundWorker.RunWorkerAsync( forceFilter );
            }

            RaisePropertyChangedEvent( () => CancelCommand );
            RaisePropertyChangedEvent( () => ProgressRingVis );
            RaisePropertyChangedEvent( () => ListViewVis );
            RaisePropertyChangedEvent( () => NoDataResultsAvailableMessageVisibility );
        }

        private void FilterResultsBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) 
        {
            if( _refreshData )
            {
                // Loaded on the worker's thread. After a delete or import the whole list,
                // including fresh view models and their PropertyChanged subscriptions, is rebuilt.
                _fullFilteredSiteSessionViewModels = GetSiteSessionsViewModels().ToList();
            }

            // Cleared even when no reload happened, so the cache is reused until something sets
            // the flag again.
            _refreshData = false;

            // Start with all items, based on full load
            this.FilteredSiteSessionViewModels = this._fullFilteredSiteSessionViewModels;
            this.FilterSiteSessions();
        }

        /// <summary>
        /// Applies all filters and selects all the resulting site sessions
        /// </summary>
        private void FilterSiteSessions()
        {
            // Order matters only for cost. The date and recent-import steps are deferred Where
            // clauses, while the serial, site and technician steps materialise lists.
            _enumerableList = FilteredSiteSessionViewModels;

            FilterOnStartDate();
            FilterOnEndDate();
            FilterOnRecentlyImportedData();

            FilterOnSensorSerialNumber();

            FilterOnSiteName();

            FilterOnTechnician();

            FilterOnParamCode();

            FilterOnFolderTag();
            // The final ToList runs all deferred steps against the current property values and
            // publishes the result.
            FilteredSiteSessionViewModels = _enumerableList.ToList();

            // Every session that passes the filters ends up enabled, because this setter calls
            // SetEnabledPropertyOfAllFilteredResults(true).
            IsSelectAllEnabled = true;
        }

        /// <summary>
        /// Filter on recently imported data, defaults to most recently data from the past 30 days from now
        /// </summary>
        private void FilterOnRecentlyImportedData()
        {
            if( !ShowRecentlyImportedData ) return;

            // DateTime.Now is read once per item as the query is enumerated. Items near the 30-day
            // boundary are judged at that moment.
            _enumerableList = _enumerableList.Where( x => x.RecordCreationDate >= DateTime.Now.Subtract( _recentlyImportedDataRange ) );
        }

        private void FilterOnStartDate()
        {
            if( !StartDate.HasValue ) return;

            // Compares each session's own StartDate, so sessions beginning before the chosen start
            // are removed.
            _enumerableList = _enumerableList.Where( x => x.StartDate >= StartDate );
        }

        private void FilterOnEndDate()
        {
            if( !EndDate.HasValue ) return;

            // Extends the end date to 23:59:59 of that day. For example, an end date at midnight
            // admits a session that starts at 18:30 the same day. Any time part on EndDate is
            // added to as well, not replaced.
            _enumerableList = _enumerableList.Where( x => x.StartDate <= EndDate.Value.AddHours( 23 ).AddMinutes( 59 ).AddSeconds( 59 ) );
        }

        /// <summary>
        /// Checks the sensor serial numbers list for one that contains the search string
        /// </summary>
        private void FilterOnSensorSerialNumber()
        {
            // Matching ignores case. With an empty search string, a session passes only if it has
            // at least one serial: "ab12".Contains("") is true, but an empty serial list makes Any
            // false.
            _enumerableList = _enumerableList
                .Where( siteSession => siteSession.SensorSerialNumbers
                    .Select( ssn => ssn.ToLower() )
                    .Any( ssn => ssn.Contains( SearchSensorSerial.ToLower() ) ) ).ToList();
        }

        private void FilterOnSiteName()
        {
            // Case-insensitive substring match. An empty search string keeps every session, but a
            // null SiteName would throw.
            _enumerableList = _enumerableList.Where( p => p.SiteName.ToLower().Contains( SearchSiteName.ToLower() ) ).ToList();
        }

        private void FilterOnTechnician()
        {
            // Same rule as the site name: case-insensitive substring, and an empty string keeps
            // every session.
            _enumerableList = _enumerableList.Where( p => p.TechName.ToLower().Contains( SearchTechnician.ToLower() ) ).ToList();
        }

        private void FilterOnParamCode()
        {
            // Get names of permitted parameter codes
            IEnumerable<string> enabledParamCodeNames = ParamCodeEnableables.Where( x => x.IsEnabled ).Cast<EnablementViewModel>().Select( x => x.Name );

            // Each session's parameter codes are turned into names with the same service that
            // built the list, so the name strings can be compared directly against the enabled
            // names through ContainsAny.
            _enumerableList = _enumerableList
                .Where( siteSession => siteSession.ParametersList.Select( paramCode => _paramCodeStringService.GetName( paramCode ) )
                    .ContainsAny( enabledParamCodeNames ) );
        }

        private void FilterOnFolderTag()
        {
            // The criteria starts empty, so at first every session with a non-null FolderTag
            // passes.
            _enumerableList = _enumerableList.Where(p => p.FolderTag.ToLower().Contains(FolderTagCriteria.ToLower()));
        }

        /// <summary>
        /// Filter Results Population Completed
        /// </summary>
        /// <param name="sender">param not used</param>
        /// <param name="e">param not used</param>
#pragma warning restore CA1003 // Use generic event handler instances
        private void FilterResultsBackgroundWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
#pragma warning restore CA1003 // Use generic event handler instances
        {
            // A cancelled run and a failed run each show a queued OK message. In both cases the
            // code falls through to the dispatched refresh below.
            if( e.Cancelled )
            {
                _messagePopupManager.EnqueueOkMessage(
                    _translations.RetrievingDataCancelled, 
                    _translations.RetrievalOfDataCanceled + "\n" + 
                    _translations.PressOKToContinue_extra );
            }
            else if( e.Error != null )
            {                
                // Only the exception's Message is shown to the user, wrapped in quotes.
                _messagePopupManager.EnqueueOkMessage(_translations.ErrorOccuredInRetrievingData, string.Format( 
                    _translations.AnErrorOccuredWhenRetrievingCapturedData + ": '{0}'\n" + 
                    _translations.PressOKToContinue_extra, e.Error.Message ) );
            }

            // Runs on the dispatcher. It re-reads the busy-dependent properties now that the run
            // has ended and rebuilds the map pins from the new list.
            _dispatcher.Invoke( AddNotificationText );
        }

        private IEnumerable<SiteSessionListItemViewModel> GetSiteSessionsViewModels()
        {
            var viewModels = new List<SiteSessionListItemViewModel>();
            foreach( var handheldState in _handheldStateRepository.GetAll() )
            {
                var siteSessionListItemViewModel = new SiteSessionListItemViewModel( handheldState );
                // Any property change on an item, including Enabled, refreshes the selection count
                // and both command guards on this view model.
                siteSessionListItemViewModel.PropertyChanged += FilterListPropertyChanged;
                viewModels.Add( siteSessionListItemViewModel );
            }

            // Distinct is applied with the view model's own equality over the freshly built list.
            return viewModels.Distinct();
        }

        private void ClearStartDate()
        {
            // Writes the backing field directly, because the StartDate setter ignores null. The
            // end date is left as it was.
            _startDate = null;
            FilterResultsUsingAllFilters( false );

            RaisePropertyChangedEvent( () => StartDate );
            RaisePropertyChangedEvent( () => IsEndDateEnabled );
        }

        private void ClearEndDate()
        {
            // Same as ClearStartDate: the field is cleared directly because the setter ignores
            // null.
            _endDate = null;
            FilterResultsUsingAllFilters( false );

            RaisePropertyChangedEvent( () => EndDate );
        }

        /// <summary>
        /// Delete any selected FilteredSiteSessionViewModels
        /// </summary>
        private void DeleteSelectedData()
        {
            this._messagePopupManager.ShowYesNoMessage( _translations.AreYouSure_extra, _translations.AreYouSureYouWouldLikeToDeleteTheSelectedResults_extra, 
                                                       ( isYes ) =>
                                                           {
                                                               if( !isYes ) return;

                                                               // The enabled items are copied before any repository
                                                               // call, so the count below matches what was asked
                                                               // for, even after the list is rebuilt.
                                                               var siteSessionsToDelete = FilteredSiteSessionViewModels.Where( p => p.Enabled ).ToList();

                                                               foreach( var handheldState in siteSessionsToDelete.Select( x => x.HandheldState ) )
                                                               {
                                                                   // Each handheld state is looked up by its
                                                                   // SessionName. First throws if the repository
                                                                   // returns no session, and that stops the remaining
                                                                   // deletes.
                                                                   var multiSensorParameterMeasurementSession = _measurementSessionRepository.GetByIds( new List<string>() { handheldState.SessionName } ).First();

                                                                   _measurementSessionRepository.Delete( multiSensorParameterMeasurementSession.State.SessionName );
                                                               }

                                                               // The list is read again, so the deleted sessions leave it.
                                                               SignalToRefreshDataUponNextView();
                                                               // Forces a reload from the repository, so the
                                                               // deleted sessions disappear. If a pass is already
                                                               // running, this request is dropped like any other.
                                                               this.FilterResultsUsingAllFilters( true );

                                                               int numberDeleted = siteSessionsToDelete.Count();

                                                               // The message is built by concatenation.
                                                               // string.Format only receives a string that contains
                                                               // no placeholders.
                                                               this.NotificationText = string.Format( "* " + numberDeleted + " " + _translations.ResultsDeleted_ViewData + " *" );
                                                           } );
        }

        private void FilterListPropertyChanged( object sender, PropertyChangedEventArgs e )
        {
            // Raised after any property change on a list item. The counts and guards are computed,
            // not stored, so a notification is all they need.
            RaisePropertyChangedEvent( () => DeleteSelectedDataCommand );
            RaisePropertyChangedEvent( () => AcceptDataSelectionCommand );
            RaisePropertyChangedEvent( () => MeasurementResultsSelected );
            RaisePropertyChangedEvent( () => MeasurementResultsSelectedVis );
        }

        /// <summary>
        /// Adds  a push pin layer of push pins to the map control based on list of GPS coords passed
        /// </summary>
        /// <param name="gpsList"></param>
        private void AddGPSMarkerToControl( IEnumerable<SiteGPSInfo> gpsList )
        {
            // The pin layer is cleared first, so each pass shows only the current list's sites.
            // The map is then re-centred on the new pins.
            MappingService.ResetGpsVectorLayer();

            foreach (SiteGPSInfo gpsInfo in gpsList)
            {
                // Each pin gets the shared brush, the site name, the optional picture and the
                // click handler below.
                MappingService.AddSitePushPin( new DevExpress.Xpf.Map.GeoPoint( gpsInfo.GPS_Lat, gpsInfo.GPS_Long ), _sitePushPinBrush, gpsInfo.SiteName, gpsInfo.SitePicture, SitePushPinOnMouseLeftButtonDown );
            }

            MappingService.CenterMapFromPushPins();
        }

        /// <summary>
        /// Sets selected the FilteredSiteSessionViewModel that corresponds to the push pin
        /// </summary>
        /// <param name="sender"> the push pin clicked </param>
        /// <param name="mouseButtonEventArgs"> param not used</param>
        private void SitePushPinOnMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs mouseButtonEventArgs)
        {
            // The pin's ID is compared with each session's Site.Name. First below throws if no
            // filtered session matches.
            var selectedSiteName = ((MapPushPinExtended)sender).ID;

            var selectedFilteredSiteSessionViewModels = FilteredSiteSessionViewModels.Where( p => p.Site.Name == selectedSiteName ).ToList();

            // The first matching session becomes the selection, which re-centres the map. Then
            // every session of that site is enabled.
            SelectedSiteSessionViewModel = ( selectedFilteredSiteSessionViewModels ).First();

            //Set Selected siteSessions to enabled
            foreach (SiteSessionListItemViewModel siteSessionViewModel in selectedFilteredSiteSessionViewModels)
            {
                siteSessionViewModel.Enabled = true;
            }
        }

        /// <summary>
        ///     Whenever the view appears; an On-demand fresh load of the data will be returned
        /// </summary>
        public void SignalToRefreshDataUponNextView()
        {
            // Only sets the flag. The reload happens in the next DoWork pass, whenever that
            // starts.
            _refreshData = true;
        }

        /// <summary>
        /// Setting the model is not supported.
        /// </summary>
        /// <param name="model">The model.</param>
        public void SetModel( IList<string> model )
        {
            // This view model is driven by its own filters. A model cannot be pushed in from
            // outside.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets the model.
        /// </summary>
        /// <returns>The accepted dataview results to view measurements from</returns>
        public IList<string> GetModel()
        {
            // Returns the same names that AcceptDataSelection would send, read from the current
            // filtered list.
            var siteSessionNames = from p in this.FilteredSiteSessionViewModels
                                   where p.Enabled
                                   select p.SiteSessionName;
            return siteSessionNames.ToList();
        }

        public void SetMapProvider( ICustomMapControl mappingService )
        {
            // Each call subscribes to the given service. Availability changes are sent to the
            // dispatcher before MapRowHeight is raised.
            MappingService = mappingService;

            MappingService.MappingServiceAvailabilityChangedEvent += () => _dispatcher.Invoke( AddMapRowHeight );
        }

        #region INavigationAware
        /// <summary>
        /// On navigating to the data view, applies the optional
        /// "ShowRecentlyImportedData" navigation parameter and resets the filter state.
        /// </summary>
        /// <param name="navigationContext"></param>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
                // The parameter is optional. A missing value or one that is not a boolean leaves
                // ShowRecentlyImportedData unchanged, and parsing ignores case.
                string data = navigationContext.Parameters["ShowRecentlyImportedData"];

                bool receivedUpdatedRequest;
                if (data != null && bool.TryParse(data.ToLower(), out receivedUpdatedRequest))
                {
                    // The setter starts a forced pass.
                    ShowRecentlyImportedData = receivedUpdatedRequest;
                }

                // Check if mapping service became functional since we were last viewed during a Dataview session
                if( MappingService != null )
                {
                    // The service re-checks its availability. If that raises its availability
                    // event, MapRowHeight is refreshed through the dispatcher.
                    MappingService.RefreshMappingServiceAvailability();
                }

                // Set start date to 30 days ago
                StartDate = DateTime.Now.Subtract(TimeSpan.FromDays(30));

                // Bindings re-read the parameter list on each visit.
                RaisePropertyChangedEvent(() => ParamCodeEnableables);

                // Cannot use the _isSelectAll directly, because the UI is bind to the publically facing property _isSelectAll
                IsSelectAllEnabled = false;

           
        }       

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// true if there is only one instance of the hander that can handle the user requested, and if we want the new navigation request to reuse the existing
        /// instance of the handler to reuse handling the new request.
        /// </summary>
        /// <param name="navigationContext"></param>
        /// <returns></returns>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true makes Prism reuse this one instance for every navigation to the view,
            // so filters and cached data persist between visits.
            return true;
        }
        #endregion

        #region IDisposable Support
        protected virtual void Dispose( bool disposing )
        {
            if( disposing )
            {
                // Only the worker is released. Event subscriptions made in the constructor and
                // SetMapProvider remain.
                _filterResultsBackgroundWorker.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose( true );
            // Keeps the finalizer from running after an explicit Dispose.
            GC.SuppressFinalize( this );
        }
        #endregion IDisposable Support

        #region Dispatched Helpers
        private void PopulateFilteredSiteSessionData()
        {
            // Same as a forced filter request.
            FilterResultsUsingAllFilters(true);
        }

        private void AddNotificationText()
        {
            // These are the same notifications raised when a pass starts. Raising them again after
            // the run lets the ring, the list, the empty message and the cancel guard reflect the
            // finished state.
            RaisePropertyChangedEvent( () => CancelCommand );
            RaisePropertyChangedEvent( () => ProgressRingVis );
            RaisePropertyChangedEvent( () => ListViewVis );
            RaisePropertyChangedEvent( () => NoDataResultsAvailableMessageVisibility );
            // Requires MappingService to be set, because the push-pin rebuild calls it directly.
            AddPushPointsFromFilteredData();
        }

        private void AddMapRowHeight()
        {
            // Only notifies. MapRowHeight reads the service's availability each time it is read.
            RaisePropertyChangedEvent( () => MapRowHeight );
        }
        #endregion Dispatched Helpers
    }
}
