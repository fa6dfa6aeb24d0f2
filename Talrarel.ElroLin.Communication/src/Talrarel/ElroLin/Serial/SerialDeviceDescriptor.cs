/*
 * Device descriptor built from a DeviceDescription: it copies the address and serial number and
 * converts the firmware version to a string; all three are fixed after construction.
 */
namespace Talrarel.ElroLin.Serial
{
    public class SerialDeviceDescriptor : Talrarel.Common.Utilities.IDeviceDescriptor
    {
        public SerialDeviceDescriptor(Communication.DataStructures.DeviceDescription deviceInfo)
        {
            Address = deviceInfo.Address;
            FirmwareVersion = deviceInfo.FirmwareVersion.ToString();
            MfgSerialNumber = deviceInfo.MfgSerialNumber;
        }

        public uint Address { get; private set; }

        public string FirmwareVersion { get; private set; }

        public string MfgSerialNumber { get; private set; }
    }
}
