using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Interfaces.Repositories;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Modules.InstrumentConfig.Services;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Modules.InstrumentConfig.ViewModels.Sites
{
    /// <summary>
    /// Backs SiteGroupManagementView: lists the site groups and creates, opens and deletes them.
    /// </summary>
    public sealed class SiteGroupManagementViewModel : NotifyPropertyChangedBase, INavigationAware
    {
        private readonly IInstrumentConfigurationNavigatorService _navigator;
        private readonly ISiteGroupRepository _siteGroupRepository;
        private readonly IConfigurationRepository _configurationRepository;
        private readonly IPopupManager _popupManager;
        private readonly IUserNotifier _userNotifier;
        private readonly IPathProvider _pathProvider;
        private readonly IInstrumentConfigTranslations _translations;
        private ObservableCollection<SiteGroupViewModel> _siteGroups = new ObservableCollection<SiteGroupViewModel>();
        private SiteGroupViewModel _selectedSiteGroup;
        private string _notificationMessage = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="SiteGroupManagementViewModel"/> class.
        /// </summary>
        public SiteGroupManagementViewModel(IInstrumentConfigurationNavigatorService navigator,
            ISiteGroupRepository siteGroupRepository,
            IConfigurationRepository configurationRepository,
            IPopupManager popupManager,
            IUserNotifier userNotifier,
            IPathProvider pathProvider,
            IInstrumentConfigTranslations translations)
        {
            _navigator = navigator;
            _siteGroupRepository = siteGroupRepository;
            _configurationRepository = configurationRepository;
            _popupManager = popupManager;
            _userNotifier = userNotifier;
            _pathProvider = pathProvider;
            _translations = translations;
        }

        /// <summary>
        /// Closes the list.
        /// </summary>
        public ICommand CloseCommand
        {
            get { return new BasicCommands(_navigator.CloseOverlay, () => true); }
        }

        /// <summary>
        /// Opens a new site group for editing.
        /// </summary>
        public ICommand CreateSiteGroupCommand
        {
            get { return new BasicCommands(CreateSiteGroup, () => true); }
        }

        /// <summary>
        /// Opens the selected site group for editing.
        /// </summary>
        public ICommand EditSelectedSiteGroupCommand
        {
            get { return new BasicCommands(EditSelectedSiteGroup, () => SelectedSiteGroup != null); }
        }

        /// <summary>
        /// Deletes the selected site group once the user agrees, unless a template uses it.
        /// </summary>
        public ICommand DeleteSelectedSiteGroupCommand
        {
            get { return new BasicCommands(DeleteSelectedSiteGroup, () => SelectedSiteGroup != null); }
        }

        /// <summary>
        /// The stored site groups.
        /// </summary>
        public ObservableCollection<SiteGroupViewModel> SiteGroups
        {
            get { return _siteGroups; }
            private set
            {
                _siteGroups = value;
                RaisePropertyChangedEvent(() => SiteGroups);
                RaisePropertyChangedEvent(() => NoSiteGroupsMessageVisibility);
            }
        }

        /// <summary>
        /// The site group the commands act on.
        /// </summary>
        public SiteGroupViewModel SelectedSiteGroup
        {
            get { return _selectedSiteGroup; }
            set
            {
                _selectedSiteGroup = value;
                RaisePropertyChangedEvent(() => SelectedSiteGroup);
            }
        }

        /// <summary>
        /// Tells of the last deletion.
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
        /// Shows the "no site groups" text while the list is empty.
        /// </summary>
        public Visibility NoSiteGroupsMessageVisibility
        {
            get { return SiteGroups.Any() ? Visibility.Hidden : Visibility.Visible; }
        }

        private void CreateSiteGroup()
        {
            _navigator.CloseOverlay();
            _navigator.NavigateToSiteGroupModification();
        }

        private void EditSelectedSiteGroup()
        {
            _navigator.CloseOverlay();
            _navigator.NavigateToSiteGroupModification(SelectedSiteGroup.Name);
        }

        private void DeleteSelectedSiteGroup()
        {
            _popupManager.ShowYesNoMessage(_translations.AreYouSure, _translations.AreYouSureYouWouldLikeToDeleteTheSelectedResults, OnDeleteAffirmation, null);
        }

        private void OnDeleteAffirmation()
        {
            // A group that a template sends to the handheld stays; the user is told which
            // templates use it.
            var configurationNames = _configurationRepository.GetConfigurationNamesWithSiteGroupName(SelectedSiteGroup.Name).ToList();
            if (configurationNames.Any())
            {
                _userNotifier.CantDeleteSiteGroup(configurationNames);
                return;
            }
            _siteGroupRepository.Delete(SelectedSiteGroup.Model);
            LoadSiteGroups();
            NotificationMessage = _translations.SiteGroupHasBeenDeleted;
        }

        private void LoadSiteGroups()
        {
            SelectedSiteGroup = null;
            SiteGroups = new ObservableCollection<SiteGroupViewModel>(
                _siteGroupRepository.GetAll().OrderBy(x => x.Name).Select(x => new SiteGroupViewModel(x, _pathProvider)));
        }

        /// <summary>
        /// The one list serves every request.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        /// <summary>
        /// Nothing to do on leaving.
        /// </summary>
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// Reads the stored site groups again.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            NotificationMessage = "";
            LoadSiteGroups();
        }
    }
}
