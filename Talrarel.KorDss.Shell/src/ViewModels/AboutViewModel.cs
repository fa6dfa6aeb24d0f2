/*
 * Backs the About view: it shows the application version and the license feature set, reports
 * software and firmware update progress from IUpdaterMediator, and offers commands to start a
 * manual update or open support links. The getters read the mediator's state live. When any
 * mediator property changes, the view model re-raises change notifications for all update-related
 * properties through the dispatcher. OnNavigatedTo should run when the view is shown: it starts an
 * automatic update attempt and enables manual updating, which CheckAndDownloadUpdate then disables
 * until the next navigation.
 */
using System.Windows;
using System.Windows.Input;
using Talrarel.KorDss.Common.Extensions;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Shell.Services;
using Talrarel.KorDss.Shell.Services.UpdateAcquisition;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Shell.ViewModels
{
    public class AboutViewModel : NotifyPropertyChangedBase
    {
        private readonly IUpdaterMediator _updaterMediator;
        private readonly ILicenseFeatureSetManager _licenseFeatureSetManager;
        private readonly IProcessWrapper _processWrapper;
        private readonly IDispatcher _dispatcher;
        private readonly IShellTranslations _translations;
        /// <summary>
        /// The handler object is kept in a field for the view model's lifetime; it routes mediator
        /// changes to OnUpdaterPropertyChanged.
        /// </summary>
        private WeakPropertyChangedHandler<IUpdaterMediator> _updaterMediatorPropertyChangedObserver;
        private bool _isJustNavigatedTo;

        public ICommand ManuallyDownloadUpdateCmd
        {
            // Each read of a command property builds a new BasicCommands, and all three commands
            // can always execute.
            get { return new BasicCommands(CheckAndDownloadUpdate, () => true); }
        }

        public ICommand NavigateToSupportCommand
        {
            get{ return new BasicCommands(NavigateToSupport, () => true); }
        }

        public ICommand EmailSupportCommand
        {
            get { return new BasicCommands(EmailSupport, () => true); }
        }

        public AboutViewModel(IUpdaterMediator updaterMediator, 
            IAssemblyVersionProvider assemblyVersionProvider,
            ILicenseFeatureSetManager licenseFeatureSetManager,
            IProcessWrapper processWrapper,
            IDispatcher dispatcher,
            IShellTranslations translations)
        {
            _translations = translations;
            _licenseFeatureSetManager = licenseFeatureSetManager;
            _processWrapper = processWrapper;
            _dispatcher = dispatcher;
            // The version string is read once at construction and does not change afterwards.
            AssemblyVersion = assemblyVersionProvider.AssemblyVersion;
            _updaterMediator = updaterMediator;
            _updaterMediatorPropertyChangedObserver = new WeakPropertyChangedHandler<IUpdaterMediator>(_updaterMediator);
            _updaterMediatorPropertyChangedObserver.AnyChange(OnUpdaterPropertyChanged);
        }

        private bool IsJustNavigatedTo
        {
            get { return _isJustNavigatedTo; }
            // SetField is given CanManuallyUpdate as its property expression, because that is the
            // public property that depends on this flag.
            set { SetField(ref _isJustNavigatedTo, value, () => CanManuallyUpdate); }
        }

        public bool CanManuallyUpdate
        {
            // Manual update is offered only while automatic updating is off and no manual request
            // has been made since the view was last navigated to.
            get { return !_updaterMediator.IsAutomaticUpdateEnabled && IsJustNavigatedTo; }
        }

        public UpdateState SoftwareUpdaterState
        {
            get { return _updaterMediator.SoftwareUpdaterState; }
        }

        public UpdateState FirmwareUpdaterState
        {
            get { return _updaterMediator.FirmwareUpdaterState; }
        }

        public string FirmwarePackageVersion
        {
            get { return _updaterMediator.FirmwarePackageVersion; }
        }

        public Visibility UpdateSoftwareTextVis
        {
            get
            {
                // Only UpdateState.None hides the text; every other state, including Error, shows
                // it.
                return SoftwareUpdaterState != UpdateState.None
                   ? Visibility.Visible
                   : Visibility.Collapsed;
            }
        }

        public string UpdateSoftwareText
        {
            get
            {
                // Each state maps to one translated message. None and any other unlisted state
                // give an empty string, which matches the collapsed visibility for None.
                switch (SoftwareUpdaterState)
                {
                    case UpdateState.Error:
                        return _translations.AnErrorOccurredWhenTryingToCheckForAnUpdateOrDownloadASoftwareUpdatePleaseEnsureThatThisComputerIsConnectedOnlineThenTryAgain;
                    case UpdateState.DownloadInProgress:
                        return _translations.ASoftwareUpdateIsAvailableAndIsCurrentlyBeingDownloaded;
                    case UpdateState.UpToDate:
                        return _translations.KORDSSIsUpToDate;
                    case UpdateState.UpdatePreparedForApplication:
                        return _translations.AnUpdateIsAvailableForKORDSSTheUpdateWillBeAppliedTheNextTimeKORDSSIsStarted;
                    default:
                        return "";
                }
            }
        }

        public Visibility UpdateFirmwareTextVis
        {
            get
            {
                return FirmwareUpdaterState != UpdateState.None
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }
        }

        public string UpdateFirmwareText
        {
            get
            {
                // Uses the same mapping as the software text, with firmware-specific messages.
                switch (FirmwareUpdaterState)
                {
                    case UpdateState.Error:
                        return _translations.AnErrorOccurredWhenTryingToCheckForAnUpdateOrDownloadAnUpdatedFirmwarePackagePleaseEnsureThatThisComputerIsConnectedOnlineThenTryAgain;
                    case UpdateState.DownloadInProgress:
                        return _translations.AFirmwareUpdatePackageIsAvailableAndIsCurrentlyBeingDownloaded;
                    case UpdateState.UpToDate:
                        return _translations.TheLatestFirmwarePackageIsAvailableOnYourPc;
                    case UpdateState.UpdatePreparedForApplication:
                        return _translations.ADeviceFirmwarePackageIsAvailableOnYourPCTheFirmwareUpdatePackageWillBeAppliedTheNextTimeKORDSSIsStarted;
                    default:
                        return "";
                }
            }
        }

        public bool IsUpdateInProgress
        {
            // True when either updater is downloading.
            get { return (SoftwareUpdaterState == UpdateState.DownloadInProgress) ||
                        (FirmwareUpdaterState == UpdateState.DownloadInProgress); }
        }

        public string AssemblyVersion { get; private set; }

        public string FeatureSetMode
        {
            // Returns the DisplayName of the current feature set type, read on each access.
            get { return _licenseFeatureSetManager.CurrentFeatureSetType.DisplayName(); }
        }

        private void OnUpdaterPropertyChanged()
        {
            // Notifications are raised inside the dispatcher's Invoke, so bindings update on the
            // dispatcher thread whichever thread raised the mediator change.
            _dispatcher.Invoke(() =>
            {
                RaisePropertyChangedEvent(() => IsUpdateInProgress);
                RaisePropertyChangedEvent(() => FirmwarePackageVersion);
                RaisePropertyChangedEvent(() => SoftwareUpdaterState);
                RaisePropertyChangedEvent(() => FirmwareUpdaterState);
                RaisePropertyChangedEvent(() => UpdateFirmwareText);
                RaisePropertyChangedEvent(() => UpdateFirmwareTextVis);
                RaisePropertyChangedEvent(() => UpdateSoftwareTextVis);
                RaisePropertyChangedEvent(() => UpdateSoftwareText);
            });
        }

        private void NavigateToSupport(object url)
        {
            // The command parameter is converted with ToString and started as a process. A null
            // parameter throws NullReferenceException here.
            LaunchUrl(url.ToString());
        }

        private void EmailSupport(object email)
        {
            // Follows the same path as NavigateToSupport; the two differ only in the parameter the
            // view binds.
            LaunchUrl(email.ToString());
        }

        private void LaunchUrl(string url)
        {
            _processWrapper.Start(url);
        }

        /// <summary>
        /// Requests a manual update for software and firmware
        /// </summary>
        public void CheckAndDownloadUpdate()
        {
            // Clearing the flag first disables the manual command before the asynchronous update
            // begins.
            IsJustNavigatedTo = false;
            _updaterMediator.UpdateAsync();
        }

        /// <summary>
        /// Do what When the user navigates to this view
        /// </summary>
        public void OnNavigatedTo()
        {
            // Re-enables manual updating for this visit, then asks the mediator to start its
            // automatic update attempt.
            IsJustNavigatedTo = true;
            _updaterMediator.TryAutomaticUpdateAsync();
        }
    }
}
