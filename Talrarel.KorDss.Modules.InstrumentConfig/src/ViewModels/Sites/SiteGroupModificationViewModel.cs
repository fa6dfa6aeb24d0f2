/*
 * View model for an overlay that creates or edits a site group. OnNavigatedTo loads the group
 * named in the navigation parameters, or a new one, which fills IncludedSites, and then starts a
 * background worker that loads every site. When loading finishes, FilteredSites is rebuilt from
 * the sites not yet included whose name and description contain the search terms, and it is
 * rebuilt again after each change to IncludedSites. IncludedSites is held to 20 entries, and Save
 * checks that the name is unique before it writes the group and closes the overlay. OnNavigatedTo
 * must run before anything reads GroupName, because the model is null until then.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Regions;
using NHibernate.Util;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;
using Talrarel.KorDss.Wpf.Utilities;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Sites
{
    /// <summary>
    /// Handles adding and updating <see cref="SiteGroup"/>.
    /// </summary>
    public sealed class SiteGroupModificationViewModel : NotifyPropertyChangedBase,
        INavigationAware, IDisposable, IDataErrorInfo
    {
        private readonly IDispatcher _dispatcher;
        private readonly IInstrumentConfigurationNavigatorService _navigatorService;
        private readonly IPopupManager _popupManager;
        private readonly ISiteGroupRepository _siteGroupRepository;
        private readonly ISiteRepository _siteRepository;
        private readonly IInstrumentConfigTranslations _translations;
        private readonly IPathProvider _pathProvider;
        /// <summary>
        /// DoWork runs on a thread-pool thread; RunWorkerCompleted is raised back on the thread
        /// that called RunWorkerAsync when that thread has a synchronization context, as the WPF UI
        /// thread does.
        /// </summary>
        private readonly BackgroundWorker _bwGetData = new BackgroundWorker();
        /// <summary>
        /// Replaced as a whole by the background load; until that finishes it is empty, so
        /// filtering yields no available sites.
        /// </summary>
        private IList<Site> _allAvailableSites = new List<Site>();
        private string _notificationMessage = "";
        /// <summary>
        /// Holds the name the group had when loaded, or null for a new group, so that Save can skip
        /// the uniqueness lookup when the name is unchanged.
        /// </summary>
        private string _originalGroupName;
        private Talrarel.KorDss.Domain.Models.Sites.SiteGroup _model;
        private string _siteNameSearch = string.Empty;
        private string _siteDescriptionSearch = string.Empty;
        private readonly ObservableCollection<SiteViewModel> _includedSites = new ObservableCollection<SiteViewModel>();
        private readonly ObservableCollection<SiteViewModel> _filteredSites = new ObservableCollection<SiteViewModel>();

        public ICommand CloseCommand
        {
            // A new command is built on every read, and it can always execute.
            get { return new BasicCommands(Close, () => true); }
        }

        public DelegateCommand ApplyCommand { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SiteGroupModificationViewModel"/> class.
        /// </summary>
        public SiteGroupModificationViewModel(IInstrumentConfigurationNavigatorService navigatorService,
            IPopupManager popupManager,
            ISiteGroupRepository siteGroupRepository,
            ISiteRepository siteRepository,
            IDispatcher dispatcher,
            IInstrumentConfigTranslations translations,
            IPathProvider pathProvider)
        {
            _translations = translations;
            _pathProvider = pathProvider;
            _dispatcher = dispatcher;
            _navigatorService = navigatorService;
            _popupManager = popupManager;
            _siteGroupRepository = siteGroupRepository;
            _siteRepository = siteRepository;
            // CanSave is re-evaluated only when RaiseCanExecuteChanged is called, which the
            // GroupName setter and the IncludedSites change handler both do.
            ApplyCommand = new DelegateCommand(Save, () => CanSave);

            IncludedSites.CollectionChanged += IncludedSitesOnCollectionChanged;
            FilteredSites.CollectionChanged += FilteredSitesOnCollectionChanged;
            _bwGetData.DoWork += BackgroundWorkerGetData;
            _bwGetData.RunWorkerCompleted += OnBackgroundWorkerCompleted;
        }

        private void Close()
        {
            _navigatorService.CloseOverlay();
        }

        /// <summary>
        /// Gets a value indicating whether this instance is valid for saving.
        /// </summary>
        public bool CanSave
        {
            // Only the exact empty string blocks saving; for example, the name "North" with 3
            // included sites gives true, and any name with 0 sites gives false.
            get { return GroupName != "" && IncludedSites.Count > 0; }
        }

        private void Save()
        {
            // A duplicate name shows an error and returns with the overlay still open and the
            // model untouched.
            if (IsNonUniqueGroupName())
            {
                _popupManager.EnqueueOkMessage(_translations.Error, _translations.SelectedSiteGroupIsNotUnique);
                return;
            }

            // The model's sites are replaced by the ones the user picked before it is handed to
            // the repository.
            Model.Sites.Clear();
            foreach (var site in IncludedSites)
            {
                Model.Sites.Add(site.Model);
            }

            // The overlay is closed and the success message is queued only after the repository
            // call returns.
            _siteGroupRepository.Save(Model);
            _navigatorService.CloseOverlay();
            _popupManager.EnqueueOkMessage(_translations.Success, _translations.SiteGroupSavedSuccessfully);
        }

        private bool IsNonUniqueGroupName()
        {
            // Editing "Alpha" and keeping that name skips the lookup; renaming it to "Beta" when
            // "Beta" already exists returns true. For a new group the original name is null, so
            // any name is looked up.
            if (_originalGroupName == GroupName)
            {
                return false;
            }
            return ((_siteGroupRepository.GetByName(GroupName) != null));
        }

        /// <summary>
        /// Gets or sets the record that may be associated with
        /// the <see cref="SiteGroupModificationViewModel"/>.
        /// </summary>
        private SiteGroup Model
        {
            get { return _model; }
            // _model is assigned first so that the GroupName read raised at the end comes from the
            // new record.
            set
            {
                _model = value;
                // Each change made here raises IncludedSitesOnCollectionChanged, which refilters
                // the available list and applies the 20-site limit to the loaded sites as well.
                IncludedSites.Clear();
                IncludedSites.AddRange(Model.Sites.Select(x => new SiteViewModel(x, _pathProvider)));
                RaisePropertyChangedEvent(() => GroupName);
            }
        }

        /// <summary>
        /// Gets or sets the site group name.
        /// </summary>
        /// <value>The name.</value>
        public string GroupName
        {
            // Reads straight through to the model, so it throws if no model has been set yet.
            get { return Model.Name; }
            set
            {
                // The name is written into the model at once, so Save sends whatever was last
                // typed.
                Model.Name = value;
                RaisePropertyChangedEvent(() => GroupName);
                RaisePropertyChangedEvent(() => CanSave);
                ApplyCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Gets the ListView visibility.
        /// </summary>
        /// <value>The list view visibility.</value>
        public Visibility ListViewVisibility
        {
            // The list and the progress ring are shown in turn; both follow the worker's IsBusy
            // flag.
            get { return ProgressRingActive ? Visibility.Collapsed : Visibility.Visible; }
        }

        /// <summary>
        /// Gets the progress ring visibility.
        /// </summary>
        /// <value>The progress ring visibility.</value>
        public Visibility ProgressRingVis
        {
            get { return BackgroundWorkerIsBusy ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// Gets a value indicating whether the progress ring is active.
        /// </summary>
        public bool ProgressRingActive
        {
            get { return BackgroundWorkerIsBusy; }
        }

        /// <summary>
        /// Gets a value indicating whether the background worker is busy.
        /// </summary>
        public bool BackgroundWorkerIsBusy
        {
            // These busy-derived properties are re-announced only in OnBackgroundWorkerCompleted.
            get { return _bwGetData.IsBusy; }
        }

        /// <summary>
        /// Gets or sets the notification message (General purpose messages).
        /// </summary>
        public string NotificationMessage
        {
            get { return _notificationMessage; }
            set
            {
                _notificationMessage = value;
                RaisePropertyChangedEvent(() => NotificationMessage);
            }
        }

        /// <summary>
        /// Gets or sets the site name search term.
        /// </summary>
        /// <value>The search term.</value>
        public string SiteNameSearch
        {
            get { return _siteNameSearch; }
            set
            {
                // A value equal to the current term returns early, so it neither raises a change
                // nor refilters.
                if (_siteNameSearch.Equals(value))
                {
                    return;
                }

                _siteNameSearch = value;
                RaisePropertyChangedEvent(() => SiteNameSearch);
                // Every real change rebuilds FilteredSites from the full loaded list.
                FilterResults();
            }
        }

        /// <summary>
        /// Gets or sets the site description search term.
        /// </summary>
        /// <value>The search term.</value>
        public string SiteDescriptionSearch
        {
            get { return _siteDescriptionSearch; }
            set
            {
                if (_siteDescriptionSearch.Equals(value))
                {
                    return;
                }

                _siteDescriptionSearch = value;
                RaisePropertyChangedEvent(() => SiteDescriptionSearch);
                FilterResults();
            }
        }

        /// <summary>
        /// Gets the included sites.
        /// </summary>
        /// <value>The included sites.</value>
        public ObservableCollection<SiteViewModel> IncludedSites
        {
            get { return _includedSites; }
        }

        /// <summary>
        /// Gets the filtered sites list.
        /// </summary>
        /// <value>The filtered sites.</value>
        public ObservableCollection<SiteViewModel> FilteredSites
        {
            get { return _filteredSites; }
        }

        /// <summary>
        /// Gets the no results message visibility.
        /// </summary>
        /// <value>The message visibility.</value>
        public Visibility NoIncludedSitesMessageVisibility
        {
            get
            {
                // Hidden is used rather than Collapsed, so the message keeps its layout space
                // while it is not shown; it is also kept hidden while the load is running.
                return IncludedSites.Any() || ProgressRingVis == Visibility.Visible
                    ? Visibility.Hidden
                    : Visibility.Visible;
            }
        }

        /// <summary>
        /// Gets the no site results message visibility.
        /// </summary>
        /// <value>The no site results message visibility.</value>
        public Visibility NoSiteResultsMessageVisibility
        {
            get
            {
                return FilteredSites.Any() || ProgressRingVis == Visibility.Visible
                    ? Visibility.Hidden
                    : Visibility.Visible;
            }
        }

        private void BackgroundWorkerGetData(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and only swaps the list reference; no bound collection is
            // touched here.
            _allAvailableSites = _siteRepository.GetAll().ToList();
        }

        private void OnBackgroundWorkerCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            // Back on the starting thread, the first filter over the loaded sites is applied and
            // every busy-dependent property is announced.
            FilterResults();

            RaisePropertyChangedEvent(() => ProgressRingActive);
            RaisePropertyChangedEvent(() => ProgressRingVis);
            RaisePropertyChangedEvent(() => ListViewVisibility);
            RaisePropertyChangedEvent(() => NoIncludedSitesMessageVisibility);
            RaisePropertyChangedEvent(() => NoSiteResultsMessageVisibility);
            RaisePropertyChangedEvent(() => BackgroundWorkerIsBusy);
        }

        private void FilterResults()
        {
            // The list is rebuilt from scratch each time, with new SiteViewModel instances, and
            // every Clear and Add raises FilteredSitesOnCollectionChanged.
            FilteredSites.Clear();
            var unfilteredLongList = GetUnincluded();
            unfilteredLongList = FilterOnSiteName(unfilteredLongList);
            unfilteredLongList = FilterOnDescription(unfilteredLongList);
            // The wrapping collection only serves as the source for AddRange; the filter chain is
            // deferred and is evaluated here.
            FilteredSites.AddRange(
                new ObservableCollection<SiteViewModel>(
                    unfilteredLongList.Select(site => new SiteViewModel(site, _pathProvider))));
        }

        private IEnumerable<Site> GetUnincluded()
        {
            // Sites are matched by Name, not by reference. With loaded sites A, B and C and B
            // included, A and C remain. The name sequence is deferred and is re-enumerated for
            // each available site.
            var includedNames = IncludedSites.Select(x => x.Model.Name);
            IEnumerable<Site> notYetCalibratedAvailableSites = _allAvailableSites.Where(
                availableSite => !includedNames.Contains(availableSite.Name));
            return notYetCalibratedAvailableSites;
        }

        private IEnumerable<Site> FilterOnSiteName(IEnumerable<Site> input)
        {
            // Matching ignores case by lowering both sides, and an empty term matches every site;
            // for example, "nor" matches "North Ridge".
            return input.Where(x => x.Name.ToLower().Contains(SiteNameSearch.ToLower()));
        }

        private IEnumerable<Site> FilterOnDescription(IEnumerable<Site> input)
        {
            // Applied after the name filter, so a site must contain both terms.
            return input.Where(x => x.Description.ToLower().Contains(SiteDescriptionSearch.ToLower()));
        }

        private void IncludedSitesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Changing an ObservableCollection inside its own CollectionChanged handler can throw,
            // so the 21st site is removed later through the dispatcher. Until then it still
            // appears as included, and its removal raises this handler again.
            if ((IncludedSites.Count > 20) && (notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Add))
            {
                var itemToRemove = notifyCollectionChangedEventArgs.NewItems.First() as SiteViewModel;
                _dispatcher.BeginInvoke(new Action(() => IncludedSites.Remove(itemToRemove)));
                NotificationMessage = _translations.TheMaximumNumberOfSitesHasBeenReached;
            }
            else if ((IncludedSites.Count < 20) && (notifyCollectionChangedEventArgs.Action == NotifyCollectionChangedAction.Remove))
            {
                NotificationMessage = ""; // reset
            }

            // Refiltering here is what moves a site between the available and included lists after
            // any add, remove or reset.
            FilterResults();
            RaisePropertyChangedEvent(() => IncludedSites);
            RaisePropertyChangedEvent(() => FilteredSites);
            RaisePropertyChangedEvent(() => NoIncludedSitesMessageVisibility);
            RaisePropertyChangedEvent(() => NoSiteResultsMessageVisibility);
            // Lets the Apply button react when the last site is removed or the first one is added.
            ApplyCommand.RaiseCanExecuteChanged();
        }

        private void FilteredSitesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RaisePropertyChangedEvent(() => IncludedSites);
            RaisePropertyChangedEvent(() => FilteredSites);
            RaisePropertyChangedEvent(() => NoIncludedSitesMessageVisibility);
            RaisePropertyChangedEvent(() => NoSiteResultsMessageVisibility);
        }

        /// <summary>
        /// Confirms this instance is a navigation target.
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        /// <returns>Returns true.</returns>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // This one instance is always reused, so navigating again reloads it through
            // OnNavigatedTo.
            return true;
        }

        /// <summary>
        /// Called when navigated from this instance.
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// Called when navigated to this instance.
        /// </summary>
        /// <param name="navigationContext">The navigation context.</param>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Without a parameter a new group is edited; an unknown name gives a new group whose
            // original name is still that name.
            var siteGroupName = navigationContext.Parameters["SiteGroupName"];

            if (siteGroupName != null)
            {
                _originalGroupName = siteGroupName;
                Model = _siteGroupRepository.GetByName(siteGroupName) ?? new SiteGroup();
            }
            else
            {
                _originalGroupName = null;
                Model = new SiteGroup();
            }

            // The site list loads in the background while the overlay is already showing;
            // RunWorkerAsync throws if the previous load is still running.
            _bwGetData.RunWorkerAsync();
            // Clears both terms; each setter refilters only if its term was not already empty.
            SiteNameSearch = SiteDescriptionSearch = string.Empty;
        }

        #region IDataErrorInfo Members

        public string this[string columnName]
        {
            get
            {
                // Only GroupName is validated. A name made only of spaces reports the localized
                // prompt, and null means no error.
                if (columnName == "GroupName")
                {
                    if (GroupName.Trim().Length == 0)
                    {
                        return _translations.PleaseEnterANameForYourSiteGroup;
                    }
                }
                return (null);
            }
        }

        public string Error
        {
            // There is no object-level error, only the per-property check above.
            get { return (string.Empty); }
        }

        #endregion

        #region IDisposable Members

        private void Dispose(bool disposing)
        {
            // The worker is the only resource released here, and only on the explicit Dispose
            // path.
            if (disposing)
            {
                _bwGetData.Dispose();
            }
        }

        /// <summary>
        /// Called when the object should be disposed.
        /// </summary>
        public void Dispose()
        {
            // Do not change this code. Put cleanup code into Dispose(bool disposing) above.
            Dispose(true);
            // Keeps the usual dispose pattern and skips finalization for this instance.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
