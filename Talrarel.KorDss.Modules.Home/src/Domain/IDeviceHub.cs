using Talrarel.Common.Utilities;

namespace Talrarel.KorDss.Modules.Home.Domain
{
    /// <summary>
    /// Details about what a DeviceHub needs to do
    /// </summary>
    public interface IDeviceHub
    {
        /// <summary>
        /// Gets or sets the list of devices
        /// </summary>
        WeakObservableCollection<HandheldDevice> Devices { get; }

        /// <summary>
        /// Connects to a handheld device
        /// </summary>
        /// <param name="device">The device to connect to</param>
        void ConnectDeviceAsync(HandheldDevice device);

        /// <summary>
        /// Disconnects from a handheld device
        /// </summary>
        void Disconnect();

        /// <summary>
        /// Syncs data from the device
        /// </summary>
        /// <param name="handheldDevice"></param>
        void Sync(HandheldDevice handheldDevice);

        /// <summary>
        /// Adds a new device to the list of devices
        /// </summary>
        /// <param name="device">The device to add</param>
        void AddDevice(HandheldDevice device);

        /// <summary>
        /// Removes a device from the list of devices
        /// </summary>
        /// <param name="device">The device to remove</param>
        void RemoveDevice(HandheldDevice device);

        /// <summary>
        /// Cancels a sync operation
        /// </summary>
        /// <param name="device">The Device being Synced</param>
        void CancelSync(HandheldDevice device);
    }
}
