/*
 * Backs the license key overlay: it shows the machine fingerprint and the current license mode,
 * takes a new key, and hands it to the license feature set manager. The key text is a dependency
 * property that is reset to empty on each navigation to the view. Applying shows the manager's
 * result in a popup and closes the overlay through the shell navigator only when the save
 * succeeded, while the close command closes it unconditionally.
 */
using System.Windows;
using Talrarel.KorDss.Common.Extensions;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Interfaces;
using Talrarel.KorDss.Shell.License;
using Microsoft.Practices.Prism.Regions;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Shell.ViewModels
{
    public sealed class LicenseActivatorViewModel : DependencyObject, ILicenseActivatorViewModel
    {
        /// <summary>
        /// Registered without metadata, so the value is null until OnNavigatedTo sets it to an
        /// empty string.
        /// </summary>
        public static readonly DependencyProperty NewLicenseKeyTextProperty =
            DependencyProperty.Register("NewLicenseKeyText", typeof(string), typeof(LicenseActivatorViewModel));

        private readonly ILicenseFeatureSetManager _licenseFeatureSetManager;
        private readonly IPopupManager _popupManager;
        private readonly IShellNavigatorService _shellNavigator;

        public LicenseActivatorViewModel(
            ILicenseFeatureSetManager licenseFeatureSetManager,
            IPopupManager popupManager,
            IShellNavigatorService shellNavigator)
        {
            _licenseFeatureSetManager = licenseFeatureSetManager;
            _popupManager = popupManager;
            _shellNavigator = shellNavigator;
        }

        #region IsNavigationTarget

        /// <summary>
        /// Returning true lets Prism reuse this instance for every navigation to the view instead
        /// of creating a new one.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        #endregion

        #region OnNavigatedFrom

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        #endregion

        #region OnNavigatedTo

        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            NewLicenseKeyText = string.Empty;
        }

        #endregion

        #region BasicCommands

        #region CloseDataSelectionWindowDialog

        /// <summary>
        /// Each read builds a new command object, and the can-execute of both commands always
        /// returns true.
        /// </summary>
        public System.Windows.Input.ICommand CloseDataSelectionWindowDialog
        {
            get { return new BasicCommands(CloseWindowDialogExecute, CanCloseSettingsWindowExecute); }
        }

        #endregion

        #region ApplyDataSelectionWindowDialog

        public System.Windows.Input.ICommand ApplyDataSelectionWindowDialog
        {
            get { return new BasicCommands(ApplySaveWindowDialogExecute, CanCloseSettingsWindowExecute); }
        }

        #endregion

        #endregion

        #region NewLicenseKeyText

        public string NewLicenseKeyText
        {
            get { return (string)GetValue(NewLicenseKeyTextProperty); }
            set { SetValue(NewLicenseKeyTextProperty, value); }
        }

        #endregion

        #region FingerprintValue

        public string FingerprintValue
        {
            // Recomputed on every read; no change notification is raised for it.
            get { return FingerPrint.Value(); }
        }

        #endregion

        #region LicenseModeStr

        public string LicenseModeStr
        {
            get { return _licenseFeatureSetManager.CurrentFeatureSetType.DisplayName(); }
        }

        #endregion

        #region ApplySaveWindowDialogExecute

        /// <summary>
        /// The manager's message may pack a title and body separated by ';'. For "Invalid key;Could
        /// not read it" the popup title is "Invalid key" and the body "Could not read it"; a
        /// message without ';' becomes the body under an empty title. Only the first two parts are
        /// used, so text after a second ';' is dropped.
        /// </summary>
        private void ApplySaveWindowDialogExecute()
        {
            string msg;
            const char delimiter = ';';
            bool success = _licenseFeatureSetManager.TrySaveNewLicenseKey(NewLicenseKeyText, delimiter, out msg);
            string[] messageStrings = msg.Split(delimiter);
            string body = msg;
            string title = "";
            if (messageStrings.Length > 1)
            {
                title = messageStrings[0];
                body = messageStrings[1];
            }
            // Queued on failure as well as success, so the manager's message is always shown.
            _popupManager.EnqueueOkMessage(title, body);
            if (success)
            {
                // On failure the overlay stays open so the key can be corrected.
                CloseWindowDialogExecute();
            }
        }

        #endregion

        #region CloseSettingsWindowExecute

        private void CloseWindowDialogExecute()
        {
            _shellNavigator.CloseOverlay();
        }

        #endregion

        #region CanCloseSettingsWindowExecute

        private bool CanCloseSettingsWindowExecute()
        {
            return true;
        }

        #endregion
    }
}
