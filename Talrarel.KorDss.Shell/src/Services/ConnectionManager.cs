using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Talrarel.Common.Enums;
using Talrarel.ElroLin;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.KorDss.Common.Services;
using Talrarel.KorDss.Common.Utilities;
using Talrarel.KorDss.Domain.Exceptions;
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
        /// The connected handheld; ConnectedDeviceNotAvailableException when none is connected, as
        /// its callers expect.
        /// </summary>
        public IHandheld ConnectedDevice
        {
            get
            {
                var device = _connectedDevice;
                if (device == null)
                {
                    throw new ConnectedDeviceNotAvailableException("No handheld is connected.");
                }

                return device;
            }
        }

        /// <summary>
        /// Whether a device on the connected network has firmware older than the newest file for it
        /// in the firmware folder.
        /// </summary>
        public bool DevicesNeedFirmwareUpdate
        {
            get
            {
                var device = _connectedDevice;
                return device != null && GetAddressesNeedingUpdate(device).Any();
            }
        }

        /// <summary>
        /// Connects to the described handheld, after closing any connection open, reads its route
        /// table (raising the route table and probe events) and watches its status. When the
        /// connector cannot open it nothing is connected, and callers see no serial number.
        /// </summary>
        public void ConnectToDevice(DeviceDescription deviceDescription)
        {
            DisconnectCurrentDevice();

            var device = _handheldConnector.CreateConnectedHandheld(deviceDescription.MfgSerialNumber);
            if (device == null)
            {
                return;
            }

            device.CommunicationFailure += OnCommunicationFailure;
            device.DeviceProbesChangedEvent += OnDeviceProbesChanged;
            device.NewErrorNotification += OnNewErrorNotification;
            _connectedDevice = device;
            device.UpdateRouteTable();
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
        /// Hands the firmware update service every device of the connected network whose firmware
        /// is older than the newest file for it; with none, the service only refreshes the language
        /// files and tells of the end.
        /// </summary>
        public void EnsureAllFirmwareIsUpToDate(bool promptUserIfOptionalUpgradeExists)
        {
            var device = _connectedDevice;
            if (device == null)
            {
                return;
            }

            var addresses = GetAddressesNeedingUpdate(device).ToList();
            _firmwareUpdateService.AttemptToStartAsyncUpdate(addresses, device, promptUserIfOptionalUpgradeExists);
        }

        /// <summary>
        /// The connected handheld's serial number, or null when none is connected.
        /// </summary>
        public string GetCurrentlyConnectedSerialNumber()
        {
            var device = _connectedDevice;
            return device != null ? device.GetMfgSerialNumber() : null;
        }

        /// <summary>
        /// Starts a sync of the connected handheld through the sync data provider, which starts no
        /// second one while one runs; false when none is connected.
        /// </summary>
        public bool StartSync()
        {
            var device = _connectedDevice;
            return device != null && _syncDataProvider.StartSync(device);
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

        private IEnumerable<uint> GetAddressesNeedingUpdate(IHandheld device)
        {
            foreach (var route in device.CurrentRouteInfo)
            {
                uint address = route.RouteTableInfo.Address;
                string version = device.GetFirmwareVersion(address);
                string latest = _firmwareFileService.GetLatestVersion(device.GetDeviceType(address), version);
                if (latest != "" && FirmwareFileUtils.CompareByVersion(SixParts(latest), SixParts(version)) > 0)
                {
                    yield return address;
                }
            }
        }

        /// <summary>
        /// The version with zero parts added, so that the GetVersion that CompareByVersion runs
        /// gives it six two-digit parts, as it gives an .ExoSensor file name: a device reports three
        /// parts ("1.0.0"), a .hex name has three, an .ExoSensor name six ("09.00.00.00.00.00").
        /// </summary>
        private static string SixParts(string version)
        {
            return version + ".0.0.0.0.0";
        }

        /// <summary>
        /// Takes the device out once, whichever thread gets to it first.
        /// </summary>
        private bool ReleaseDevice()
        {
            var device = Interlocked.Exchange(ref _connectedDevice, null);
            if (device == null)
            {
                return false;
            }

            device.CommunicationFailure -= OnCommunicationFailure;
            device.DeviceProbesChangedEvent -= OnDeviceProbesChanged;
            device.NewErrorNotification -= OnNewErrorNotification;
            device.StopMonitorStatusChange();
            device.Dispose();
            return true;
        }

        /// <summary>
        /// The handheld stopped answering: it is released, and listeners hear of a disconnect and
        /// that it was not asked for.
        /// </summary>
        private void OnCommunicationFailure()
        {
            if (!ReleaseDevice())
            {
                return;
            }

            var disconnected = DeviceDisconnectedEvent;
            if (disconnected != null)
            {
                disconnected();
            }

            var handler = DeviceUnexpectedlyDisconnectedEvent;
            if (handler != null)
            {
                handler();
            }
        }

        private void OnDeviceProbesChanged(IList<ProbeType> currentProbes, IList<ProbeType> previousProbes)
        {
            var device = _connectedDevice;
            var routeHandler = NewRouteTableEvent;
            if (routeHandler != null && device != null)
            {
                routeHandler(device.CurrentRouteInfo);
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
