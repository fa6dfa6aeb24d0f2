/*
 * Shows stored sites in an overlay, filtered by case-insensitive substrings of name and
 * description, with commands to open the selected site for modification or to delete it.
 * Navigating to the view starts a BackgroundWorker that loads every site into _allSites. Its
 * completion handler calls FilterSites to build SiteList and raises the progress and empty-list
 * properties, which are computed from the worker's IsBusy rather than stored. Search changes
 * refilter the cached _allSites at once, without querying the repository. A confirmed deletion
 * reloads through the same worker, or sets _reloadPending for the completion handler if a load is
 * still running.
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
using Talrarel.KorDss.Domain.Models.Sites;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;
using Talrarel.KorDss.Wpf.Utilities;
using Talrarel.Wpf.Utilities;
using Talrarel.KorDss.Domain.Localization;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Sites
{
    public sealed class SiteManagementViewModel : NotifyPropertyChangedBase, INavigationAware, IDisposable
    {
        #region Private Fields
        private readonly IInstrumentConfigurationNavigatorService _navigator;
        private readonly ISiteRepository _siteRepository;

        /// <summary>
        /// Created here rather than injected; its IsBusy is the single source for the progress ring
        /// and the empty-list message.
        /// </summary>
        private readonly BackgroundWorker _bwGetData = new BackgroundWorker();
        private readonly IPopupManager _popupManager;
        private readonly IPathProvider _pathProvider;
        private readonly IInstrumentConfigTranslations _translations;

        private string _notificationMessage;
        /// <summary>
        /// Cache of the last full load; FilterSites works from it so that typing a search does not
        /// query the repository.
        /// </summary>
        private IList<Site> _allSites = new List<Site>();
        private ObservableCollection<SiteViewModel> _siteList;
        private string _siteNameSearch = string.Empty;
        private string _siteDescriptionSearch = string.Empty;
        private SiteViewModel _selectedSiteViewModel;
        /// <summary>
        /// Set when a reload is requested during a running load; the completion handler clears it
        /// and starts one more load.
        /// </summary>
        private bool _reloadPending;
        #endregion

        #region .ctor
        public SiteManagementViewModel(IInstrumentConfigurationNavigatorService navigator,
            ISiteRepository siteRepository, IPopupManager popupManager, IPathProvider pathProvider
            , IInstrumentConfigTranslations translations)
        {
            _translations = translations;
            _popupManager = popupManager;
            _pathProvider = pathProvider;
            _navigator = navigator;
            _siteRepository = siteRepository;
            SiteList = new ObservableCollection<SiteViewModel>();

            _bwGetData.WorkerSupportsCancellation = true;
            _bwGetData.WorkerReportsProgress = true;
            _bwGetData.DoWork += BackgroundWorkerGetData;
            _bwGetData.RunWorkerCompleted += OnBackgroundWorkerCompleted;
        }
        #endregion

        #region Commands
        public ICommand CloseCommand
        {
            get { return new BasicCommands(Close, () => true); }
        }

        public ICommand ViewSelectedSiteCommand
        {
            // Each getter builds a new command whose can-execute check requires a selected site.
            get { return new BasicCommands(ViewSelectedSite, () => CanViewSelectedSite); }
        }

        public ICommand DeleteSelectedSiteCommand
        {
            get { return new BasicCommands(DeleteSelectedSite, () => CanDeleteSelectedData); }
        }
        #endregion

        #region Command Executions
        private void Close()
        {
            _navigator.CloseOverlay();
        }

        private void DeleteSelectedSite()
        {
            // The repository is touched only from OnDeleteAffirmation, passed as the confirmation
            // callback.
            _popupManager.ShowYesNoMessage(_translations.AreYouSure
                , _translations.AreYouSureYouWouldLikeToDeleteTheSelectedSite, OnDeleteAffirmation, null);
        }
        
        private void OnDeleteAffirmation()
        {
            try
            {
                _siteRepository.Delete(SelectedSite.Model);
            }catch
            {
                // Any exception from Delete is handled the same way: the can't-delete message is
                // queued and no reload starts.
                DisplayCantDeleteMessage();
                return;
            }
            // RunWorkerAsync throws InvalidOperationException while a previous load is still
            // running, so the reload is then started when that load completes.
            // The confirmation is queued while the reload runs.
            if (_bwGetData.IsBusy)
                _reloadPending = true;
            else
                _bwGetData.RunWorkerAsync();
            DisplayDeleteConfirmation();
        }

        private void DisplayCantDeleteMessage()
        {
            _popupManager.EnqueueOkMessage(_translations.SiteCannotBeDeleted
                , _translations.TheSelectedSiteCouldNotBeDeletedSinceItIsReferencedByOtherMeasurementData);
        }

        private void DisplayDeleteConfirmation()
        {
            // The body is the translated success text, a period, two line breaks, then the
            // translated prompt to continue.
            _popupManager.EnqueueOkMessage(_translations.SiteDeleted
                , _translations.SiteDeletedSuccessfully + "." + Environment.NewLine + Environment.NewLine + _translations.PressOkToContinue);
        }

        private void ViewSelectedSite()
        {
            // The overlay is closed before navigating, and the site is passed to the navigator by
            // its name.
            _navigator.CloseOverlay();
            _navigator.NavigateToSiteModification(SelectedSite.Model.Name);
        }
        #endregion

        #region Public properties
        public Visibility ProgressRingVis
        {
            // Computed from the worker rather than stored, so change notifications for the ring
            // come only from the completion handler.
            get { return _bwGetData.IsBusy ? Visibility.Visible : Visibility.Collapsed; }
        }

        public bool ProgressRingActive
        {
            get { return _bwGetData.IsBusy; }
        }

        public string NotificationMessage
        {
            get { return _notificationMessage; }
            set
            {
                _notificationMessage = value;
                RaisePropertyChangedEvent(() => NotificationMessage);
            }
        }

        public string SiteNameSearch
        {
            get { return _siteNameSearch; }
            set
            {
                // Assigning the current text does nothing, so OnNavigatedTo's reset to empty
                // refilters only when a search was set before. No notification is raised for the
                // search properties themselves.
                if (_siteNameSearch.Equals(value)) return;
                _siteNameSearch = value;
                FilterSites();
            }
        }

        public string SiteDescriptionSearch
        {
            get { return _siteDescriptionSearch; }
            set
            {
                if (_siteDescriptionSearch.Equals(value)) return;
                _siteDescriptionSearch = value;
                FilterSites();
            }
        }

        public ObservableCollection<SiteViewModel> SiteList
        {
            get { return _siteList; }
            set
            {
                _siteList = value;
                RaisePropertyChangedEvent(() => SiteList);
            }
        }

        public SiteViewModel SelectedSite
        {
            get { return _selectedSiteViewModel; }
            set
            {
                _selectedSiteViewModel = value;
                RaisePropertyChangedEvent(() => CanDeleteSelectedData);
                RaisePropertyChangedEvent(() => CanViewSelectedSite);
            }
        }

        public bool CanDeleteSelectedData
        {
            get { return !(SelectedSite == null); }
        }

        public bool CanViewSelectedSite
        {
            get { return !(SelectedSite == null); }
        }

        public Visibility NoSitesMessageVisibility
        {
            get
            {
                // Hidden rather than Collapsed keeps the message's layout space; it shows only
                // when the list is empty and no load is running.
                if (!SiteList.Any() && !_bwGetData.IsBusy)
                    return Visibility.Visible;
                return Visibility.Hidden;
            }
        }
        #endregion

        #region Private Methods
        private void FilterSites()
        {
            // An empty search matches every site, since any string contains the empty string.
            // Example: name search "north" keeps "North Ridge" and "far NORTH". Each survivor is
            // wrapped in a new SiteViewModel, and the collection constructor enumerates the query
            // at once.
            IEnumerable<SiteViewModel> filtered =
                    _allSites.Where(p => p.Name.ToLower().Contains(SiteNameSearch.ToLower()))
                        .Where(p => p.Description.ToLower().Contains(SiteDescriptionSearch.ToLower()))
                        .Select(x => new SiteViewModel(x, _pathProvider));

            SiteList = new ObservableCollection<SiteViewModel>(filtered);
        }

        #endregion

        #region Background Worker Functions

        void BackgroundWorkerGetData(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and replaces the cache wholesale; the shown list is
            // rebuilt only in the completion handler.
            _allSites = _siteRepository.GetAll().ToList();
        }

        void OnBackgroundWorkerCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
        {
            // BackgroundWorker reports IsBusy false inside this handler, so a pending reload can
            // start here. The notifications come after that restart, so the ring reflects the new
            // load until its completion runs this handler again.
            FilterSites();
            if (_reloadPending)
            {
                _reloadPending = false;
                _bwGetData.RunWorkerAsync();
            }
            RaisePropertyChangedEvent(() => NoSitesMessageVisibility);
            RaisePropertyChangedEvent(() => ProgressRingActive);
            RaisePropertyChangedEvent(() => ProgressRingVis);
        }

        #endregion

        #region IDisposable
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
            // The load starts before the search reset; any refilter from the reset works on the
            // cache from an earlier load until this one completes.
            _bwGetData.RunWorkerAsync();
            SiteNameSearch = SiteDescriptionSearch = string.Empty;
        }
        #endregion
    }
}
