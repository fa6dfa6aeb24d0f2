/*
 * Runs firmware updates for the devices reachable through a connected handheld and then refreshes
 * that handheld's language files. AttemptToStartAsyncUpdate stores the handheld and address list,
 * then does one of three things: skips straight to the language update when the list is empty,
 * asks the user first, or starts the background worker. On the worker thread, attachment polling
 * is switched off while sensors, bulkheads and handhelds are updated in that order, and the
 * addresses that failed are collected. The completion handler hides the wait screen, refreshes the
 * route table, shows a result popup and raises FirmwareUpdateFinishedEvent. All UI work is
 * marshalled through the dispatcher.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;

using Talrarel.KorDss.Common.Enums;
using Talrarel.KorDss.Common.Interfaces;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Domain.Localization;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Wpf.Services;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.Enums;
using Talrarel.ElroLin.Communication.Exceptions;
using Talrarel.ElroLin.Communication.Services;

namespace Talrarel.KorDss.Shell.Services
{
    public class FirmwareUpdateService : IFirmwareUpdateService, IDisposable
    {
        /// <summary>
        /// Set on the worker thread only once the counters are ready, and cleared in the completion
        /// handler.
        /// </summary>
        private bool _isUpdateInProgress;

        private readonly IPopupManager _popupManager;
        private readonly IBackgroundWorker _bwUpdateFW;
        private readonly IDispatcher _dispatcher;
        private readonly IShellTranslations _translations;
        private readonly IProgressWaitScreenManager _progressWaitScreenManager;
        private readonly IDeviceFirmwareUpdater _firmwareUpdater;
        private readonly IFirmwareFileService _firmwareFileService;
        private readonly IDeviceAttachmentPollStateProvider _deviceAttachmentPollStateProvider;
        private readonly IFirmwareDirectoryPathProvider _firmwareDirectoryPathProvider;

        /// <summary>
        /// Shared with the worker thread and the completion handler, which read these values after
        /// AttemptToStartAsyncUpdate stores them.
        /// </summary>
        private IList<uint> _fwToUpgradeAddresses;
        private IHandheld _handheld;

        public bool IsUpdateInProgress { get { return _isUpdateInProgress; } }

        public event FirmwareUpdateFinishedEventHandler FirmwareUpdateFinishedEvent;

        public int DevicesUpdatedCount { get; private set; }

        public int TotalDevicesToUpdateCount { get; private set; }

        public double UpdateProgressPercentage
        {
            get
            {
                if (_handheld == null)
                {
                    return 0;
                }

                // DevicesUpdatedCount counts the devices finished before the current one, and the
                // updater's current value is added to it as a part of one device. For example,
                // with 4 devices, the second device at a current value of 0.5 gives 100 * (1 +
                // 0.5) / 4 = 37.5.
                return 100d * (DevicesUpdatedCount + _firmwareUpdater.CurrentFirmwareUpdatePercentage) / TotalDevicesToUpdateCount;
            }
        }

        public FirmwareUpdateService(
            IPopupManager popupManager,
            IDispatcher dispatcher,
            IProgressWaitScreenManager progressWaitScreenManager,
            IShellTranslations translations,
            IBackgroundWorkerFactory backgroundWorkerFactory,
            IDeviceFirmwareUpdater firmwareUpdater,
            IFirmwareFileService firmwareFileService,
            IDeviceAttachmentPollStateProvider deviceAttachmentPollStateProvider,
            IFirmwareDirectoryPathProvider firmwareDirectoryPathProvider)
        {
            _deviceAttachmentPollStateProvider = deviceAttachmentPollStateProvider;
            _firmwareUpdater = firmwareUpdater;
            _translations = translations;
            _dispatcher = dispatcher;
            _progressWaitScreenManager = progressWaitScreenManager;
            _popupManager = popupManager;
            _firmwareFileService = firmwareFileService;
            _firmwareDirectoryPathProvider = firmwareDirectoryPathProvider;

            // One worker is created per service and reused for each update; its handlers are
            // attached once, here.
            _bwUpdateFW = backgroundWorkerFactory.Create();
            _bwUpdateFW.DoWork += StartUpdateAllDeviceFirmware;
            _bwUpdateFW.RunWorkerCompleted += UpdateFwBackgroundWorkerCompleted;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void AttemptToStartAsyncUpdate(IList<uint> addressesToUpgrade, IHandheld connectedDevice, bool shouldPromptUser)
        {
            _handheld = connectedDevice;
            _fwToUpgradeAddresses = addressesToUpgrade;

            // With nothing to upgrade, language files are updated without forcing, and the
            // finished event fires synchronously on the caller's thread.
            if (!_fwToUpgradeAddresses.Any())
            {
                TryToUpdateLanguageFiles();
                SignalEndOfFirmwareUpdate();
                return;
            }

            if (shouldPromptUser)
            {
                AskUserToUpdateDevices();
            }
            else
            {
                UpdateDevices();
            }
        }

        private void AskUserToUpdateDevices()
        {
            // Declining the prompt still updates language files and raises the finished event, so
            // subscribers hear the same signal as after a real update.
            var callback = new Action<bool>(isYes =>
            {
                if (isYes)
                {
                    UpdateDevices();
                }
                else
                {
                    TryToUpdateLanguageFiles();
                    SignalEndOfFirmwareUpdate();
                }
            });

            DisplayWouldYouLikeToUpdateYourDevicesFirmwareMessage(callback);
        }

        private void DisplayWouldYouLikeToUpdateYourDevicesFirmwareMessage(Action<bool> responseCallback)
        {
            // Invoke runs the popup on the dispatcher's thread; the answer comes back later
            // through responseCallback.
            _dispatcher.Invoke(
                () =>
                _popupManager.ShowYesNoMessage(_translations.WouldYouLikeToUpdateYourDevicesFirmware,
                                               _translations.ItAppearsLikeOneOrMoreOfYourDevicesHaveOutOfDateFirmware + " " +
                                               _translations.WouldYouLikeToUpdateTheFirmwareNow + Environment.NewLine + Environment.NewLine +
                                               _translations.PleaseNoteAllLoggingWillBeStoppedAndYouWillNotBeAbleToUseAnyDevicesUntilTheFirmwareUpdateProcessIsComplete,
                                               responseCallback));
        }

        /// <summary>
        /// SdCardFullException shows a popup and ends the loop without retrying. Exceptions of any
        /// other type propagate to the caller, which is the worker thread when called from
        /// StartUpdateAllDeviceFirmware.
        /// </summary>
        private void TryToUpdateLanguageFiles(bool forceUpdate = false)
        {
            bool isUpdatingLanguage;

            do // We forcefully repeat this function call if the update language call throws (due to a file that can't be parsed)
            {
                isUpdatingLanguage = false;
                try
                {
                    _handheld.UpdateLanguages(_firmwareDirectoryPathProvider.FirmwareDirectory, forceUpdate);
                }
                catch (SdCardFullException)
                {
                    DisplaySdCardFullMessage();
                }
                catch (FormatException)
                {
                    isUpdatingLanguage = true; // Forcefully retry this if we hit a bad file
                }
            } while (isUpdatingLanguage);
        }

        private void DisplaySdCardFullMessage()
        {
            _dispatcher.Invoke(
                () =>
                _popupManager.EnqueueOkMessage(_translations.ErrorWhenConnectingToInstrument,
                                               _translations.TheInstrumentsDataMemoryIsFull + " " +
                                               _translations.UpdatedLanguageFilesCouldNotBeTransferred + " " +
                                               _translations.PleaseClearUpSomeSpaceWithinTheInstrumentsDataMemoryAndTryAgain));
        }

        private void UpdateDevices()
        {
            // The wait screen is shown before the worker starts, and
            // UpdateFwBackgroundWorkerCompleted hides it again.
            DisplayWaitWhileUpdatingDialog();
            _bwUpdateFW.RunWorkerAsync();
        }

        private void DisplayWaitWhileUpdatingDialog()
        {
            _dispatcher.Invoke(() =>
            {
                _progressWaitScreenManager.SetMessage(_translations.PleaseWaitForTheFirmwareOnYourDevicesToBeUpdated);
                _progressWaitScreenManager.Display();
            });
        }

        private void SignalEndOfFirmwareUpdate()
        {
            // The null check lets this run when nothing has subscribed.
            if (FirmwareUpdateFinishedEvent != null)
            {
                FirmwareUpdateFinishedEvent();
            }
        }

        /// <summary>
        /// Only the background worker is released; the injected services are not disposed here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _bwUpdateFW.Dispose();
            }
        }

        /// <summary>
        /// Runs on the background worker thread. Because of the finally block, polling comes back
        /// on even when an update or the language refresh throws, and the exception then reaches
        /// the completion handler as e.Error.
        /// </summary>
        private void StartUpdateAllDeviceFirmware(object sender, DoWorkEventArgs e)
        {
            _deviceAttachmentPollStateProvider.SetIsPollingEnabled(false);

            try
            {
                TotalDevicesToUpdateCount = _fwToUpgradeAddresses.Count;
                _isUpdateInProgress = true;
                // Starts at -1 because PerformUpdateFromList increments before each device. The
                // first device raises it to 0, so the progress percentage counts only finished
                // devices.
                DevicesUpdatedCount = -1;

                var failedAddresses = PerformUpdateFromList(GetSensorAddresses());
                failedAddresses.AddRange(PerformUpdateFromList(GetBulkheadAddresses()));
                failedAddresses.AddRange(PerformUpdateFromList(GetHandheldAddresses()));

                // The result is stored before the language refresh. If that refresh throws, the
                // completion handler takes the error branch and never reads this list.
                e.Result = failedAddresses;

                // Forced here so the language files are refreshed after the firmware has changed;
                // this differs from the unforced call on the paths that skip the update.
                TryToUpdateLanguageFiles(forceUpdate: true);
            }
            finally
            {
                _deviceAttachmentPollStateProvider.SetIsPollingEnabled(true);
            }
        }

        private IEnumerable<uint> GetSensorAddresses()
        {
            // ToList evaluates the filter at once, so each IsSensor query is made a single time
            // for the whole list.
            return _fwToUpgradeAddresses.Where(x => _handheld.IsSensor(x)).ToList();
        }

        private IEnumerable<uint> GetBulkheadAddresses()
        {
            return _fwToUpgradeAddresses.Where(x => _handheld.IsBulkhead(x)).ToList();
        }

        private IEnumerable<uint> GetHandheldAddresses()
        {
            return _fwToUpgradeAddresses.Where(x => _handheld.IsHandheld(x)).ToList();
        }

        /// <summary>
        /// Returns the addresses that could not be updated. An exception thrown by the handheld or
        /// the updater stops the remaining addresses and propagates to the worker.
        /// </summary>
        private List<uint> PerformUpdateFromList(IEnumerable<uint> addressesToUpdate)
        {
            var failedAddresses = new List<uint>();

            foreach (var address in addressesToUpdate)
            {
                DevicesUpdatedCount++;
                var ptype = _handheld.GetDeviceType(address);
                var ptFwVersion = _handheld.GetFirmwareVersion(address);
                var firmwareFilename = _firmwareFileService.GetLatestFileName(ptype, ptFwVersion);
                // When no firmware file is found for the device type and version, the address
                // counts as failed without an update attempt.
                if (String.IsNullOrEmpty(firmwareFilename))
                {
                    failedAddresses.Add(address);
                    continue;
                }

                // The path is built from CommonConst.FirmwareDirectoryPath, while the language
                // refresh uses the directory provider.
                var firmwareFileFullPath = Path.Combine(CommonConst.FirmwareDirectoryPath, firmwareFilename);
                var successful = _firmwareUpdater.Update(_handheld, address, firmwareFileFullPath);
                if (!successful)
                {
                    failedAddresses.Add(address);
                }
            }

            return failedAddresses;
        }

        private void UpdateFwBackgroundWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The flag is cleared before any popup, so IsUpdateInProgress already reads false
            // while the result is shown.
            _isUpdateInProgress = false;
            HidePopups();

            if (e.Error != null)
            {
                DisplayUnknownErrorMessage();
            }
            else
            {
                // The route table is refreshed only when the worker finished without an exception.
                AttemptToRefreshRouteTable();
                // The as cast yields null for a missing or differently typed result, and that null
                // leads to the success message.
                var failedAddresses = e.Result as List<uint>;
                if (failedAddresses != null && failedAddresses.Any())
                    DisplayDevicesFailedMessage(failedAddresses);
                else
                    DisplaySuccessMessage();
            }

            // Reached on both the error and success branches, so subscribers are always told once
            // the worker completes.
            SignalEndOfFirmwareUpdate();
        }

        private void AttemptToRefreshRouteTable()
        {
            // Only CommandFailureException is caught. It shows the same generic error popup as a
            // worker failure, and any success or failure popup is still queued afterwards.
            try
            {
                _handheld.UpdateRouteTableAsync();
            }
            catch (CommandFailureException)
            {
                DisplayUnknownErrorMessage();
            }
        }

        private void HidePopups()
        {
            _dispatcher.Invoke(() =>
            {
                _progressWaitScreenManager.Hide();
            });
        }

        private void DisplayDevicesFailedMessage(IEnumerable<uint> failedAddresses)
        {
            // The device list is built before dispatching, so the handheld queries run on the
            // calling thread and not on the dispatcher.
            var notUpdatedDevices = CreateNotUpdatedDevicesString(failedAddresses);

            _dispatcher.Invoke(
                    () => _popupManager.EnqueueOkMessage(_translations.FirmwareUpdateIsComplete,
                        _translations.UpdatingOfDevicesIsNowComplete + Environment.NewLine +
                        _translations.TheFollowingDevicesCouldNotBeUpdated + ":" +
                        Environment.NewLine + Environment.NewLine + notUpdatedDevices));
        }

        private void DisplayUnknownErrorMessage()
        {
            _dispatcher.Invoke(
                () =>
                _popupManager.EnqueueOkMessage(_translations.FirmwareUpdateFailed,
                                               _translations.AnErrorOccurredWhenUpdatingOneOrMoreDevices + Environment.NewLine + _translations.PleasePowerDownYourHandheldAndTryAgain));
        }

        private void DisplaySuccessMessage()
        {
            _dispatcher.Invoke(
                    () => _popupManager.EnqueueOkMessage(_translations.FirmwareUpdateIsComplete,
                                                        _translations.UpdatingOfAllDevicesIsNowComplete));
        }

        private string CreateNotUpdatedDevicesString(IEnumerable<uint> addresses)
        {
            // Each failed device becomes one tab-indented line in the form "name - serial". If
            // only the name is found, the line reads "\tName - ". Devices where both lookups
            // return null are left out, so the list can be empty even though failures exist.
            var sb = new StringBuilder();
            foreach (var address in addresses)
            {
                var probeName = GetProbeName(address);
                var serialNumber = GetSerialNumber(address);

                if (probeName != null || serialNumber != null)
                {
                    sb.Append("\t" + probeName + " - " + serialNumber + Environment.NewLine);
                }
            }

            return sb.ToString();
        }

        private string GetProbeName(uint address)
        {
            // A new provider is created on each call; any exception from the device lookup or the
            // name mapping is swallowed and yields null.
            var probeTypeDisplayNameProvider = new ProbeTypeDisplayNameProvider();
            try
            {
                var probeType = _handheld.GetDeviceType(address);
                return probeTypeDisplayNameProvider.GetName(probeType);
            }
            catch
            {
                return null;
            }
        }

        private string GetSerialNumber(uint address)
        {
            // Any exception from the serial-number query yields null, so one unreachable device
            // does not stop the failure report.
            try
            {
                return _handheld.GetMfgSerialNumber(address);
            }
            catch
            {
                return null;
            }
        }
    }
}
