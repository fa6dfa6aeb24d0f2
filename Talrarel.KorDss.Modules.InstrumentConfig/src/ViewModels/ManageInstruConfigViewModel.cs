/*
 * Lists stored instrument configurations in an overlay where the user can pick or delete one. The
 * list is filtered by a case-insensitive name substring and an inclusive creation-date range. Each
 * criterion change, navigation or deletion goes through FilterResults. It runs FilterResultsHelper
 * on one background worker, or, if that worker is busy, records a single pending request that the
 * completion handler replays. The helper rebuilds the list from the repository only when forced or
 * when a criterion differs from its recorded previous value, then passes the result through the
 * dispatcher to SetConfigurations. Applying a selection closes the overlay, navigates, and raises
 * TemplateNameSelectedEvent with the chosen name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Models.Config;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;
using Talrarel.KorDss.Wpf.Utilities;
using Talrarel.Wpf.Utilities;
using Talrarel.Localization;
using Talrarel.KorDss.Domain.Localization;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels
{
    public sealed class ManageInstruConfigViewModel : NotifyPropertyChangedBase, INavigationAware, IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Starts collapsed; OnNavigatedTo makes it visible and the worker's completion handler
        /// collapses it again.
        /// </summary>
        private Visibility _progressRingVis = Visibility.Collapsed;
        private bool _progressRingActive;
        private Visibility _listViewVis;
        string _configurationNameSearch = string.Empty;
        /// <summary>
        /// The three _filteredPrv fields hold the value each criterion had before its latest
        /// change; FilterResultsHelper compares each with the current value to decide whether a run
        /// must rebuild the list.
        /// </summary>
        private string _filteredPrvConfigurationNameSearch;
        private DateTime? _filteredPrvStartDate;
        private DateTime? _filteredPrvEndDate;
        private readonly IInstrumentConfigurationNavigatorService _navigatorService;
        private readonly IBackgroundWorker _bwGetData;
        private readonly IConfigurationRepository _configurationRepository;
        private ObservableCollection<ConfigurationViewModel> _configurations;
        private bool _isEndDateEnabled;
        private DateTime? _startDate;
        private DateTime? _endDate;
        /// <summary>
        /// Null when no run is queued; otherwise the force flag for the one run that
        /// BwGetDataOnRunWorkerCompleted starts next. Requests made while the worker is busy are
        /// combined with OR, so a queued true is never lowered back to false.
        /// </summary>
        private bool? _pendingForceFilter;

        #endregion

        #region Events

        public event TemplateNameSelectedEventHandler TemplateNameSelectedEvent;
        public delegate void TemplateNameSelectedEventHandler(object sender, string templateName);

        #endregion

        #region .ctor

        public ManageInstruConfigViewModel(IInstrumentConfigurationNavigatorService navigatorService,
            IBackgroundWorkerFactory backgroundWorkerFactory,
            IConfigurationRepository configurationRepository,
            ILocalizationService localizationService,
            IDispatcher dispatcher, IPopupManager popupManager, IInstrumentConfigTranslations translations)
        {           
            _translations = translations;
            _dispatcher = dispatcher;
            _popupManager = popupManager;
            _localizationService = localizationService;
            Configurations = new ObservableCollection<ConfigurationViewModel>();
            _navigatorService = navigatorService;
            _configurationRepository = configurationRepository;

            // One worker serves every filter request; its IsBusy is what FilterResults uses to
            // choose between starting a run and queuing one.
            _bwGetData = backgroundWorkerFactory.Create();
            _bwGetData.WorkerSupportsCancellation = true;
            _bwGetData.WorkerReportsProgress = true;
            _bwGetData.DoWork += FilterResultsHelper;
            _bwGetData.RunWorkerCompleted += BwGetDataOnRunWorkerCompleted;

        }

        #endregion

        #region Commands

        /// <summary>
        /// Each command getter builds a new BasicCommands whose can-execute check always returns
        /// true.
        /// </summary>
        public ICommand CloseDataSelectionWindowDialog
        {
            get { return new BasicCommands(CloseWindowDialogExecute, () => true); }
        }

        public ICommand ApplyDataSelectionWindowDialog
        {
            get { return new BasicCommands(ApplySaveWindowDialogExecute, () => true); }
        }

        public ICommand DeleteSelectedData
        {
            get { return new BasicCommands(DeleteSelectedDataExecute, () => true); }
        }

        public ICommand ClearStartDateCommand
        {
            get { return new BasicCommands(ClearStartDate, () => true); }
        }

        public ICommand ClearEndDate
        {
            get { return new BasicCommands(ClearEndDateExecute, () => true); }
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Only the worker is released; with disposing false nothing is done.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                _bwGetData.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region INavigationAware interface

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            StartDate = DateTime.Now.Subtract(new TimeSpan(30, 0, 0, 0)); //Default dates should be 30 days before the current date.
            ProgressRingVis = Visibility.Visible;
            
            // The StartDate assignment above has already requested an unforced run. If the worker
            // is still busy with it, this forced request is queued, and it survives the later
            // unforced request from the search reset because queued flags are ORed.
            FilterResults(true);
            
            // The old text is recorded as the previous value, so if a search was left over from an
            // earlier visit the next run sees a change.
            ConfigurationNameSearch = string.Empty;
            
        }
        #endregion
        
        #region Public Properties

        public Visibility ListViewVis
        {
            get { return _listViewVis; }
            private set
            {
                _listViewVis = value;
                RaisePropertyChangedEvent(() => ListViewVis);
            }
        }

        public Visibility ProgressRingVis
        {
            get { return _progressRingVis; }
            set
            {
                // Also drives ProgressRingActive (true only for Visible) and re-raises
                // NoResultsAvailableMessageVisibility, which depends on the ring.
                _progressRingVis = value;
                RaisePropertyChangedEvent(() => ProgressRingVis);
                ProgressRingActive = value == Visibility.Visible;
                RaisePropertyChangedEvent(() => NoResultsAvailableMessageVisibility);
            }
        }

        public bool ProgressRingActive
        {
            get { return _progressRingActive; }
            set
            {
                _progressRingActive = value;
                RaisePropertyChangedEvent(() => ProgressRingActive);
            }
        }

        public string ConfigurationNameSearch
        {
            get { return _configurationNameSearch; }
            set
            {
                // The old text is saved before overwriting so FilterResultsHelper can detect the
                // change; assigning the same text leaves both equal, and the unforced run then
                // ends without touching the list.
                _filteredPrvConfigurationNameSearch = _configurationNameSearch;
                _configurationNameSearch = value;
                RaisePropertyChangedEvent(() => ConfigurationNameSearch);
                FilterResults(false);
            }
        }

        public ObservableCollection<ConfigurationViewModel> Configurations
        {
            get { return _configurations; }
            private set
            {
                _configurations = value;
                RaisePropertyChangedEvent(() => Configurations);
            }
        }

        public bool IsEndDateEnabled
        {
            get { return _isEndDateEnabled; }
            set
            {
                _isEndDateEnabled = value;
                RaisePropertyChangedEvent(() => IsEndDateEnabled);
            }
        }

        public DateTime? StartDate
        {
            get { return _startDate; }
            set
            {
                // Null is ignored, so clearing the start date goes through ClearStartDate, which
                // writes the field directly.
                if (!value.HasValue) return;

                _filteredPrvStartDate = _startDate; 
                _startDate = value;
                // Always true here, since null was rejected above; only ClearStartDate sets it
                // back to false.
                IsEndDateEnabled = value.HasValue;
                FilterResults(false);
                RaisePropertyChangedEvent(() => StartDate);
            }
        }

        public DateTime? EndDate
        {
            get { return _endDate; }
            set
            {
                // Null is ignored here too; ClearEndDateExecute clears the field directly.
                if (!value.HasValue) return;

                _filteredPrvEndDate = _endDate;
                _endDate = value;
                FilterResults(false);
                RaisePropertyChangedEvent(() => EndDate);
            }
        }

        public bool IsDeleteDataButtonEnabled
        {
            get
            {
                // Re-raised with IsApplyDataButtonEnabled when the selection or the list changes.
                return !(SelectedConfiguration == null);
            }
        }

        public bool IsApplyDataButtonEnabled
        {
            get
            {
                return !(SelectedConfiguration == null);
            }
        }

        public Visibility NoResultsAvailableMessageVisibility
        {
            get
            {
                // Visible only when the ring is collapsed and the list is empty; while the ring
                // shows, the message stays collapsed even with zero items.
                if (ProgressRingVis == Visibility.Collapsed && !Configurations.Any())
                    return Visibility.Visible;

                return Visibility.Collapsed;
            }
        }

        public ConfigurationViewModel SelectedConfiguration
        {
            get { return _selectedConfiguration; }
            // No change is raised for SelectedConfiguration itself, only for the two button-state
            // properties.
            set { _selectedConfiguration = value; ReactToConfigurationCollectionChanged(); }
        }

        public bool ShowDeletionAlertBool
        {
            get { return _showDeletionAlertBool; }
            set
            {
                // The assigned value is ignored: each set pulses true then false with a
                // notification for each, so a binding sees a rising edge every time, and the
                // getter reads false afterwards.
                _showDeletionAlertBool = true;
                RaisePropertyChangedEvent(() => ShowDeletionAlertBool);
                _showDeletionAlertBool = false;
                RaisePropertyChangedEvent(() => ShowDeletionAlertBool);
            }
        }

        #endregion

        #region Private Members

        private void CloseWindowDialogExecute()
        {
            _navigatorService.CloseOverlay();
        }

        private void DeleteSelectedDataExecute()
        {
            _popupManager.ShowYesNoMessage(_translations.AreYouSure
                , _translations.AreYouSureYouWantToDeleteTheSelectedConfiguration
                , delegate(bool isYes)
                      {
                          // The run after a confirmed delete is forced because the criteria have
                          // not changed, and an unforced run would return before reloading from
                          // the repository.
                          if (!isYes) return;
                          _configurationRepository.Delete(SelectedConfiguration.Configuration);
                          ShowDeletionAlert();
                          FilterResults(true);
                      });
        }

        private void ShowDeletionAlert()
        {
            ShowDeletionAlertBool = true;
        }

        private void ApplySaveWindowDialogExecute()
        {
            // With nothing selected, as after a double-click on the list's empty space, nothing
            // happens. Otherwise the overlay is closed and navigation done before handlers receive
            // the name.
            if (SelectedConfiguration == null)
            {
                return;
            }

            _navigatorService.CloseOverlay();
            _navigatorService.NavigateToViewInstruConfig();

            if (TemplateNameSelectedEvent != null)
            {
                // Handlers receive the name of the configuration that was selected when the
                // command ran.
                TemplateNameSelectedEvent(this, SelectedConfiguration.Name);
            }
        }

        private void ClearStartDate()
        {
            // The end date is cleared first so no end bound remains once the end-date picker is
            // disabled. That call and the one below each request a run; the second is queued if
            // the first is still busy.
            ClearEndDateExecute();
            _filteredPrvStartDate = _startDate; 
            _startDate = null;
            IsEndDateEnabled = false;
            FilterResults(false);
            RaisePropertyChangedEvent(() => StartDate);
        }

        private void ClearEndDateExecute()
        {
            _filteredPrvEndDate = _endDate;
            _endDate = null;
            FilterResults(false);
            RaisePropertyChangedEvent(() => EndDate);
        }

        private readonly IDispatcher _dispatcher;
        private readonly IPopupManager _popupManager;
        private readonly ILocalizationService _localizationService;
        private readonly IInstrumentConfigTranslations _translations;
        private bool _showDeletionAlertBool;
        private ConfigurationViewModel _selectedConfiguration;

        private void FilterResultsHelper(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread with the flag passed to RunWorkerAsync. Each
            // IsSameAndMakeSameIfDifferent call returning false counts as a change of that
            // criterion; with no force and no change the run ends without updating the list.
            var forceFilter = (bool) e.Argument;
            var configNameSearchChanged = !ConfigurationNameSearch.IsSameAndMakeSameIfDifferent(ref _filteredPrvConfigurationNameSearch);
            var dateRangedStarted = !StartDate.IsSameAndMakeSameIfDifferent(ref _filteredPrvStartDate);
            var dateRangeEnded = !EndDate.IsSameAndMakeSameIfDifferent(ref _filteredPrvEndDate);

            if (!forceFilter && !configNameSearchChanged && !dateRangeEnded && !dateRangedStarted) return;

            // GetConfigCollections materializes the repository list here on the worker thread,
            // while the Where clauses below stay deferred.
            IEnumerable<ConfigurationViewModel> configurations = GetConfigCollections().Distinct();

            // The run starts from the whole repository list, so each criterion that is set
            // filters it, whichever one changed.
            if (!ConfigurationNameSearch.Equals(string.Empty))
                configurations = configurations.Where(p => p.Name.ToLower().Contains(ConfigurationNameSearch.ToLower()));

            // Both bounds compare the full DateTime and are inclusive, so a configuration whose
            // CreationDate equals StartDate or EndDate is kept.
            if (StartDate != null)
                configurations = configurations.Where(p => p.CreationDate >= StartDate);
            if(EndDate != null)
                configurations = configurations.Where(p => p.CreationDate <= EndDate);

            // The deferred query is enumerated when SetConfigurations builds the collection, so
            // the lambdas read the criteria as they stand then, not as they stood during the
            // change check above.
            _dispatcher.Invoke(() => SetConfigurations(configurations));
        }

        private void BwGetDataOnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            // Collapsing the ring also re-raises NoResultsAvailableMessageVisibility.
            ProgressRingVis = Visibility.Collapsed;

            // A request made while this run was busy runs now.
            if (_pendingForceFilter.HasValue)
            {
                var forceFilter = _pendingForceFilter.Value;
                // Cleared before the call so the queued request is replayed only once; a request
                // arriving during the replayed run queues afresh.
                _pendingForceFilter = null;
                FilterResults(forceFilter);
            }
        }

        private void SetConfigurations(IEnumerable<ConfigurationViewModel> configurations)
        {
            // A new collection replaces the old one instead of being edited in place, so the view
            // rebinds through the Configurations change notification.
            Configurations = new ObservableCollection<ConfigurationViewModel>(configurations);
            RaisePropertyChangedEvent(() => NoResultsAvailableMessageVisibility);
            ReactToConfigurationCollectionChanged();
        }

        private void FilterResults(bool forceFilter)
        {
            // However many requests arrive while busy, only one run is queued; the replay rereads
            // every criterion, so skipped intermediate values need no run of their own.
            if (!_bwGetData.IsBusy)
                _bwGetData.RunWorkerAsync(forceFilter);
            else
                _pendingForceFilter = _pendingForceFilter == true || forceFilter;
        }

        private IEnumerable<ConfigurationViewModel> GetConfigCollections()
        {
            // Each repository item gets a new view model carrying the current culture; ToList
            // makes the repository call happen here, on the calling thread.
            return _configurationRepository.GetAll()
                .Select(configuration => new ConfigurationViewModel
                                     {
                                         Configuration = configuration,
                                         CurrentCultureInfo = _localizationService.CurrentCulture
                                     }).ToList();
        }

        private void ReactToConfigurationCollectionChanged()
        {
            // Called whenever the list is replaced or the selection changes, because both button
            // states depend on SelectedConfiguration.
            RaisePropertyChangedEvent(() => IsDeleteDataButtonEnabled);
            RaisePropertyChangedEvent(() => IsApplyDataButtonEnabled);
        }

        #endregion
    }
}
