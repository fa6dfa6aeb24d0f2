namespace Talrarel.Common.Utilities
{
    /// <summary>
    /// Every member is get-only, so this view of a device cannot change its address, serial number
    /// or firmware version.
    /// </summary>
    public interface IDeviceDescriptor
    {
        /// <summary>
        /// Address of the device.
        /// </summary>
        uint Address { get; }

        /// <summary>
        /// Manufacturer's serial number for the device. Available on SDI-12 &amp; 
        /// Bluetooth smart sensors.
        /// </summary>
        string MfgSerialNumber { get; }

        /// <summary>
        /// Firmware version the device is currently running.
        /// </summary>
        string FirmwareVersion { get; }
    }
}
