using System;
using System.Collections.Generic;
using System.Linq;
using Talrarel.Common.Enums;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Services;

namespace Talrarel.KorDss.Shell.Services
{
    /// <summary>
    /// Owns the connection to one handheld at a time: opens it through the handheld connector, tells
    /// of its route table and probe changes and of its loss, and starts syncs and firmware updates on
    /// it.
    /// </summary>
    public class ConnectionManager : IConnectionManager
    {
        private readonly IHandheldConnector _handheldConnector;
        private readonly ISyncDataProvider _syncDataProvider;
        private readonly IFirmwareUpdateService _firmwareUpdateService;
        private readonly IFirmwareFileService _firmwareFileService;
        private IHandheld _connectedDevice;

        public ConnectionManager(
            IHandheldConnector handheldConnector,
            ISyncDataProvider syncDataProvider,
            IFirmwareUpdateService firmwareUpdateService,
            IFirmwareFileService firmwareFileService)
        {
            _handheldConnector = handheldConnector;
            _syncDataProvider = syncDataProvider;
            _firmwareUpdateService = firmwareUpdateService;
            _firmwareFileService = firmwareFileService;
            _firmwareUpdateService.FirmwareUpdateFinishedEvent += OnFirmwareUpdateFinished;
        }

        public event DeviceConnectedEventHandler DeviceConnectedEvent;
        public event DeviceDisconnectedEventHandler DeviceDisconnectedEvent;
        public event DeviceDisconnectedEventHandler DeviceUnexpectedlyDisconnectedEvent;
        public event NewRouteTableEventHandler NewRouteTableEvent;
        public event ProbeTypesEventHandler DeviceProbesAddedEvent;
        public event ProbeTypesEventHandler DeviceProbesRemovedEvent;
        public event FirmwareUpdateCompleteEventHandler FirmwareUpdateCompleteEvent;

        /// <summary>
        /// Called with the system test of each error the connected handheld reports.
        /// </summary>
        public ErrorParamDelegate NewErrorNotification { get; set; }

        /// <summary>
        /// Whether a firmware update runs.
        /// </summary>
        public bool FwUpdateInProgress
        {
            get { return _firmwareUpdateService.IsUpdateInProgress; }
        }

        /// <summary>
        /// Whether a handheld is connected.
        /// </summary>
        public bool IsConnected
        {
            get { return _connectedDevice != null; }
        }

        /// <summary>
        /// The connected handheld, or null.
        /// </summary>
        public IHandheld ConnectedDevice
        {
            get { return _connectedDevice; }
        }

        /// <summary>
        /// Whether a device on the connected network has firmware older than the newest file for it
        /// in the firmware folder.
        /// </summary>
        public bool DevicesNeedFirmwareUpdate
        {
            get { return IsConnected && GetAddressesNeedingUpdate().Any(); }
        }

        /// <summary>
        /// Connects to the described handheld, after closing any connection open, and watches its
        /// status.
        /// </summary>
        public void ConnectToDevice(DeviceDescription deviceDescription)
        {
            DisconnectCurrentDevice();

            var device = _handheldConnector.CreateConnectedHandheld(deviceDescription.MfgSerialNumber);
            device.CommunicationFailure += OnCommunicationFailure;
            device.DeviceProbesChangedEvent += OnDeviceProbesChanged;
            device.NewErrorNotification += OnNewErrorNotification;
            _connectedDevice = device;
            device.StartMonitorStatusChange();

            var handler = DeviceConnectedEvent;
            if (handler != null)
            {
                handler(deviceDescription.MfgSerialNumber);
            }
        }

        /// <summary>
        /// Closes the connection, if any, and tells of it.
        /// </summary>
        public void DisconnectCurrentDevice()
        {
            if (!ReleaseDevice())
            {
                return;
            }

            var handler = DeviceDisconnectedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        /// <summary>
        /// Updates every device of the connected network whose firmware is older than the newest
        /// file for it.
        /// </summary>
        public void EnsureAllFirmwareIsUpToDate(bool promptUserIfOptionalUpgradeExists)
        {
            if (!IsConnected)
            {
                return;
            }

            var addresses = GetAddressesNeedingUpdate().ToList();
            if (addresses.Count > 0)
            {
                _firmwareUpdateService.AttemptToStartAsyncUpdate(addresses, _connectedDevice, promptUserIfOptionalUpgradeExists);
            }
        }

        /// <summary>
        /// The connected handheld's serial number, or null when none is connected.
        /// </summary>
        public string GetCurrentlyConnectedSerialNumber()
        {
            return IsConnected ? _connectedDevice.GetMfgSerialNumber() : null;
        }

        /// <summary>
        /// Starts a sync of the connected handheld; false when none is connected or a sync runs.
        /// </summary>
        public bool StartSync()
        {
            return IsConnected && _syncDataProvider.StartSync(_connectedDevice);
        }

        /// <summary>
        /// Cancels the sync that runs.
        /// </summary>
        public void CancelSync()
        {
            _syncDataProvider.CancelSync();
        }

        /// <summary>
        /// Closes the connection without telling of it.
        /// </summary>
        public void Dispose()
        {
            ReleaseDevice();
        }

        private IEnumerable<uint> GetAddressesNeedingUpdate()
        {
            foreach (var route in _connectedDevice.CurrentRouteInfo)
            {
                uint address = route.RouteTableInfo.Address;
                string version = _connectedDevice.GetFirmwareVersion(address);
                string latest = _firmwareFileService.GetLatestVersion(_connectedDevice.GetDeviceType(address), version);
                if (latest != "" && FirmwareFileUtils.CompareByVersion(latest, version) > 0)
                {
                    yield return address;
                }
            }
        }

        private bool ReleaseDevice()
        {
            var device = _connectedDevice;
            if (device == null)
            {
                return false;
            }

            _connectedDevice = null;
            device.CommunicationFailure -= OnCommunicationFailure;
            device.DeviceProbesChangedEvent -= OnDeviceProbesChanged;
            device.NewErrorNotification -= OnNewErrorNotification;
            device.StopMonitorStatusChange();
            device.Dispose();
            return true;
        }

        private void OnCommunicationFailure()
        {
            ReleaseDevice();

            var handler = DeviceUnexpectedlyDisconnectedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        private void OnDeviceProbesChanged(IList<ProbeType> currentProbes, IList<ProbeType> previousProbes)
        {
            var routeHandler = NewRouteTableEvent;
            if (routeHandler != null && _connectedDevice != null)
            {
                routeHandler(_connectedDevice.CurrentRouteInfo);
            }

            var added = currentProbes.Except(previousProbes).ToList();
            var addedHandler = DeviceProbesAddedEvent;
            if (added.Count > 0 && addedHandler != null)
            {
                addedHandler(added);
            }

            var removed = previousProbes.Except(currentProbes).ToList();
            var removedHandler = DeviceProbesRemovedEvent;
            if (removed.Count > 0 && removedHandler != null)
            {
                removedHandler(removed);
            }
        }

        private void OnNewErrorNotification(SystemTest systemTest)
        {
            var handler = NewErrorNotification;
            if (handler != null)
            {
                handler(systemTest);
            }
        }

        private void OnFirmwareUpdateFinished()
        {
            var handler = FirmwareUpdateCompleteEvent;
            if (handler != null)
            {
                handler(_connectedDevice);
            }
        }
    }
}
