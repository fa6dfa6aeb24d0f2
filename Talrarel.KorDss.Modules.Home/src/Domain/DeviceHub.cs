/*
 * Keeps the observable list of handheld devices and turns requests on them into calls to the
 * connection manager. Connecting first drops any current connection. It then, on a background
 * task, marks the device connecting, connects using the description looked up by serial number,
 * and marks the device connected only if the manager then reports that same serial. Disconnect
 * events mark listed devices disconnected, and firmware-update completion refreshes each listed
 * device's firmware version from the attachment observer.
 */
using System.Linq;
using System.Threading.Tasks;
using Talrarel.Common.Utilities;
using Talrarel.KorDss.Domain.Services;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.ElroLin;

namespace Talrarel.KorDss.Modules.Home.Domain
{
    public class DeviceHub : IDeviceHub
    {
        private readonly IConnectionManager _connectionManager;
        private readonly IDeviceAttachmentObserver _deviceAttachmentObserver;
        /// <summary>
        /// Shared with DeviceAttachmentHandler, which adds and removes entries, and with the panel
        /// view model, which observes it to build list items.
        /// </summary>
        private readonly WeakObservableCollection<HandheldDevice> _devices = new WeakObservableCollection<HandheldDevice>();
        public WeakObservableCollection<HandheldDevice> Devices { get { return _devices; } }

        public DeviceHub(IConnectionManager connectionManager, IDeviceAttachmentObserver deviceAttachmentObserver)
        {
            _connectionManager = connectionManager;
            _deviceAttachmentObserver = deviceAttachmentObserver;
            _connectionManager.DeviceDisconnectedEvent += OnDeviceDisconnected;
            _connectionManager.FirmwareUpdateCompleteEvent += OnFirmwareUpdateCompleteEvent;
        }

        private void OnFirmwareUpdateCompleteEvent(IHandheld connectedDevice)
        {
            foreach (var device in Devices)
            {
                // Refreshes every listed device, not only the updated one, by re-reading each
                // device's description by serial number.
                device.FirmwareVersion = _deviceAttachmentObserver.GetDeviceDescriptionBasedOffSerialNumber(device.SerialNumber).FirmwareVersion.ToString();
            }
        }

        public void ConnectDeviceAsync(HandheldDevice device)
        {
            if (_connectionManager.IsConnected)
            {
                // Runs synchronously on the caller's thread before the task starts, so the
                // previous connection is dropped before the new one is attempted.
                Disconnect();
            }
            Task.Factory.StartNew(() =>
            {
                device.MarkConnecting();
                ConnectToDevice(device.SerialNumber);
                // The connect call returns no result, so success is judged by comparing the serial
                // the manager reports as connected with this device's serial; a mismatch marks the
                // device disconnected.
                var devicePortName = GetCurrentlyConnectedSerialNumber();
                if (devicePortName == device.SerialNumber)
                {
                    device.MarkConnected();
                }
                else
                {
                    device.MarkDisconnected();
                }
            });
        }

        public void ConnectToDevice(string serialNumber)
        {
            var deviceDescriptionBasedOffSerialNumber = _deviceAttachmentObserver.GetDeviceDescriptionBasedOffSerialNumber(serialNumber);
            // A serial with no matching description skips the connect; ConnectDeviceAsync then
            // relies on its serial comparison to set the final state.
            if (deviceDescriptionBasedOffSerialNumber == null)
            {
                return;
            }
            _connectionManager.ConnectToDevice(deviceDescriptionBasedOffSerialNumber);
        }

        private string GetCurrentlyConnectedSerialNumber()
        {
            return _connectionManager.GetCurrentlyConnectedSerialNumber();
        }

        public void Disconnect()
        {
            _connectionManager.DisconnectCurrentDevice();
        }

        public void Sync(HandheldDevice handheldDevice)
        {
            // StartSync takes no device argument, so this IsConnected check is the only link to
            // the device passed in.
            if (!handheldDevice.IsConnected)
            {
                return;
            }

            _connectionManager.StartSync();
        }

        public void AddDevice(HandheldDevice device)
        {
            Devices.Add(device);
        }

        public void RemoveDevice(HandheldDevice device)
        {
            Devices.Remove(device);
        }

        private void OnDeviceDisconnected()
        {
            // Filters on IsConnected, so only devices marked connected get MarkDisconnected.
            foreach (var device in _devices.Where(x => x.IsConnected))
            {
                device.MarkDisconnected();
            }
        }

        public void CancelSync(HandheldDevice device)
        {
            _connectionManager.CancelSync();
        }
    }
}
