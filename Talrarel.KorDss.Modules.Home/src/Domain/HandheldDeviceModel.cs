/*
 * Wraps one HandheldDevice for the view layer. It exposes the device's identity and state as
 * read-only properties and forwards connect, disconnect, download and cancel requests to the
 * device hub. It also tracks a sync state of its own. Change notifications for FirmwareVersion and
 * IsConnected are re-raised when the wrapped device raises them, so bindings follow hub updates.
 * Sync start and end events change SyncState only when the reporting handheld's serial number
 * equals this device's.
 */
using System.Collections.Generic;
using Talrarel.KorDss.Domain.Services;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.Wpf.Utilities;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.Modules.Home.Domain
{
    public class HandheldDeviceModel : NotifyPropertyChangedBase, IHandheldDeviceModel
    {
        private readonly HandheldDevice _device;
        private readonly IDeviceHub _deviceHub;
        /// <summary>
        /// Kept in a field so the property-change forwarding set up in the constructor stays
        /// referenced by this model.
        /// </summary>
        private WeakPropertyChangedHandler _firmwareUpdatedObserver;

        public HandheldDeviceModel(HandheldDevice device, IDeviceHub deviceHub, ISyncDataProvider syncDataProvider)
        {
            _device = device;
            _deviceHub = deviceHub;
            // Subscribed directly to the provider's events, so the provider holds references to
            // this model through these handlers.
            syncDataProvider.SyncStarted += OnSyncStart;
            syncDataProvider.SyncEnded += OnSyncEnd;
            _firmwareUpdatedObserver = new WeakPropertyChangedHandler(_device);
            _firmwareUpdatedObserver.AddHandler(() => _device.FirmwareVersion, () => this.RaisePropertyChangedEvent(() => FirmwareVersion));
            _firmwareUpdatedObserver.AddHandler(() => _device.IsConnected, () => this.RaisePropertyChangedEvent(() => IsConnected));
        }

        private void OnSyncEnd(SyncEndedType syncEndedType, IHandheld connectedDevice)
        {
            if (!IsLocalHandheld(connectedDevice))
            {
                return;
            }

            // Success maps to Complete and Canceled maps to Canceled; any other end type is shown
            // as Timeout.
            if (syncEndedType == SyncEndedType.Success)
            {
                SyncState = HandheldSyncingState.Complete;
            }
            else if (syncEndedType == SyncEndedType.Canceled)
            {
                SyncState = HandheldSyncingState.Canceled;
            }
            else
            {
                SyncState = HandheldSyncingState.Timeout;
            }
        }

        private void OnSyncStart(IHandheld connectedDevice, List<string> cachedFileListOnConnectedDevice)
        {
            if (!IsLocalHandheld(connectedDevice))
            {
                return;
            }
            SyncState = HandheldSyncingState.InProgress;
        }

        private bool IsLocalHandheld(IHandheld connectedDevice)
        {
            // Each model receives sync events for any handheld, so this serial comparison scopes
            // them to this device.
            var serialNumber = connectedDevice.GetMfgSerialNumber();
            return serialNumber == SerialNumber;
        }

        public string UnitID
        {
            get { return _device.UnitID; }
        }

        public string SerialNumber
        {
            get { return _device.SerialNumber; }
        }

        public string FirmwareVersion
        {
            get { return _device.FirmwareVersion; }
        }

        public bool IsConnected
        {
            get { return _device.IsConnected; }
        }

        public bool IsConnecting
        {
            get { return _device.IsConnecting; }
        }

        private HandheldSyncingState _syncState;

        public HandheldSyncingState SyncState
        {
            get { return _syncState; }
            // The setter is private, so only the sync event handlers above change the state.
            private set { SetField(ref _syncState, value, () => SyncState); }
        }

        public void Connect()
        {
            _deviceHub.ConnectDeviceAsync(_device);
        }

        public void Disconnect()
        {
             _deviceHub.Disconnect();
        }

        /// <summary>
        /// The hub starts a sync only if this device is marked connected; progress then arrives
        /// through the SyncStarted and SyncEnded handlers.
        /// </summary>
        public void DownloadDataAsync()
        {
            _deviceHub.Sync(_device);
        }

        public void CancelDownloadDataAsync()
        {
            _deviceHub.CancelSync(_device);
        }
    }
}
