/*
 * Backs a settings overlay: the constructor asks a factory for the tab view models, and two
 * commands end the session. Save persists through the save-loader and Cancel reloads through it;
 * each then closes the overlay through the navigator service.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Practices.Prism.Regions;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Shell.Settings;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Shell.ViewModels.Settings
{
    public class SettingsWindowViewModel : NotifyPropertyChangedBase, INavigationAware, ISettingsWindowViewModel
    {
        /// <summary>
        /// The initial empty list is replaced in the constructor by whatever the factory builds.
        /// </summary>
        readonly IEnumerable<ISettingsViewModel> _tabs = new List<ISettingsViewModel>();
        private readonly ISettingsSaveLoader _settingsSaveLoader;
        private readonly IShellNavigatorService _shellNavigatorService;
        private readonly IUserNotifier _userNotifier;

        public IEnumerable<ISettingsViewModel> Tabs
        {
            get { return _tabs; }
        }

        public SettingsWindowViewModel(ISettingsViewModelFactory settingsViewModelFactory, ISettingsSaveLoader settingsSaveLoader, IShellNavigatorService shellNavigatorService, IUserNotifier userNotifier)
        {
            _tabs = settingsViewModelFactory.BuildSettingsViewModels();
            _settingsSaveLoader = settingsSaveLoader;
            _shellNavigatorService = shellNavigatorService;
            _userNotifier = userNotifier;
        }

        public ICommand SaveCommand
        {
            // A new command object is built on every read, and it can always execute.
            get { return new BasicCommands(Save, () => true); }
        }

        public ICommand Cancel
        {
            get { return new BasicCommands(() =>
            {
                // Reloading runs before the overlay closes, and nothing is saved on this path.
                _settingsSaveLoader.Load();
                _shellNavigatorService.CloseOverlay();
            }, () => true);
            }
        }

        public void Save()
        {
            // Any exception from saving is swallowed and reported through the notifier, and the
            // overlay still closes whether or not the save succeeded.
            try
            {
                _settingsSaveLoader.Save();
            }
            catch
            {
                _userNotifier.SaveSettingsFail();
            }

            _shellNavigatorService.CloseOverlay();
        }

        #region INavigationAware
        /// <summary>
        /// Returning true lets Prism reuse this instance for every navigation request to this view.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
        }
        #endregion
    }
}
