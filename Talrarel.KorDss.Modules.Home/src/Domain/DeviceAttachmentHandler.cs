/*
 * Mirrors the attached-device descriptions into the device hub. Each description reported as added
 * becomes a new HandheldDevice in the hub. Each one reported as removed drops the hub entry whose
 * serial number matches. After each addition, if the home-screen setting for automatic handheld
 * connection is on, it asks the hub to connect the first device in its list.
 */
using System.Linq;
using Talrarel.KorDss.Domain.Settings;
using Talrarel.ElroLin.Communication.DataStructures;
using Talrarel.ElroLin.Communication.Services;
using Talrarel.Wpf.Utilities;

namespace Talrarel.KorDss.Modules.Home.Domain
{
    /// <summary>
    /// This class handles the attachment and detachment of devices to the device hub when a device is attached or detached
    /// </summary>
    public class DeviceAttachmentHandler : IDeviceAttachmentHandler
    {
        private readonly IDeviceHub _deviceHub;
        private readonly IHomeScreenSettings _homeScreenSettings;
        /// <summary>
        /// Held in a field so the observer, which wires the two callbacks to the attached
        /// descriptions, stays referenced by this handler.
        /// </summary>
        private WeakCollectionChangedObserver<DeviceDescription> _weakDeviceAttachmentObserver;
        
        public DeviceAttachmentHandler(IDeviceAttachmentObserver deviceAttachmentObserver, IDeviceHub deviceHub, IHomeScreenSettings homeScreenSettings)
        {
            _deviceHub = deviceHub;
            _homeScreenSettings = homeScreenSettings;
            _weakDeviceAttachmentObserver = new WeakCollectionChangedObserver<DeviceDescription>(deviceAttachmentObserver.AttachedDeviceDescriptions, OnDeviceAttached, OnDeviceDetached);
        }

        private void OnDeviceAttached(DeviceDescription attachedDevice)
        {
            // The firmware version is stored as its string form, and the manufacturer serial
            // number becomes the device's SerialNumber, which the detach handler later matches on.
            HandheldDevice device = new HandheldDevice(attachedDevice.MfgSerialNumber, attachedDevice.FirmwareVersion.ToString(), attachedDevice.UnitID);
            _deviceHub.AddDevice(device);
            HandleAutoConnect();
        }

        private bool ShouldAutoConnect
        {
            get { return _homeScreenSettings.EnableAutomaticHHConnection; }
        }

        private void HandleAutoConnect()
        {
            if (!ShouldAutoConnect)
            {
                return;
            }

            // Takes the hub's first device, which is not necessarily the one just attached; with a
            // single device in the hub they are the same.
            HandheldDevice device = _deviceHub.Devices.FirstOrDefault();
            _deviceHub.ConnectDeviceAsync(device);
        }

        private void OnDeviceDetached(DeviceDescription detachedDevice)
        {
            // Matches on manufacturer serial number; a serial not in the hub leaves it unchanged.
            HandheldDevice device = _deviceHub.Devices.FirstOrDefault(x => x.SerialNumber == detachedDevice.MfgSerialNumber);
            if (device != null)
            {
                _deviceHub.RemoveDevice(device);
            }
        }
    }
}
